/*
 * Writes edits to existing rows of the login, account head, company, party, item, unit, department
 * and store expense tables, one UPDATE statement per table method. Every table method builds a
 * fixed SQL string with positional @p0, @p1 placeholders and hands its values to the params
 * overload of MyQuery_ExecuteNonQuery. That overload binds the values in order, opens a connection
 * from DBConnection, runs the statement and disposes the connection. Most values come from the
 * DataObject argument, while modification stamps come from TELNOLOR_Setting.GetCD_MMddyyyyTime and
 * the acting user from the static TELNOLOR_MDIParent.SMS_User_Code. No method returns the
 * affected-row count or catches errors.
 */
namespace PRINOLIO.DataLayer
{
    using PRINOLIO.BusinessLayer;
    using System;
    using System.Data.SqlClient;

    internal class DataProvider_Update
    {
        public static void Check_User_ID(DataObject OBJ)
        {
            MyQuery_ExecuteNonQuery("UPDATE login_info SET login_chk = @p0 WHERE login_Code = @p1", OBJ.DO_UID_Check, OBJ.DO_Log_IDCode);
        }

        public static void NullCheck_User_ID(DataObject OBJ)
        {
            // Clears login_chk to an empty string written as a SQL literal rather than NULL, so
            // only DO_Log_IDCode is bound, as @p0.
            MyQuery_ExecuteNonQuery("UPDATE login_info SET login_chk = '' WHERE login_code = @p0", OBJ.DO_Log_IDCode);
        }

        /// <summary>
        /// Runs QUERY exactly as given with no parameters, so any value must already be part of the
        /// text; the number of changed rows is discarded.
        /// </summary>
        public static void MyQuery_ExecuteNonQuery(string QUERY)
        {
            DBConnection connection = new DBConnection();
            // Disposed also when the statement throws, so the pooled connection goes back.
            using (SqlConnection connection2 = connection.MSSQL_Connection())
            {
                SqlCommand command = new SqlCommand(QUERY, connection2);
                connection2.Open();
                command.ExecuteNonQuery();
                connection2.Close();
            }
        }

        public static void MyQuery_ExecuteNonQuery(string QUERY, params object[] VALUES)
        {
            DBConnection connection = new DBConnection();
            // Disposed also when the statement throws, so the pooled connection goes back.
            using (SqlConnection connection2 = connection.MSSQL_Connection())
            {
                SqlCommand command = new SqlCommand(QUERY, connection2);
                for (int i = 0; i < VALUES.Length; i++)
                {
                    // Every value is sent as a string through Convert.ToString, using the current
                    // culture for numbers and dates, and SQL Server converts it to the column
                    // type. A null becomes an empty string, not SQL NULL.
                    command.Parameters.AddWithValue("@p" + i, Convert.ToString(VALUES[i]) ?? string.Empty);
                }
                // The connection opens only after the command and all its parameters are built, so
                // it is held just for the execution.
                connection2.Open();
                command.ExecuteNonQuery();
                connection2.Close();
            }
        }

        public static void Update_Accounts_Head_Info(DataObject OBJ)
        {
            MyQuery_ExecuteNonQuery("UPDATE ac_head SET    ah_name = @p0, ah_bscode = @p1, ah_remarks = @p2, ah_status = @p3, ah_mobile1 = @p4, ah_mobile2 = @p5, ah_color = @p6, ah_rank = @p7, ah_mod_dt = @p8, ah_uid = @p9 WHERE AH_code= @p10",
                OBJ.DO_AH_Name, OBJ.DO_AH_BS_Code, OBJ.DO_AH_Remarks, OBJ.DO_AH_Status, OBJ.DO_AH_Mobile1, OBJ.DO_AH_Mobile2, OBJ.DO_AH_Color, OBJ.DO_AH_Rank, TELNOLOR_Setting.GetCD_MMddyyyyTime(), TELNOLOR_MDIParent.SMS_User_Code, OBJ.DO_AH_Code);
        }

