-- The store: every table and column the program's SQL names, in types SQL Server and
-- PostgreSQL both take (INT, VARCHAR(n), NUMERIC(18,3), DATE).
-- Conventions:
--   * codes and ids are INT; money, quantities and rates NUMERIC(18,3); dates DATE.
--   * *_new_dt / *_mod_dt stamps are DATE: the program writes them as 'MM/dd/yyyy HH:mm:ss'
--     text, which both servers (PostgreSQL with DateStyle MDY) read as that day.
--   * *_status columns are VARCHAR: '1' active, '0' inactive; a row without a status counts
--     as active.
--   * Free text, phone numbers, PIN, GSTIN, HSN/SAC and flags are VARCHAR, so that any text
--     (also '') the master-record updates send is stored as given.
--   * Only keys are NOT NULL; everything else may be left out of an INSERT.

-- Company profile: one row, read with SELECT * by the main window at start.
CREATE TABLE company_info (
    comp_profile_id      INT NOT NULL PRIMARY KEY,
    comp_name            VARCHAR(100),
    comp_address1        VARCHAR(200),
    comp_state           INT,
    comp_db_version      INT,
    comp_as_emid         VARCHAR(100),
    comp_as_empw         VARCHAR(100),
    comp_as_host         VARCHAR(100),
    comp_as_port         VARCHAR(10),
    comp_sms_status      VARCHAR(10),
    comp_sms_url         VARCHAR(300),
    comp_sms_userid      VARCHAR(100),
    comp_sms_password    VARCHAR(100),
    comp_sms_senderid    VARCHAR(50),
    comp_sms_serviceid   VARCHAR(50),
    comp_sms_apikey      VARCHAR(200),
    comp_sms_campaignid  VARCHAR(50),
    comp_sms_routeid     VARCHAR(50),
    comp_sms_companycode VARCHAR(50),
    comp_sms_mobileno1   VARCHAR(20),
    comp_sms_mobileno2   VARCHAR(20),
    comp_sms_mobileno3   VARCHAR(20),
    comp_sms_mobileno4   VARCHAR(20),
    comp_sms_mobileno5   VARCHAR(20),
    comp_sms_mobname1    VARCHAR(50),
    comp_sms_mobname2    VARCHAR(50),
    comp_sms_mobname3    VARCHAR(50),
    comp_sms_mobname4    VARCHAR(50),
    comp_sms_mobname5    VARCHAR(50)
);

-- States (GST state codes): party_info.pi_state and company_info.comp_state refer to it.
CREATE TABLE state_info (
    state_code INT NOT NULL PRIMARY KEY,
    state_name VARCHAR(50)
);

-- Users. mr_info.mr_uid refers to login_code.
CREATE TABLE login_info (
    login_code       INT NOT NULL PRIMARY KEY,
    login_id         VARCHAR(50),
    login_pw         VARCHAR(100),
    login_pwh        VARCHAR(200),
    login_mob        VARCHAR(20),
    login_remarks    VARCHAR(200),
    login_name       VARCHAR(100),
    login_email_id   VARCHAR(100),
    login_email_pw   VARCHAR(100),
    login_chk        VARCHAR(10),
    login_count_time VARCHAR(30),
    login_mod_dt     DATE
);

-- Account heads.
CREATE TABLE ac_head (
    ah_code    INT NOT NULL PRIMARY KEY,
    ah_name    VARCHAR(100),
    ah_bscode  INT,
    ah_remarks VARCHAR(200),
    ah_status  VARCHAR(10),
    ah_mobile1 VARCHAR(20),
    ah_mobile2 VARCHAR(20),
    ah_color   VARCHAR(30),
    ah_rank    INT,
    ah_mod_dt  DATE,
    ah_uid     INT
);

-- Parties (suppliers).
CREATE TABLE party_info (
    pi_code       INT NOT NULL PRIMARY KEY,
    pi_name       VARCHAR(100),
    pi_alias      VARCHAR(100),
    pi_ah_code    INT,
    pi_person     VARCHAR(100),
    pi_address    VARCHAR(300),
    pi_pin        VARCHAR(10),
    pi_state      INT,
    pi_place      VARCHAR(100),
    pi_distance   NUMERIC(18,3),
    pi_opbal      NUMERIC(18,3),
    pi_op_drcr    VARCHAR(10),
    pi_limitation NUMERIC(18,3),
    pi_limit_drcr VARCHAR(10),
    pi_pan        VARCHAR(20),
    pi_tan        VARCHAR(20),
    pi_gstin      VARCHAR(20),
    pi_phone      VARCHAR(30),
    pi_mobile     VARCHAR(30),
    pi_pmob       VARCHAR(30),
    pi_email      VARCHAR(100),
    pi_email2     VARCHAR(100),
    pi_website    VARCHAR(100),
    pi_remarks    VARCHAR(200),
    pi_status     VARCHAR(10),
    pi_type       VARCHAR(20),
    pi_is_gst     VARCHAR(10),
    pi_ro_gst     NUMERIC(18,3),
    pi_igst       NUMERIC(18,3),
    pi_cgst       NUMERIC(18,3),
    pi_sgst       NUMERIC(18,3),
    pi_cess1      NUMERIC(18,3),
    pi_cess2      NUMERIC(18,3),
    pi_ro_tds     NUMERIC(18,3),
    pi_tds_tcs    VARCHAR(10),
    pi_bank_name  VARCHAR(100),
    pi_bank_add   VARCHAR(200),
    pi_bank_ac    VARCHAR(30),
    pi_bank_ifsc  VARCHAR(20),
    pi_rank       INT,
    pi_lfolio_no  VARCHAR(20),
    pi_ref_by     VARCHAR(100),
    pi_mod_dt     DATE,
    pi_uid        INT
);

