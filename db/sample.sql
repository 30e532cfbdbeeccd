-- The store: a small data set for the start command (financial year 1 April 2026 to
-- 31 March 2027). Load after schema.sql into a fresh database, with DateStyle MDY or ISO dates
-- (all dates here are ISO 'yyyy-mm-dd', which both servers read).

-- The company, in Rajasthan (state code 8).
INSERT INTO company_info (comp_profile_id, comp_name, comp_address1, comp_state, comp_db_version,
    comp_as_emid, comp_as_empw, comp_as_host, comp_as_port,
    comp_sms_status, comp_sms_url, comp_sms_userid, comp_sms_password, comp_sms_senderid,
    comp_sms_serviceid, comp_sms_apikey, comp_sms_campaignid, comp_sms_routeid, comp_sms_companycode,
    comp_sms_mobileno1, comp_sms_mobileno2, comp_sms_mobileno3, comp_sms_mobileno4, comp_sms_mobileno5,
    comp_sms_mobname1, comp_sms_mobname2, comp_sms_mobname3, comp_sms_mobname4, comp_sms_mobname5)
VALUES (1, 'Sitapura Components Pvt. Ltd.', 'A-12, RIICO Industrial Area, Sitapura, Jaipur', 8, 1,
    '', '', '', '',
    '0', '', '', '', '',
    '', '', '', '', '',
    '', '', '', '', '',
    '', '', '', '', '');

-- GST state codes.
INSERT INTO state_info (state_code, state_name) VALUES (6, 'Haryana');
INSERT INTO state_info (state_code, state_name) VALUES (7, 'Delhi');
INSERT INTO state_info (state_code, state_name) VALUES (8, 'Rajasthan');
INSERT INTO state_info (state_code, state_name) VALUES (9, 'Uttar Pradesh');
INSERT INTO state_info (state_code, state_name) VALUES (24, 'Gujarat');
INSERT INTO state_info (state_code, state_name) VALUES (27, 'Maharashtra');

-- User 1 (the program runs as SMS_User_Code 1).
INSERT INTO login_info (login_code, login_id, login_pw, login_name, login_mob, login_email_id, login_chk, login_count_time)
VALUES (1, 'admin', 'admin', 'Administrator', '9800000001', 'store@sitapura.example', '', '0');

-- Account head for the suppliers.
INSERT INTO ac_head (ah_code, ah_name, ah_bscode, ah_remarks, ah_status, ah_rank)
VALUES (1, 'Sundry Creditors', 1, '', '1', 1);

-- Natures of receipt: two active, one inactive.
INSERT INTO nature_info (nature_code, nature_name, nature_status) VALUES (1, 'Purchase', '1');
INSERT INTO nature_info (nature_code, nature_name, nature_status) VALUES (2, 'Job Work Return', '1');
INSERT INTO nature_info (nature_code, nature_name, nature_status) VALUES (3, 'Free Sample', '0');

-- Units, with the number of decimal places of their quantities.
INSERT INTO unit_head (unith_code, unith_name, unith_remarks, unith_status, unith_uid) VALUES (1, 'Count', '', '1', 1);
INSERT INTO unit_head (unith_code, unith_name, unith_remarks, unith_status, unith_uid) VALUES (2, 'Weight', '', '1', 1);
INSERT INTO unit_head (unith_code, unith_name, unith_remarks, unith_status, unith_uid) VALUES (3, 'Length', '', '1', 1);
INSERT INTO unit_item (uniti_code, uniti_name, uniti_hcode, uniti_digit, uniti_remarks, uniti_status, uniti_uid) VALUES (1, 'NOS', 1, 0, '', '1', 1);
INSERT INTO unit_item (uniti_code, uniti_name, uniti_hcode, uniti_digit, uniti_remarks, uniti_status, uniti_uid) VALUES (2, 'KGS', 2, 3, '', '1', 1);
INSERT INTO unit_item (uniti_code, uniti_name, uniti_hcode, uniti_digit, uniti_remarks, uniti_status, uniti_uid) VALUES (3, 'MTR', 3, 2, '', '1', 1);