        public static void Update_Comp_Miscellaneous_Info(DataObject OBJ)
        {
            MyQuery_ExecuteNonQuery("UPDATE company_info SET    comp_as_emid = @p0, comp_as_empw = @p1, comp_as_host = @p2, comp_as_port = @p3, comp_sms_status = @p4, comp_sms_url = @p5, comp_sms_userid = @p6, comp_sms_password = @p7, comp_sms_senderid = @p8, comp_sms_serviceid = @p9, comp_sms_apikey = @p10, comp_sms_campaignid = @p11, comp_sms_routeid = @p12, comp_sms_companycode = @p13, comp_sms_mobileno1 = @p14, comp_sms_mobileno2 = @p15, comp_sms_mobileno3 = @p16, comp_sms_mobileno4 = @p17, comp_sms_mobileno5 = @p18, comp_sms_mobname1 = @p19, comp_sms_mobname2 = @p20, comp_sms_mobname3 = @p21, comp_sms_mobname4 = @p22, comp_sms_mobname5 = @p23  WHERE comp_profile_id = @p24",
                TELNOLOR_MDIParent.SMS_Company_AutoSend_eMail_From, TELNOLOR_MDIParent.SMS_Company_AutoSend_eMail_PWrd_Copy, TELNOLOR_MDIParent.SMS_Company_AutoSend_eMail_HOST, TELNOLOR_MDIParent.SMS_Company_AutoSend_eMail_PORT,
                TELNOLOR_MDIParent.SMS_Company_SMS_Status, TELNOLOR_MDIParent.SMS_Company_SMS_URL_Link, TELNOLOR_MDIParent.SMS_Company_SMS_UserID, TELNOLOR_MDIParent.SMS_Company_SMS_Password, TELNOLOR_MDIParent.SMS_Company_SMS_SenderID,
                TELNOLOR_MDIParent.SMS_Company_SMS_ServiceID, TELNOLOR_MDIParent.SMS_Company_SMS_APIkey, TELNOLOR_MDIParent.SMS_Company_SMS_CampaignID, TELNOLOR_MDIParent.SMS_Company_SMS_RouteID, TELNOLOR_MDIParent.SMS_Company_SMS_CompanyCode,
                TELNOLOR_MDIParent.SMS_Company_SMS_Mobile1, TELNOLOR_MDIParent.SMS_Company_SMS_Mobile2, TELNOLOR_MDIParent.SMS_Company_SMS_Mobile3, TELNOLOR_MDIParent.SMS_Company_SMS_Mobile4, TELNOLOR_MDIParent.SMS_Company_SMS_Mobile5,
                TELNOLOR_MDIParent.SMS_Company_SMS_Name1, TELNOLOR_MDIParent.SMS_Company_SMS_Name2, TELNOLOR_MDIParent.SMS_Company_SMS_Name3, TELNOLOR_MDIParent.SMS_Company_SMS_Name4, TELNOLOR_MDIParent.SMS_Company_SMS_Name5,
                TELNOLOR_MDIParent.SMS_Company_ProfileID);
        }

        public static void Update_CompleteParty_Info(DataObject OBJ)
        {
            MyQuery_ExecuteNonQuery("UPDATE party_info SET    pi_ro_tds =@p0, pi_name=@p1, pi_ah_code=@p2, pi_person=@p3, pi_address=@p4, pi_opbal=@p5, pi_op_drcr=@p6, pi_limitation=@p7, pi_limit_drcr=@p8, pi_pan=@p9, pi_gstin=@p10, pi_phone=@p11, pi_mobile=@p12, " +
                "pi_email=@p13, pi_email2=@p14, pi_website=@p15, pi_remarks=@p16, pi_state=@p17, pi_status=@p18, pi_pmob=@p19, pi_tan=@p20, pi_type=@p21, pi_is_gst=@p22, pi_ro_gst=@p23, pi_igst=@p24, " +
                "pi_cgst=@p25, pi_sgst=@p26, pi_cess1=@p27, pi_cess2 = @p28, pi_alias=@p29, pi_pin=@p30, pi_distance=@p31, pi_place=@p32, pi_bank_name=@p33, pi_bank_add=@p34, pi_bank_ac=@p35, " +
                "pi_bank_ifsc=@p36, pi_rank=@p37, pi_tds_tcs=@p38, pi_lfolio_no=@p39, pi_ref_by=@p40, pi_mod_dt=@p41, pi_uid=@p42 WHERE pi_code= @p43",
                OBJ.DO_Party_RoTDS, OBJ.DO_Party_Name, OBJ.DO_Party_UAH_Code, OBJ.DO_Party_DPerson, OBJ.DO_Party_Address, OBJ.DO_Party_OpBal, OBJ.DO_Party_DrCr, OBJ.DO_Party_Limit, OBJ.DO_Party_LmtDrCr, OBJ.DO_Party_PAN, OBJ.DO_Party_GSTIN, OBJ.DO_Party_Phone_No, OBJ.DO_Party_Mobile_No,
                OBJ.DO_Party_Email1, OBJ.DO_Party_Email2, OBJ.DO_Party_Web, OBJ.DO_Party_Remarks, OBJ.DO_Party_StateCode, OBJ.DO_Party_Status, OBJ.DO_Party_DPMob, OBJ.DO_Party_TAN, OBJ.DO_Party_Type, OBJ.DO_Party_PI_isGST, OBJ.DO_Party_PI_RoGST, OBJ.DO_Party_PI_iGST,
                OBJ.DO_Party_PI_cGST, OBJ.DO_Party_PI_sGST, OBJ.DO_Party_PI_CESS1, OBJ.DO_Party_PI_CESS2, OBJ.DO_Party_Alias_Name, OBJ.DO_Party_PINcode, OBJ.DO_Party_Distance, OBJ.DO_Party_Place, OBJ.DO_Party_BankName, OBJ.DO_Party_BankAdd, OBJ.DO_Party_BankAcNo,
                OBJ.DO_Party_BankIFSC, OBJ.DO_Party_Rank, OBJ.DO_Party_TCS_TDS_onSP, OBJ.DO_Party_LFolioNo, OBJ.DO_Party_Ref_By, TELNOLOR_Setting.GetCD_MMddyyyyTime(),
                TELNOLOR_MDIParent.SMS_User_Code, OBJ.DO_Party_Code);
        }