-- Natures of receipt.
CREATE TABLE nature_info (
    nature_code   INT NOT NULL PRIMARY KEY,
    nature_name   VARCHAR(100),
    nature_status VARCHAR(10)
);

-- Unit heads and units; uniti_digit is the number of decimal places of a quantity.
CREATE TABLE unit_head (
    unith_code    INT NOT NULL PRIMARY KEY,
    unith_name    VARCHAR(50),
    unith_remarks VARCHAR(200),
    unith_status  VARCHAR(10),
    unith_mod_dt  DATE,
    unith_uid     INT
);

CREATE TABLE unit_item (
    uniti_code    INT NOT NULL PRIMARY KEY,
    uniti_name    VARCHAR(50),
    uniti_hcode   INT,
    uniti_digit   INT,
    uniti_remarks VARCHAR(200),
    uniti_status  VARCHAR(10),
    uniti_mod_dt  DATE,
    uniti_uid     INT
);

-- Item heads and items. ii_hcode is the item's head, ii_unit_itm its (purchase and stock
-- register) unit, ii_tariff_code its HSN/SAC code.
CREATE TABLE item_head (
    ih_code    INT NOT NULL PRIMARY KEY,
    ih_name    VARCHAR(100),
    ih_alias   VARCHAR(100),
    ih_sscode  INT,
    ih_remarks VARCHAR(200),
    ih_status  VARCHAR(10),
    ih_rank    INT,
    ih_mod_dt  DATE,
    ih_uid     INT
);

CREATE TABLE item_info (
    ii_code        INT NOT NULL PRIMARY KEY,
    ii_srnumber    VARCHAR(20),
    ii_bar_code    VARCHAR(50),
    ii_name        VARCHAR(150),
    ii_hcode       INT,
    ii_unit_itm    INT,
    ii_unit_stk    INT,
    ii_unit_uqc    VARCHAR(20),
    ii_per_box     NUMERIC(18,3),
    ii_gst         NUMERIC(18,3),
    ii_igst        NUMERIC(18,3),
    ii_cgst        NUMERIC(18,3),
    ii_sgst        NUMERIC(18,3),
    ii_ces1        NUMERIC(18,3),
    ii_ces2        NUMERIC(18,3),
    ii_rate_msp    NUMERIC(18,3),
    ii_rate_sal    NUMERIC(18,3),
    ii_rate_pur    NUMERIC(18,3),
    ii_rate_stk    NUMERIC(18,3),
    ii_tariff_code VARCHAR(20),
    ii_tariff_name VARCHAR(100),
    ii_category    VARCHAR(50),
    ii_remarks     VARCHAR(200),
    ii_status      VARCHAR(10),
    ii_mod_dt      DATE,
    ii_uid         INT
);

-- Store departments and store issue heads.
CREATE TABLE deptt_profile (
    deptt_code    INT NOT NULL PRIMARY KEY,
    deptt_name    VARCHAR(100),
    deptt_remarks VARCHAR(200),
    deptt_status  VARCHAR(10),
    deptt_mod_dt  DATE
);

CREATE TABLE store_expenses (
    sea_code    INT NOT NULL PRIMARY KEY,
    sea_name    VARCHAR(100),
    sea_remarks VARCHAR(200),
    sea_status  VARCHAR(10),
    sea_mod_dt  DATE
);

-- Purchase orders: header (supplier, number, date) and lines (item, ordered quantity, rates,
-- GST rates). mr_item.mri_po_id / mri_poi_id refer to po_id / poi_id.
CREATE TABLE po_info (
    po_id    INT NOT NULL PRIMARY KEY,
    po_no    INT,
    po_dt    DATE,
    po_pcode INT
);

CREATE TABLE po_item (
    poi_id      INT NOT NULL PRIMARY KEY,
    poi_po_id   INT NOT NULL,
    poi_icode   INT,
    poi_qty     NUMERIC(18,3),
    poi_digit   INT,
    poi_ucode   INT,
    poi_lrate   NUMERIC(18,3),
    poi_add1    NUMERIC(18,3),
    poi_add2    NUMERIC(18,3),
    poi_les1    NUMERIC(18,3),
    poi_les2    NUMERIC(18,3),
    poi_rate    NUMERIC(18,3),
    poi_rog     NUMERIC(18,3),
    poi_igr     NUMERIC(18,3),
    poi_cgr     NUMERIC(18,3),
    poi_sgr     NUMERIC(18,3),
    poi_ces1r   NUMERIC(18,3),
    poi_ces2r   NUMERIC(18,3),
    poi_remarks VARCHAR(200)
);