-- Item heads.
INSERT INTO item_head (ih_code, ih_name, ih_alias, ih_remarks, ih_status, ih_rank, ih_uid) VALUES (1, 'Electrical', 'ELEC', '', '1', 1, 1);
INSERT INTO item_head (ih_code, ih_name, ih_alias, ih_remarks, ih_status, ih_rank, ih_uid) VALUES (2, 'Hardware', 'HARD', '', '1', 2, 1);
INSERT INTO item_head (ih_code, ih_name, ih_alias, ih_remarks, ih_status, ih_rank, ih_uid) VALUES (3, 'Stationery', 'STAT', '', '1', 3, 1);

-- Items; Nylon Rope has no HSN/SAC code yet.
INSERT INTO item_info (ii_code, ii_srnumber, ii_bar_code, ii_name, ii_hcode, ii_unit_itm, ii_unit_stk, ii_unit_uqc, ii_per_box,
    ii_gst, ii_igst, ii_cgst, ii_sgst, ii_ces1, ii_ces2, ii_rate_msp, ii_rate_sal, ii_rate_pur, ii_rate_stk,
    ii_tariff_code, ii_tariff_name, ii_category, ii_remarks, ii_status, ii_uid)
VALUES (1, '1', '8901000000011', 'LED Bulb 9W', 1, 1, 1, 'NOS', 10, 18, 18, 9, 9, 0, 0, 120, 0, 85, 85, '85395000', 'LED lamps', 'General', '', '1', 1);
INSERT INTO item_info (ii_code, ii_srnumber, ii_bar_code, ii_name, ii_hcode, ii_unit_itm, ii_unit_stk, ii_unit_uqc, ii_per_box,
    ii_gst, ii_igst, ii_cgst, ii_sgst, ii_ces1, ii_ces2, ii_rate_msp, ii_rate_sal, ii_rate_pur, ii_rate_stk,
    ii_tariff_code, ii_tariff_name, ii_category, ii_remarks, ii_status, ii_uid)
VALUES (2, '2', '8901000000028', 'Copper Wire 1.5 sq mm', 1, 3, 3, 'MTR', 1, 18, 18, 9, 9, 0, 0, 30, 0, 22.5, 22.5, '85444999', 'Insulated wire', 'General', '', '1', 1);
INSERT INTO item_info (ii_code, ii_srnumber, ii_bar_code, ii_name, ii_hcode, ii_unit_itm, ii_unit_stk, ii_unit_uqc, ii_per_box,
    ii_gst, ii_igst, ii_cgst, ii_sgst, ii_ces1, ii_ces2, ii_rate_msp, ii_rate_sal, ii_rate_pur, ii_rate_stk,
    ii_tariff_code, ii_tariff_name, ii_category, ii_remarks, ii_status, ii_uid)
VALUES (3, '3', '8901000000035', 'Hex Bolt M10', 2, 2, 2, 'KGS', 1, 18, 18, 9, 9, 0, 0, 150, 0, 120, 120, '73181500', 'Bolts', 'General', '', '1', 1);
INSERT INTO item_info (ii_code, ii_srnumber, ii_bar_code, ii_name, ii_hcode, ii_unit_itm, ii_unit_stk, ii_unit_uqc, ii_per_box,
    ii_gst, ii_igst, ii_cgst, ii_sgst, ii_ces1, ii_ces2, ii_rate_msp, ii_rate_sal, ii_rate_pur, ii_rate_stk,
    ii_tariff_code, ii_tariff_name, ii_category, ii_remarks, ii_status, ii_uid)
VALUES (4, '4', '8901000000042', 'Nylon Rope 12 mm', 2, 2, 2, 'KGS', 1, 12, 12, 6, 6, 0, 0, 190, 0, 150, 150, NULL, '', 'General', '', '1', 1);
INSERT INTO item_info (ii_code, ii_srnumber, ii_bar_code, ii_name, ii_hcode, ii_unit_itm, ii_unit_stk, ii_unit_uqc, ii_per_box,
    ii_gst, ii_igst, ii_cgst, ii_sgst, ii_ces1, ii_ces2, ii_rate_msp, ii_rate_sal, ii_rate_pur, ii_rate_stk,
    ii_tariff_code, ii_tariff_name, ii_category, ii_remarks, ii_status, ii_uid)
