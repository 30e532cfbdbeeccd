namespace PRINOLIO.DataLayer
{
    using PRINOLIO.BusinessLayer;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;

    /// <summary>
    /// Read-only queries behind Material Receipt and the Stock Register. Lists come back as a
    /// DataTable (or a DataSet whose table 0 holds the rows); single values as text, "" when
    /// nothing matches. Values go to the server as @p0-style parameters; the SQL keeps to what
    /// SQL Server and PostgreSQL both take.
    /// </summary>
    internal class DataProvider_Reporting
    {
        #region Helpers
        private static SqlCommand MyCommand(SqlConnection CONN, string QUERY, object[] VALUES)
        {
            SqlCommand command = new SqlCommand(QUERY, CONN);
            for (int i = 0; i < VALUES.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, VALUES[i] ?? string.Empty);
            }
            return command;
        }

        private static DataTable MyQuery_Table(string QUERY, params object[] VALUES)
        {
            DataTable table = new DataTable();
            using (SqlConnection conn = new DBConnection().MSSQL_Connection())
            using (SqlDataAdapter adapter = new SqlDataAdapter(MyCommand(conn, QUERY, VALUES)))
            {
                adapter.Fill(table);
            }
            return table;
        }

        private static DataSet MyQuery_DataSet(string QUERY, params object[] VALUES)
        {
            DataSet set = new DataSet();
            set.Tables.Add(MyQuery_Table(QUERY, VALUES));
            return set;
        }

        /// <summary>
        /// The first column of the first row as text: "" when there is no row or the value is
        /// NULL. A date comes back as yyyy-MM-dd, which Convert.ToDateTime reads in any culture.
        /// </summary>
        private static string MyQuery_Scalar(string QUERY, params object[] VALUES)
        {
            object value;
            using (SqlConnection conn = new DBConnection().MSSQL_Connection())
            {
                SqlCommand command = MyCommand(conn, QUERY, VALUES);
                conn.Open();
                value = command.ExecuteScalar();
            }
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A code typed or shown as text, as a number for the query; text that is no whole
        /// number gives -1, which matches no row (codes and numbers start at 1).
        /// </summary>
        private static int ToCode(string TEXT)
        {
            int code;
            return int.TryParse((TEXT ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out code) ? code : -1;
        }

        private static DateTime FY_Start { get { return TELNOLOR_MDIParent.SMS_Date_Financial_Starting.Date; } }
        private static DateTime FY_End { get { return TELNOLOR_MDIParent.SMS_Date_Financial_Ending.Date; } }
        #endregion

        #region Material receipt numbers (financial year)
        internal const string SQL_MAX_MR_EntryNumber_inFY =
            "SELECT MAX(mr_no) FROM mr_info WHERE mr_type = @p0 AND mr_dt >= @p1 AND mr_dt <= @p2";

        /// <summary>Highest mr_no of the type in the financial year, or "" when there is none.</summary>
        public static string Get_MAX_MR_EntryNumber_inFY(int TYPE)
        {
            return MyQuery_Scalar(SQL_MAX_MR_EntryNumber_inFY, TYPE, FY_Start, FY_End);
        }

        internal const string SQL_MR_Number_From_MR_Number_inFY =
            "SELECT MAX(mr_no) FROM mr_info WHERE mr_type = @p0 AND mr_no = @p1 AND mr_dt >= @p2 AND mr_dt <= @p3";

        /// <summary>The number itself when an entry of the type has it in the financial year, else "".</summary>
        public static string Get_MR_Number_From_MR_Number_inFY(string NUMBER, int TYPE)
        {
            return MyQuery_Scalar(SQL_MR_Number_From_MR_Number_inFY, TYPE, ToCode(NUMBER), FY_Start, FY_End);
        }

        internal const string SQL_ID_From_GRN_MR_EntryNumber_inFY =
            "SELECT MAX(mr_id) FROM mr_info WHERE mr_type = @p0 AND mr_no = @p1 AND mr_dt >= @p2 AND mr_dt <= @p3";

        /// <summary>mr_id of the entry with that number in the financial year, else "".</summary>
        public static string Get_ID_From_GRN_MR_EntryNumber_inFY(string NUMBER, int TYPE)
        {
            return MyQuery_Scalar(SQL_ID_From_GRN_MR_EntryNumber_inFY, TYPE, ToCode(NUMBER), FY_Start, FY_End);
        }

        internal const string SQL_Last_Date_in_MR_Info =
            "SELECT MAX(mr_dt) FROM mr_info WHERE mr_type = @p0 AND mr_no = @p1 AND mr_dt >= @p2 AND mr_dt <= @p3";

        /// <summary>
        /// Date (yyyy-MM-dd) of the entry with that number in the financial year (numbers restart
        /// each year), or "" when there is none.
        /// </summary>
        public static string Get_Last_Date_in_MR_Info(int NUMBER, int TYPE)
        {
            return MyQuery_Scalar(SQL_Last_Date_in_MR_Info, TYPE, NUMBER, FY_Start, FY_End);
        }
        #endregion

        #region Material receipt display
        internal const string SQL_MRN_Display_Info =
            "SELECT m.*, p.pi_name AS PARTY_NAME, n.nature_name AS NATURE_NAME, l.login_name AS UID_NAME, COALESCE(p.pi_state, 0) AS PARTY_STATECODE " +
            "FROM mr_info m " +
            "LEFT JOIN party_info p ON p.pi_code = m.mr_pcode " +
            "LEFT JOIN nature_info n ON n.nature_code = m.mr_nature " +
            "LEFT JOIN login_info l ON l.login_code = m.mr_uid " +
            "WHERE m.mr_id = @p0";

        /// <summary>The mr_info row of DO_MR_ID with the party, nature and user names and the party's state.</summary>
        public static DataTable Get_MRN_Display_Info(DataObject OBJ)
        {
            return MyQuery_Table(SQL_MRN_Display_Info, ToCode(OBJ.DO_MR_ID));
        }

        internal const string SQL_MR_GRN_Item_Display_Info =
            "SELECT d.*, i.ii_bar_code AS BAR_CODE, h.ih_name AS ITEM_HEAD, i.ii_hcode AS ITEM_HEAD_CODE, COALESCE(i.ii_name, d.mri_iname) AS ITEM_NAME, " +
            "i.ii_per_box AS PER_BOX, u.uniti_name AS UNIT_NAME " +
            "FROM mr_item d " +
            "LEFT JOIN item_info i ON i.ii_code = d.mri_icode " +
            "LEFT JOIN item_head h ON h.ih_code = i.ii_hcode " +
            "LEFT JOIN unit_item u ON u.uniti_code = d.mri_ucode " +
            "WHERE d.mri_mr_id = @p0 AND d.mri_type = @p1 " +
            "ORDER BY d.mri_sr";

        /// <summary>The mr_item lines of DO_MRi_ID (type DO_MRi_Type) with item, head and unit names, by mri_sr.</summary>
        public static DataSet Get_MR_GRN_Item_Display_Info(DataObject OBJ)
        {
            return MyQuery_DataSet(SQL_MR_GRN_Item_Display_Info, ToCode(OBJ.DO_MRi_ID), ToCode(OBJ.DO_MRi_Type));
        }
        #endregion

        #region Material receipt lists and look-ups
        internal const string SQL_ALL_ItemHeadName =
            "SELECT ih_name FROM item_head ORDER BY ih_name";

        public static DataTable List_ALL_ItemHeadName_From_ItemHeadProfile(DataObject OBJ)
        {
            return MyQuery_Table(SQL_ALL_ItemHeadName);
        }

        internal const string SQL_ALL_ItemName =
            "SELECT ii_name FROM item_info ORDER BY ii_name";

        public static DataTable GET_ALL_ItemName_From_Profile(DataObject OBJ)
        {
            return MyQuery_Table(SQL_ALL_ItemName);
        }

        internal const string SQL_PName_From_UseBy_PO =
            "SELECT pi_name FROM party_info WHERE pi_code IN (SELECT po_pcode FROM po_info WHERE po_dt <= @p0) ORDER BY pi_name";

        /// <summary>Suppliers with a purchase order dated up to DO_Date11.</summary>
        public static DataTable Get_PName_From_UseBy_PO(DataObject OBJ)
        {
            return MyQuery_Table(SQL_PName_From_UseBy_PO, OBJ.DO_Date11.Date);
        }

        internal const string SQL_Some_Party_Information_From_PName =
            "SELECT p.pi_code, p.pi_state, p.pi_alias, p.pi_name, p.pi_address, p.pi_pin, s.state_name AS STATE_NAME, p.pi_gstin " +
            "FROM party_info p LEFT JOIN state_info s ON s.state_code = p.pi_state " +
            "WHERE p.pi_name = @p0 ORDER BY p.pi_code";

        public static DataTable Get_Some_Party_Information_From_PName(DataObject OBJ)
        {
            return MyQuery_Table(SQL_Some_Party_Information_From_PName, OBJ.DO_Party_Name ?? "");
        }

        internal const string SQL_Active_Nature_Name =
            "SELECT nature_name FROM nature_info WHERE COALESCE(nature_status, '1') = '1' ORDER BY nature_name";

        public static DataTable Get_Active_Nature_Name(DataObject OBJ)
        {
            return MyQuery_Table(SQL_Active_Nature_Name);
        }

        internal const string SQL_NatureCode_FROM_NatureName =
            "SELECT MIN(nature_code) FROM nature_info WHERE nature_name = @p0";

        public static string GET_NatureCode_FROM_NatureName(string NAME)
        {
            return MyQuery_Scalar(SQL_NatureCode_FROM_NatureName, NAME ?? "");
        }

        internal const string SQL_IH_Name_UsedBy_PurchaseOrder =
            "SELECT DISTINCT h.ih_name FROM po_item l " +
            "JOIN po_info o ON o.po_id = l.poi_po_id " +
            "JOIN item_info i ON i.ii_code = l.poi_icode " +
            "JOIN item_head h ON h.ih_code = i.ii_hcode " +
            "WHERE o.po_pcode = @p0 AND o.po_dt <= @p1 " +
            "ORDER BY h.ih_name";

        /// <summary>Heads of the items on supplier DO_MRi_PCode's purchase orders dated up to DO_Date11.</summary>
        public static DataTable Activated_IH_Name_UsedBy_PurchaseOrder(DataObject OBJ)
        {
            return MyQuery_Table(SQL_IH_Name_UsedBy_PurchaseOrder, ToCode(OBJ.DO_MRi_PCode), OBJ.DO_Date11.Date);
        }

        internal const string SQL_ItemName_UsedBy_PurchaseOrder =
            "SELECT DISTINCT i.ii_name FROM po_item l " +
            "JOIN po_info o ON o.po_id = l.poi_po_id " +
            "JOIN item_info i ON i.ii_code = l.poi_icode " +
            "WHERE o.po_pcode = @p0 AND o.po_dt <= @p1 AND i.ii_hcode = @p2 " +
            "ORDER BY i.ii_name";

        /// <summary>Items of head DO_ItemInfo_IHCode on supplier DO_MRi_PCode's purchase orders dated up to DO_Date11.</summary>
        public static DataTable Activated_ItemName_UsedBy_PurchaseOrder(DataObject OBJ)
        {
            return MyQuery_Table(SQL_ItemName_UsedBy_PurchaseOrder, ToCode(OBJ.DO_MRi_PCode), OBJ.DO_Date11.Date, ToCode(OBJ.DO_ItemInfo_IHCode));
        }

        internal const string SQL_IHCode_by_IHName =
            "SELECT MIN(ih_code) FROM item_head WHERE ih_name = @p0";

        public static string Get_IHCode_by_IHName(string NAME)
        {
            return MyQuery_Scalar(SQL_IHCode_by_IHName, NAME ?? "");
        }

        internal const string SQL_ItemCode_From_ItemName =
            "SELECT MIN(ii_code) FROM item_info WHERE ii_name = @p0";

        public static string Get_ItemCode_From_ItemName(string NAME)
        {
            return MyQuery_Scalar(SQL_ItemCode_From_ItemName, NAME ?? "");
        }

        internal const string SQL_HSN_SAC_Code_From_ItemCode =
            "SELECT ii_tariff_code FROM item_info WHERE ii_code = @p0";

        /// <summary>The item's HSN/SAC code, "" when it has none.</summary>
        public static string Get_HSN_SAC_Code_From_ItemCode(string CODE)
        {
            return MyQuery_Scalar(SQL_HSN_SAC_Code_From_ItemCode, ToCode(CODE)).Trim();
        }

        internal const string SQL_Balanced_PurchaseOrder_FOR_GRN_MR =
            "SELECT l.poi_id, l.poi_po_id, o.po_no AS poi_no, o.po_dt AS poi_dt, l.poi_icode, " +
            "l.poi_lrate, l.poi_add1, l.poi_add2, l.poi_les1, l.poi_les2, l.poi_rate, l.poi_digit, l.poi_qty, l.poi_ucode, " +
            "l.poi_rog, l.poi_igr, l.poi_cgr, l.poi_sgr, l.poi_ces1r, l.poi_ces2r, l.poi_remarks, " +
            "COALESCE(u.uniti_name, '') AS ITEM_UNIT, COALESCE(r.RECEIVED_QTY, 0) AS BALANCE_MR_QTY " +
            "FROM po_item l " +
            "JOIN po_info o ON o.po_id = l.poi_po_id " +
            "LEFT JOIN unit_item u ON u.uniti_code = l.poi_ucode " +
            "LEFT JOIN (SELECT mri_poi_id, SUM(mri_qty) AS RECEIVED_QTY FROM mr_item WHERE mri_type = 1 GROUP BY mri_poi_id) r ON r.mri_poi_id = l.poi_id " +
            "WHERE o.po_pcode = @p0 AND l.poi_icode = @p1 AND o.po_dt <= @p2 " +
            "ORDER BY o.po_dt, o.po_no, l.poi_id";

        /// <summary>
        /// Supplier DO_MRi_PCode's purchase-order lines of item DO_MRi_ICode dated up to
        /// DO_Date11, with BALANCE_MR_QTY = the quantity already received against each line
        /// (material receipts, type 1). The caller lists the lines with poi_qty - BALANCE_MR_QTY > 0.
        /// </summary>
        public static DataSet Get_Balanced_PurchaseOrder_FOR_GRN_MR(DataObject OBJ)
        {
            return MyQuery_DataSet(SQL_Balanced_PurchaseOrder_FOR_GRN_MR, ToCode(OBJ.DO_MRi_PCode), ToCode(OBJ.DO_MRi_ICode), OBJ.DO_Date11.Date);
        }
        #endregion

        #region Stock register
        internal const string SQL_Complete_ItemHead_Name =
            "SELECT ih_name FROM item_head WHERE COALESCE(ih_status, '1') = '1' ORDER BY ih_name";

        public static DataTable List_Complete_ItemHead_Name(DataObject OBJ)
        {
            return MyQuery_Table(SQL_Complete_ItemHead_Name);
        }

        // Per item: receipts (SPUR_, mr_item of type 1) and issues (SDII_, sdi_item) before the
        // range (_OP), in the range (no suffix) and up to the end of the range (_CLOSING).
        // @p0 = first day of the range, @p1 = last day.
        private const string SQL_Stock_Receipts =
            "(SELECT mri_icode AS icode, " +
            "SUM(CASE WHEN mri_mr_dt < @p0 THEN COALESCE(mri_qty, 0) ELSE 0 END) AS QTY_OP, " +
            "SUM(CASE WHEN mri_mr_dt >= @p0 THEN COALESCE(mri_qty, 0) ELSE 0 END) AS QTY, " +
            "SUM(CASE WHEN mri_mr_dt < @p0 THEN COALESCE(mri_taxa, 0) ELSE 0 END) AS TOTAL_OP, " +
            "SUM(CASE WHEN mri_mr_dt >= @p0 THEN COALESCE(mri_taxa, 0) ELSE 0 END) AS TOTAL, " +
            "SUM(CASE WHEN mri_mr_dt < @p0 THEN COALESCE(mri_igv, 0) + COALESCE(mri_cgv, 0) + COALESCE(mri_sgv, 0) + COALESCE(mri_ces1v, 0) + COALESCE(mri_ces2v, 0) ELSE 0 END) AS GST_OP, " +
            "SUM(CASE WHEN mri_mr_dt >= @p0 THEN COALESCE(mri_igv, 0) + COALESCE(mri_cgv, 0) + COALESCE(mri_sgv, 0) + COALESCE(mri_ces1v, 0) + COALESCE(mri_ces2v, 0) ELSE 0 END) AS GST " +
            "FROM mr_item WHERE mri_type = 1 AND mri_mr_dt <= @p1 GROUP BY mri_icode)";

        private const string SQL_Stock_Issues =
            "(SELECT sdii_icode AS icode, " +
            "SUM(CASE WHEN sdii_dt < @p0 THEN COALESCE(sdii_qty, 0) ELSE 0 END) AS QTY_OP, " +
            "SUM(CASE WHEN sdii_dt >= @p0 THEN COALESCE(sdii_qty, 0) ELSE 0 END) AS QTY, " +
            "SUM(CASE WHEN sdii_dt < @p0 THEN COALESCE(sdii_value, 0) ELSE 0 END) AS TOTAL_OP, " +
            "SUM(CASE WHEN sdii_dt >= @p0 THEN COALESCE(sdii_value, 0) ELSE 0 END) AS TOTAL, " +
            "SUM(CASE WHEN sdii_dt < @p0 THEN COALESCE(sdii_gst, 0) ELSE 0 END) AS GST_OP, " +
            "SUM(CASE WHEN sdii_dt >= @p0 THEN COALESCE(sdii_gst, 0) ELSE 0 END) AS GST " +
            "FROM sdi_item WHERE sdii_dt <= @p1 GROUP BY sdii_icode)";

        internal const string SQL_Stock_Register_Summary =
            "SELECT h.ih_name, " +
            "COALESCE(SUM(r.TOTAL_OP), 0) AS SPUR_TOTAL_OP, COALESCE(SUM(r.TOTAL), 0) AS SPUR_TOTAL, " +
            "COALESCE(SUM(r.GST_OP), 0) AS SPUR_GST_OP, COALESCE(SUM(r.GST), 0) AS SPUR_GST, " +
            "COALESCE(SUM(s.TOTAL_OP), 0) AS SDII_TOTAL_OP, COALESCE(SUM(s.TOTAL), 0) AS SDII_TOTAL, " +
            "COALESCE(SUM(s.GST_OP), 0) AS SDII_GST_OP, COALESCE(SUM(s.GST), 0) AS SDII_GST " +
            "FROM item_head h " +
            "LEFT JOIN item_info i ON i.ii_hcode = h.ih_code " +
            "LEFT JOIN " + SQL_Stock_Receipts + " r ON r.icode = i.ii_code " +
            "LEFT JOIN " + SQL_Stock_Issues + " s ON s.icode = i.ii_code ";

        internal const string SQL_Stock_Register_Summary_Order =
            "GROUP BY h.ih_code, h.ih_name ORDER BY h.ih_name, h.ih_code";

        internal const string SQL_Stock_Register_Details =
            "SELECT h.ih_name, h.ih_code, i.ii_code, i.ii_name, i.ii_tariff_code, " +
            "COALESCE(u.uniti_name, '') AS ITEMS_UNIT, COALESCE(u.uniti_digit, 0) AS ITEMS_DIGITS, " +
            "COALESCE(r.QTY_OP, 0) AS SPUR_QTY_OP, COALESCE(r.QTY, 0) AS SPUR_QTY, " +
            "COALESCE(r.TOTAL_OP, 0) AS SPUR_TOTAL_OP, COALESCE(r.TOTAL, 0) AS SPUR_TOTAL, " +
            "COALESCE(r.GST_OP, 0) AS SPUR_GST_OP, COALESCE(r.GST, 0) AS SPUR_GST, " +
            "COALESCE(r.GST_OP, 0) + COALESCE(r.GST, 0) AS SPUR_GST_CLOSING, " +
            "COALESCE(s.QTY_OP, 0) AS SDII_QTY_OP, COALESCE(s.QTY, 0) AS SDII_QTY, " +
            "COALESCE(s.TOTAL_OP, 0) AS SDII_TOTAL_OP, COALESCE(s.TOTAL, 0) AS SDII_TOTAL, " +
            "COALESCE(s.GST_OP, 0) AS SDII_GST_OP, COALESCE(s.GST, 0) AS SDII_GST, " +
            "COALESCE(s.GST_OP, 0) + COALESCE(s.GST, 0) AS SDII_GST_CLOSING " +
            "FROM item_info i " +
            "JOIN item_head h ON h.ih_code = i.ii_hcode " +
            "LEFT JOIN unit_item u ON u.uniti_code = i.ii_unit_itm " +
            "LEFT JOIN " + SQL_Stock_Receipts + " r ON r.icode = i.ii_code " +
            "LEFT JOIN " + SQL_Stock_Issues + " s ON s.icode = i.ii_code ";

        internal const string SQL_Stock_Register_Details_Order =
            "ORDER BY h.ih_name, h.ih_code, i.ii_name, i.ii_code";

        internal const string SQL_Stock_Register_Head_Filter = "WHERE h.ih_code = @p2 ";

        /// <summary>
        /// Stock register from DO_Date11 to DO_Date12 (table 0). CheckBoxValue1 1: one row per
        /// item head (ih_name, SPUR_/SDII_ TOTAL_OP, TOTAL, GST_OP, GST); 2: one row per item,
        /// by head then item (ih_name, ii_name, ii_tariff_code, ITEMS_UNIT, ITEMS_DIGITS and the
        /// SPUR_/SDII_ QTY_OP, QTY, TOTAL_OP, TOTAL, GST_OP, GST, GST_CLOSING). Opening = before
        /// DO_Date11, closing = up to DO_Date12. A non-empty DO_IH_Code keeps that head only.
        /// </summary>
        public static DataSet Get_Store_Stock_Register_With_Value(DataObject OBJ)
        {
            bool oneHead = !string.IsNullOrEmpty((OBJ.DO_IH_Code ?? "").Trim());
            string query = OBJ.CheckBoxValue1 == 1
                ? SQL_Stock_Register_Summary + (oneHead ? SQL_Stock_Register_Head_Filter : "") + SQL_Stock_Register_Summary_Order
                : SQL_Stock_Register_Details + (oneHead ? SQL_Stock_Register_Head_Filter : "") + SQL_Stock_Register_Details_Order;
            if (oneHead)
            {
                return MyQuery_DataSet(query, OBJ.DO_Date11.Date, OBJ.DO_Date12.Date, ToCode(OBJ.DO_IH_Code));
            }
            return MyQuery_DataSet(query, OBJ.DO_Date11.Date, OBJ.DO_Date12.Date);
        }
        #endregion
    }
}