-- Material receipts (GRN/MRN): header and lines. mr_type 1 = material receipt. mr_no restarts
-- each financial year; mr_id is unique (MAX + 1 when saved).
CREATE TABLE mr_info (
    mr_id       INT NOT NULL PRIMARY KEY,
    mr_type     INT,
    mr_no       INT,
    mr_dt       DATE,
    mr_pcode    INT,
    mr_nature   INT,
    mr_pno      VARCHAR(30),
    mr_pdt      DATE,
    mr_ewb_no   VARCHAR(30),
    mr_ewb_dt   DATE,
    mr_einv_no  VARCHAR(100),
    mr_einv_dt  DATE,
    mr_carrier  VARCHAR(100),
    mr_bilty_no VARCHAR(30),
    mr_bilty_dt DATE,
    mr_veh_no   VARCHAR(30),
    mr_taxa     NUMERIC(18,3),
    mr_igst     NUMERIC(18,3),
    mr_cgst     NUMERIC(18,3),
    mr_sgst     NUMERIC(18,3),
    mr_ces1     NUMERIC(18,3),
    mr_ces2     NUMERIC(18,3),
    mr_tcs_cr   NUMERIC(18,3),
    mr_tcs_cv   NUMERIC(18,3),
    mr_tcs_hr   NUMERIC(18,3),
    mr_tcs_hv   NUMERIC(18,3),
    mr_add_amt  NUMERIC(18,3),
    mr_add_nar  VARCHAR(200),
    mr_disc_amt NUMERIC(18,3),
    mr_disc_nar VARCHAR(200),
    mr_freight  NUMERIC(18,3),
    mr_labour   NUMERIC(18,3),
    mr_coin_adj NUMERIC(18,3),
    mr_gtotal   NUMERIC(18,3),
    mr_remarks  VARCHAR(300),
    mr_new_dt   DATE,
    mr_mod_dt   DATE,
    mr_uid      INT
);

CREATE TABLE mr_item (
    mri_type       INT,
    mri_mr_id      INT,
    mri_mr_no      INT,
    mri_mr_dt      DATE,
    mri_pcode      INT,
    mri_ncode      INT,
    mri_bill_no    VARCHAR(30),
    mri_bill_dt    DATE,
    mri_sr         INT,
    mri_icode      INT,
    mri_iname      VARCHAR(150),
    mri_po_id      INT,
    mri_poi_id     INT,
    mri_digit      INT,
    mri_qty        NUMERIC(18,3),
    mri_ucode      INT,
    mri_lrate      NUMERIC(18,3),
    mri_add1       NUMERIC(18,3),
    mri_add2       NUMERIC(18,3),
    mri_less1      NUMERIC(18,3),
    mri_less2      NUMERIC(18,3),
    mri_rate       NUMERIC(18,3),
    mri_basic      NUMERIC(18,3),
    mri_addi       NUMERIC(18,3),
    mri_disc       NUMERIC(18,3),
    mri_netrate    NUMERIC(18,3),
    mri_taxa       NUMERIC(18,3),
    mri_rog        NUMERIC(18,3),
    mri_igr        NUMERIC(18,3),
    mri_igv        NUMERIC(18,3),
    mri_cgr        NUMERIC(18,3),
    mri_cgv        NUMERIC(18,3),
    mri_sgr        NUMERIC(18,3),
    mri_sgv        NUMERIC(18,3),
    mri_ces1r      NUMERIC(18,3),
    mri_ces1v      NUMERIC(18,3),
    mri_ces2r      NUMERIC(18,3),
    mri_ces2v      NUMERIC(18,3),
    mri_total      NUMERIC(18,3),
    mri_remarks    VARCHAR(200),
    mri_tcsc_punit NUMERIC(18,3),
    mri_tcsc_value NUMERIC(18,3),
    mri_tcsh_punit NUMERIC(18,3),
    mri_tcsh_value NUMERIC(18,3),
    mri_fre_punit  NUMERIC(18,3),
    mri_fre_value  NUMERIC(18,3),
    mri_lab_punit  NUMERIC(18,3),
    mri_lab_value  NUMERIC(18,3),
    mri_add_punit  NUMERIC(18,3),
    mri_add_value  NUMERIC(18,3),
    mri_less_punit NUMERIC(18,3),
    mri_less_value NUMERIC(18,3),
    mri_new_dt     DATE,
    mri_mod_dt     DATE,
    mri_uid        INT
);

-- Store issues, one row per issued item line: the stock register's issued side (SDII_).
-- sdii_value is the taxable value issued, sdii_gst the GST on it.
CREATE TABLE sdi_item (
    sdii_icode INT,
    sdii_dt    DATE,
    sdii_qty   NUMERIC(18,3),
    sdii_value NUMERIC(18,3),
    sdii_gst   NUMERIC(18,3)
);