VALUES (5, '5', '8901000000059', 'A4 Paper Ream 75 GSM', 3, 1, 1, 'NOS', 5, 12, 12, 6, 6, 0, 0, 350, 0, 310, 310, '48025690', 'Paper', 'General', '', '1', 1);
INSERT INTO item_info (ii_code, ii_srnumber, ii_bar_code, ii_name, ii_hcode, ii_unit_itm, ii_unit_stk, ii_unit_uqc, ii_per_box,
    ii_gst, ii_igst, ii_cgst, ii_sgst, ii_ces1, ii_ces2, ii_rate_msp, ii_rate_sal, ii_rate_pur, ii_rate_stk,
    ii_tariff_code, ii_tariff_name, ii_category, ii_remarks, ii_status, ii_uid)
VALUES (6, '6', '8901000000066', 'Ball Pen Blue', 3, 1, 1, 'NOS', 50, 18, 18, 9, 9, 0, 0, 10, 0, 8, 8, '96081019', 'Ball point pens', 'General', '', '1', 1);

-- Suppliers: one in the company's state (CGST + SGST), one in Delhi (IGST).
INSERT INTO party_info (pi_code, pi_name, pi_alias, pi_ah_code, pi_person, pi_address, pi_pin, pi_state, pi_place,
    pi_opbal, pi_op_drcr, pi_pan, pi_gstin, pi_phone, pi_mobile, pi_email, pi_remarks, pi_status, pi_type, pi_is_gst, pi_rank, pi_uid)
VALUES (1, 'Shree Ram Traders', '', 1, 'Ramesh Gupta', '14, Johari Bazar, Jaipur', '302003', 8, 'Jaipur',
    0, 'Cr', 'AABFS1234K', '08AABFS1234K1Z3', '0141-2560001', '9829000001', 'sales@shreeram.example', '', '1', 'Supplier', '1', 1, 1);
INSERT INTO party_info (pi_code, pi_name, pi_alias, pi_ah_code, pi_person, pi_address, pi_pin, pi_state, pi_place,
    pi_opbal, pi_op_drcr, pi_pan, pi_gstin, pi_phone, pi_mobile, pi_email, pi_remarks, pi_status, pi_type, pi_is_gst, pi_rank, pi_uid)
VALUES (2, 'Delhi Electricals & Stationers', 'Delhi Electricals and Stationers', 1, 'Amit Kumar', '2201, Bhagirath Palace, Chandni Chowk, Delhi', '110006', 7, 'Delhi',
    0, 'Cr', 'AADCD5678L', '07AADCD5678L1Z9', '011-23860002', '9811000002', 'orders@delhielec.example', '', '1', 'Supplier', '1', 2, 1);

-- Purchase orders (header and lines), within the financial year.
INSERT INTO po_info (po_id, po_no, po_dt, po_pcode) VALUES (1, 1, '2026-04-10', 1);
INSERT INTO po_info (po_id, po_no, po_dt, po_pcode) VALUES (2, 2, '2026-06-15', 2);
INSERT INTO po_info (po_id, po_no, po_dt, po_pcode) VALUES (3, 3, '2026-11-20', 1);

INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty, poi_digit, poi_ucode, poi_lrate, poi_add1, poi_add2, poi_les1, poi_les2, poi_rate,
    poi_rog, poi_igr, poi_cgr, poi_sgr, poi_ces1r, poi_ces2r, poi_remarks)
VALUES (1, 1, 1, 100, 0, 1, 85, 0, 0, 0, 0, 85, 18, 0, 9, 9, 0, 0, '');
INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty, poi_digit, poi_ucode, poi_lrate, poi_add1, poi_add2, poi_les1, poi_les2, poi_rate,
    poi_rog, poi_igr, poi_cgr, poi_sgr, poi_ces1r, poi_ces2r, poi_remarks)