        public static void Update_HSN_SAC_Code_With_ItemCode_For_ItemProfile(DataObject OBJ)
        {
            // Changes only ii_tariff_code, leaving the other item columns and the modification
            // stamp as they are.
            MyQuery_ExecuteNonQuery("UPDATE item_info SET ii_tariff_code = @p0 WHERE ii_code = @p1", OBJ.DO_ItemInfo_HSN_Code, OBJ.DO_ItemInfo_Code);
        }

        public static void Update_Item_Head_Info(DataObject OBJ)
        {
            // Follows the account head pattern: the stamp and user code fill @p6 and @p7, and
            // DO_IH_Code selects the row as @p8.
            MyQuery_ExecuteNonQuery("UPDATE item_head SET    ih_name = @p0, ih_alias = @p1, ih_sscode = @p2, ih_remarks = @p3, ih_status = @p4, ih_rank = @p5, ih_mod_dt = @p6, ih_uid = @p7 WHERE ih_code = @p8",
                OBJ.DO_IH_Name, OBJ.DO_IH_Alias, OBJ.DO_IH_SS_Code, OBJ.DO_IH_Remarks, OBJ.DO_IH_Status, OBJ.DO_IH_Rank, TELNOLOR_Setting.GetCD_MMddyyyyTime(), TELNOLOR_MDIParent.SMS_User_Code, OBJ.DO_IH_Code);
        }

        public static void Update_Items_Info(DataObject OBJ)
        {
            // Binds 26 values, @p0 to @p25. ii_bar_code takes DO_ItemInfo_CatNo and ii_gst takes
            // DO_ItemInfo_RoGST. The HSN code and name are written here as well, so this also
            // covers what the tariff-only update sets.
            MyQuery_ExecuteNonQuery("UPDATE item_info SET    ii_srnumber = @p0, ii_bar_code = @p1, ii_name = @p2, ii_hcode = @p3, ii_unit_itm = @p4, ii_unit_stk = @p5, ii_unit_uqc = @p6, ii_per_box = @p7, ii_gst = @p8, ii_igst = @p9, " +
                "ii_cgst = @p10, ii_sgst = @p11, ii_ces1 = @p12, ii_ces2 = @p13, ii_rate_msp = @p14, ii_rate_sal = @p15, ii_rate_pur = @p16, ii_rate_stk = @p17, ii_tariff_code = @p18, ii_tariff_name = @p19, " +
                "ii_category = @p20, ii_remarks = @p21, ii_status = @p22, ii_mod_dt = @p23, ii_uid = @p24  WHERE ii_code = @p25",
                OBJ.DO_ItemInfo_SrNumber, OBJ.DO_ItemInfo_CatNo, OBJ.DO_ItemInfo_Name, OBJ.DO_ItemInfo_IHCode, OBJ.DO_ItemInfo_Unit_Item, OBJ.DO_ItemInfo_Unit_Stock, OBJ.DO_ItemInfo_Unit_UQC, OBJ.DO_ItemInfo_PerBOX, OBJ.DO_ItemInfo_RoGST, OBJ.DO_ItemInfo_iGST,
                OBJ.DO_ItemInfo_cGST, OBJ.DO_ItemInfo_sGST, OBJ.DO_ItemInfo_CES1, OBJ.DO_ItemInfo_CES2, OBJ.DO_ItemInfo_MRP_Rate, OBJ.DO_ItemInfo_Sale_Rate, OBJ.DO_ItemInfo_Pur_Rate, OBJ.DO_ItemInfo_Stock_Rate, OBJ.DO_ItemInfo_HSN_Code, OBJ.DO_ItemInfo_HSN_Name,
                OBJ.DO_ItemInfo_Category, OBJ.DO_ItemInfo_Remarks, OBJ.DO_ItemInfo_Status, TELNOLOR_Setting.GetCD_MMddyyyyTime(), TELNOLOR_MDIParent.SMS_User_Code, OBJ.DO_ItemInfo_Code);
        }

