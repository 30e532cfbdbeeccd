namespace PRINOLIO.DataLayer
{
    using PRINOLIO.BusinessLayer;
    using System;
    using System.Data.SqlClient;

    /// <summary>
    /// Writes that run as one transaction: all applied and "" returned, or none applied and the
    /// error text returned.
    /// </summary>
    internal class DataProvider_Insert
    {
        internal const string SQL_New_MR_ID =
            "SELECT COALESCE(MAX(mr_id), 0) + 1 FROM mr_info";

        internal const string SQL_Insert_MR_Info =
            "INSERT INTO mr_info (mr_id, mr_type, mr_no, mr_dt, mr_pno, mr_pdt, mr_ewb_no, mr_ewb_dt, mr_einv_no, mr_einv_dt, " +
            "mr_pcode, mr_nature, mr_carrier, mr_bilty_no, mr_bilty_dt, mr_veh_no, mr_taxa, mr_igst, mr_cgst, mr_sgst, " +
            "mr_ces1, mr_ces2, mr_tcs_cr, mr_tcs_cv, mr_tcs_hr, mr_tcs_hv, mr_add_amt, mr_add_nar, mr_disc_amt, mr_disc_nar, " +
            "mr_coin_adj, mr_gtotal, mr_remarks, mr_freight, mr_labour, mr_new_dt, mr_mod_dt, mr_uid) " +
            "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, " +
            "@p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, " +
            "@p20, @p21, @p22, @p23, @p24, @p25, @p26, @p27, @p28, @p29, " +
            "@p30, @p31, @p32, @p33, @p34, @p35, @p36, @p37)";

        /// <summary>
        /// Saves a new material receipt: the mr_info row from the DO_MR_ fields with a new mr_id
        /// (highest + 1, taken inside the transaction), then each mr_item INSERT of
        /// StringQueries1, which DATA_SAVE leaves open right after the opening quote of its last
        /// value (mri_mr_id): the new id and "')" complete it. Returns "" when all is saved, or
        /// the error text with nothing saved.
        /// </summary>
        public static string Save_Complete_MR_Informations(DataObject OBJ)
        {
            SqlConnection conn = null;
            SqlTransaction tran = null;
            try
            {
                // Converted before anything is written, so a date the form can't give as
                // MM/dd/yyyy stops the save with its message.
                string mrDate = TELNOLOR_Setting.MMddyyyy(OBJ.DO_MR_MRDt);
                string billDate = TELNOLOR_Setting.MMddyyyy(OBJ.DO_MR_PurBDt);
                string ewbDate = TELNOLOR_Setting.MMddyyyy(OBJ.DO_MR_ewb_Dt);
                string einvDate = TELNOLOR_Setting.MMddyyyy(OBJ.DO_MR_einv_Dt);
                string biltyDate = TELNOLOR_Setting.MMddyyyy(OBJ.DO_MR_BiltyDt);
                string stamp = TELNOLOR_Setting.GetCD_MMddyyyyTime();
                int type;
                if (!int.TryParse(OBJ.DO_MR_MRType, out type)) type = 1;

                conn = new DBConnection().MSSQL_Connection();
                conn.Open();
                tran = conn.BeginTransaction();

                int newId = Convert.ToInt32(new SqlCommand(SQL_New_MR_ID, conn, tran).ExecuteScalar());

                object[] values = new object[]
                {
                    newId, type, Text(OBJ.DO_MR_MRNo), mrDate, Text(OBJ.DO_MR_PurBNo), billDate,
                    Text(OBJ.DO_MR_ewb_No), ewbDate, Text(OBJ.DO_MR_einv_No), einvDate,
                    Text(OBJ.DO_MR_PCode), Text(OBJ.DO_MR_NCode), Text(OBJ.DO_MR_Carrier), Text(OBJ.DO_MR_BiltyNo), biltyDate,
                    Text(OBJ.DO_MR_Vehicle), Number(OBJ.DO_MR_Taxable), Number(OBJ.DO_MR_iGST), Number(OBJ.DO_MR_cGST), Number(OBJ.DO_MR_sGST),
                    Number(OBJ.DO_MR_CESS1), Number(OBJ.DO_MR_CESS2), Number(OBJ.DO_MR_TCSc_Rate), Number(OBJ.DO_MR_TCSc_Value),
                    Number(OBJ.DO_MR_TCSh_Rate), Number(OBJ.DO_MR_TCSh_Value), Number(OBJ.DO_MR_AddValue), Text(OBJ.DO_MR_AddDisc),
                    Number(OBJ.DO_MR_LesValue), Text(OBJ.DO_MR_LesDisc), Number(OBJ.DO_MR_CoinAdj), Number(OBJ.DO_MR_GrandTotal),
                    Text(OBJ.DO_MR_Remarks), Number(OBJ.DO_MR_Freight), Number(OBJ.DO_MR_Labour), stamp, stamp,
                    TELNOLOR_MDIParent.SMS_User_Code
                };
                SqlCommand header = new SqlCommand(SQL_Insert_MR_Info, conn, tran);
                for (int i = 0; i < values.Length; i++)
                {
                    header.Parameters.AddWithValue("@p" + i, values[i]);
                }
                header.ExecuteNonQuery();

                foreach (string line in OBJ.StringQueries1)
                {
                    new SqlCommand(line + newId.ToString() + "')", conn, tran).ExecuteNonQuery();
                }

                tran.Commit();
                conn.Close();
                return "";
            }
            catch (Exception ex)
            {
                Undo(conn, tran);
                return ex.Message;
            }
        }

        /// <summary>
        /// Runs every statement of StringQueries1 in one transaction. Returns "" when all are
        /// applied (an empty list applies nothing), or the error text with none applied.
        /// </summary>
        public static string Complete_Entry_Execute_With_ShowError(DataObject OBJ)
        {
            SqlConnection conn = null;
            SqlTransaction tran = null;
            try
            {
                conn = new DBConnection().MSSQL_Connection();
                conn.Open();
                tran = conn.BeginTransaction();
                foreach (string STR in OBJ.StringQueries1)
                {
                    new SqlCommand(STR, conn, tran).ExecuteNonQuery();
                }
                tran.Commit();
                conn.Close();
                return "";
            }
            catch (Exception ex)
            {
                Undo(conn, tran);
                return ex.Message;
            }
        }

        private static void Undo(SqlConnection conn, SqlTransaction tran)
        {
            try { if (tran != null && tran.Connection != null) tran.Rollback(); } catch { }
            try { if (conn != null) conn.Close(); } catch { }
        }

        // Free text as given (null as empty).
        private static string Text(string VALUE)
        {
            return VALUE ?? "";
        }

        // A number as the form shows it; an empty box counts as 0.
        private static string Number(string VALUE)
        {
            return string.IsNullOrWhiteSpace(VALUE) ? "0" : VALUE.Trim();
        }
    }
}