VALUES (2, 1, 3, 50, 3, 2, 125, 0, 0, 4, 0, 120, 18, 0, 9, 9, 0, 0, 'Zinc plated');
INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty, poi_digit, poi_ucode, poi_lrate, poi_add1, poi_add2, poi_les1, poi_les2, poi_rate,
    poi_rog, poi_igr, poi_cgr, poi_sgr, poi_ces1r, poi_ces2r, poi_remarks)
VALUES (3, 1, 4, 20, 3, 2, 150, 0, 0, 0, 0, 150, 12, 0, 6, 6, 0, 0, '');
INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty, poi_digit, poi_ucode, poi_lrate, poi_add1, poi_add2, poi_les1, poi_les2, poi_rate,
    poi_rog, poi_igr, poi_cgr, poi_sgr, poi_ces1r, poi_ces2r, poi_remarks)
VALUES (4, 2, 2, 500, 2, 3, 22.5, 0, 0, 0, 0, 22.5, 18, 18, 0, 0, 0, 0, '90 m coils');
INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty, poi_digit, poi_ucode, poi_lrate, poi_add1, poi_add2, poi_les1, poi_les2, poi_rate,
    poi_rog, poi_igr, poi_cgr, poi_sgr, poi_ces1r, poi_ces2r, poi_remarks)
VALUES (5, 2, 5, 40, 0, 1, 310, 0, 0, 0, 0, 310, 12, 12, 0, 0, 0, 0, '');
INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty, poi_digit, poi_ucode, poi_lrate, poi_add1, poi_add2, poi_les1, poi_les2, poi_rate,
    poi_rog, poi_igr, poi_cgr, poi_sgr, poi_ces1r, poi_ces2r, poi_remarks)
VALUES (6, 2, 6, 200, 0, 1, 8, 0, 0, 0, 0, 8, 18, 18, 0, 0, 0, 0, '');
INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty, poi_digit, poi_ucode, poi_lrate, poi_add1, poi_add2, poi_les1, poi_les2, poi_rate,
    poi_rog, poi_igr, poi_cgr, poi_sgr, poi_ces1r, poi_ces2r, poi_remarks)
VALUES (7, 3, 1, 60, 0, 1, 82, 0, 0, 0, 0, 82, 18, 0, 9, 9, 0, 0, 'Second lot');
INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty, poi_digit, poi_ucode, poi_lrate, poi_add1, poi_add2, poi_les1, poi_les2, poi_rate,
    poi_rog, poi_igr, poi_cgr, poi_sgr, poi_ces1r, poi_ces2r, poi_remarks)
VALUES (8, 3, 6, 100, 0, 1, 7.5, 0, 0, 0, 0, 7.5, 18, 0, 9, 9, 0, 0, '');

-- One material receipt (MR 1) against PO 1: 60 of the 100 LED bulbs and all 50 kg of bolts.
INSERT INTO mr_info (mr_id, mr_type, mr_no, mr_dt, mr_pcode, mr_nature, mr_pno, mr_pdt, mr_ewb_no, mr_ewb_dt, mr_einv_no, mr_einv_dt,
    mr_carrier, mr_bilty_no, mr_bilty_dt, mr_veh_no, mr_taxa, mr_igst, mr_cgst, mr_sgst, mr_ces1, mr_ces2,
    mr_tcs_cr, mr_tcs_cv, mr_tcs_hr, mr_tcs_hv, mr_add_amt, mr_add_nar, mr_disc_amt, mr_disc_nar, mr_freight, mr_labour,
    mr_coin_adj, mr_gtotal, mr_remarks, mr_new_dt, mr_mod_dt, mr_uid)