        public static void Update_Store_Deptt_Info(DataObject OBJ)
        {
            // Stamps deptt_mod_dt but writes no user code column, unlike the head and item
            // updates.
            MyQuery_ExecuteNonQuery("UPDATE deptt_profile SET deptt_name=@p0, deptt_remarks=@p1, deptt_status=@p2, deptt_mod_dt=@p3  WHERE deptt_code= @p4",
                OBJ.DO_Deptt_Name, OBJ.DO_Deptt_Remarks, OBJ.DO_Deptt_Status, TELNOLOR_Setting.GetCD_MMddyyyyTime(), OBJ.DO_Deptt_Code);
        }

        public static void Update_Store_IssueHead_Info(DataObject OBJ)
        {
            // Reads the same DO_Deptt_* fields as the department update. Whatever is in
            // DO_Deptt_Name becomes sea_name, and DO_Deptt_Code selects the sea_code row, so
            // callers load those fields before calling.
            MyQuery_ExecuteNonQuery("UPDATE store_expenses SET sea_name=@p0, sea_remarks=@p1, sea_status=@p2, sea_mod_dt=@p3  WHERE sea_code= @p4",
                OBJ.DO_Deptt_Name, OBJ.DO_Deptt_Remarks, OBJ.DO_Deptt_Status, TELNOLOR_Setting.GetCD_MMddyyyyTime(), OBJ.DO_Deptt_Code);
        }

        public static void Update_Unit_Head_Info(DataObject OBJ)
        {
            // DO_UH_ID selects the unit_head row as @p5; the stamp and user code fill @p3 and @p4.
            MyQuery_ExecuteNonQuery("UPDATE unit_head SET    unith_name = @p0, unith_remarks = @p1, unith_status = @p2, unith_mod_dt = @p3, unith_uid = @p4 WHERE unith_code= @p5",
                OBJ.DO_UH_Name, OBJ.DO_UH_Remarks, OBJ.DO_UH_Status, TELNOLOR_Setting.GetCD_MMddyyyyTime(), TELNOLOR_MDIParent.SMS_User_Code, OBJ.DO_UH_ID);
        }

        public static void Update_Unit_Item_Info(DataObject OBJ)
        {
            // uniti_hcode takes DO_UI_HCode, and the row is found by DO_UI_ICode at @p7.
            MyQuery_ExecuteNonQuery("UPDATE unit_item SET    uniti_name = @p0, uniti_hcode = @p1, uniti_digit = @p2, uniti_remarks = @p3, uniti_status = @p4, uniti_mod_dt = @p5, uniti_uid = @p6 WHERE uniti_code= @p7",
                OBJ.DO_UI_Name, OBJ.DO_UI_HCode, OBJ.DO_UI_Digit, OBJ.DO_UI_Remarks, OBJ.DO_UI_Status, TELNOLOR_Setting.GetCD_MMddyyyyTime(), TELNOLOR_MDIParent.SMS_User_Code, OBJ.DO_UI_ICode);
        }

        public static void Update_UID_eMailID(DataObject OBJ)
        {
            // Targets the logged-in user's row through SMS_User_Code rather than a code from OBJ,
            // so it only changes the current account's address.
            MyQuery_ExecuteNonQuery("UPDATE login_info SET login_email_id=@p0 WHERE login_code= @p1", OBJ.DO_UID_eMailID, TELNOLOR_MDIParent.SMS_User_Code);
        }

        public static void Update_User_ID(DataObject OBJ)
        {
            // Rewrites login_id, login_pw, login_pwh, contact fields and email settings for
            // DO_Log_IDCode in one statement. It leaves login_chk and login_count_time untouched
            // and records no user code.
            MyQuery_ExecuteNonQuery("UPDATE login_info SET login_id=@p0, login_pw=@p1, login_pwh=@p2, login_mob=@p3, login_remarks=@p4, login_name=@p5, login_email_id= @p6, login_email_pw = @p7, login_mod_dt = @p8 WHERE login_code=@p9",
                OBJ.DO_Log_ID, OBJ.DO_Log_PW, OBJ.DO_UID_PWH, OBJ.DO_UID_Mobile, OBJ.DO_UID_Remark, OBJ.DO_User_Name, OBJ.DO_UID_eMailID, OBJ.DO_UID_eMailPW, TELNOLOR_Setting.GetCD_MMddyyyyTime(), OBJ.DO_Log_IDCode);
        }

        public static void Update_UserCounting_Info(DataObject OBJ)
        {
            // Stores DO_UID_Counting as given; the statement does no increment of its own.
            MyQuery_ExecuteNonQuery("UPDATE login_info SET login_count_time = @p0 WHERE login_code = @p1", OBJ.DO_UID_Counting, OBJ.DO_Log_IDCode);
        }
    }
}