VALUES (1, 1, 1, '2026-05-02', 1, 1, 'SRT/101', '2026-05-01', '', '2026-05-01', '', '2026-05-01',
    'Self', '', '2026-05-01', 'RJ14 GA 1234', 11100, 0, 999, 999, 0, 0,
    0, 0, 0, 0, 0, '', 0, '', 0, 0,
    0, 13098, '', '2026-05-02', '2026-05-02', 1);

INSERT INTO mr_item (mri_type, mri_mr_id, mri_mr_no, mri_mr_dt, mri_pcode, mri_ncode, mri_bill_no, mri_bill_dt, mri_sr, mri_icode, mri_iname,
    mri_po_id, mri_poi_id, mri_digit, mri_qty, mri_ucode, mri_lrate, mri_add1, mri_add2, mri_less1, mri_less2, mri_rate, mri_basic, mri_addi, mri_disc,
    mri_netrate, mri_taxa, mri_rog, mri_igr, mri_igv, mri_cgr, mri_cgv, mri_sgr, mri_sgv, mri_ces1r, mri_ces1v, mri_ces2r, mri_ces2v, mri_total,
    mri_remarks, mri_tcsc_punit, mri_tcsc_value, mri_tcsh_punit, mri_tcsh_value, mri_fre_punit, mri_fre_value, mri_lab_punit, mri_lab_value,
    mri_add_punit, mri_add_value, mri_less_punit, mri_less_value, mri_new_dt, mri_mod_dt, mri_uid)
VALUES (1, 1, 1, '2026-05-02', 1, 1, 'SRT/101', '2026-05-01', 1, 1, 'LED Bulb 9W',
    1, 1, 0, 60, 1, 85, 0, 0, 0, 0, 85, 5100, 0, 0,
    85, 5100, 18, 0, 0, 9, 459, 9, 459, 0, 0, 0, 0, 6018,
    '', 0, 0, 0, 0, 0, 0, 0, 0,
    0, 0, 0, 0, '2026-05-02', '2026-05-02', 1);
INSERT INTO mr_item (mri_type, mri_mr_id, mri_mr_no, mri_mr_dt, mri_pcode, mri_ncode, mri_bill_no, mri_bill_dt, mri_sr, mri_icode, mri_iname,
    mri_po_id, mri_poi_id, mri_digit, mri_qty, mri_ucode, mri_lrate, mri_add1, mri_add2, mri_less1, mri_less2, mri_rate, mri_basic, mri_addi, mri_disc,
    mri_netrate, mri_taxa, mri_rog, mri_igr, mri_igv, mri_cgr, mri_cgv, mri_sgr, mri_sgv, mri_ces1r, mri_ces1v, mri_ces2r, mri_ces2v, mri_total,
    mri_remarks, mri_tcsc_punit, mri_tcsc_value, mri_tcsh_punit, mri_tcsh_value, mri_fre_punit, mri_fre_value, mri_lab_punit, mri_lab_value,
    mri_add_punit, mri_add_value, mri_less_punit, mri_less_value, mri_new_dt, mri_mod_dt, mri_uid)
VALUES (1, 1, 1, '2026-05-02', 1, 1, 'SRT/101', '2026-05-01', 2, 3, 'Hex Bolt M10',
    1, 2, 3, 50, 2, 125, 0, 0, 4, 0, 120, 6000, 0, 0,
    120, 6000, 18, 0, 0, 9, 540, 9, 540, 0, 0, 0, 0, 7080,
    '', 0, 0, 0, 0, 0, 0, 0, 0,
    0, 0, 0, 0, '2026-05-02', '2026-05-02', 1);

-- Store issues (value at the receipt rate, GST on it).
INSERT INTO sdi_item (sdii_icode, sdii_dt, sdii_qty, sdii_value, sdii_gst) VALUES (1, '2026-05-20', 10, 850, 153);
INSERT INTO sdi_item (sdii_icode, sdii_dt, sdii_qty, sdii_value, sdii_gst) VALUES (3, '2026-07-01', 12.5, 1500, 270);
INSERT INTO sdi_item (sdii_icode, sdii_dt, sdii_qty, sdii_value, sdii_gst) VALUES (1, '2026-12-01', 15, 1275, 229.5);
