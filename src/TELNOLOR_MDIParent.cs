/*
 * Serves as the main window and as the store of program-wide settings. The settings are static
 * fields, so any screen can read them without a reference to the window. When the window loads,
 * the company fields are filled from the first row of company_info and the company name becomes
 * the title. Until then, and whenever that table is empty, the fields keep the values written
 * here. Each menu item opens a new child form inside this window.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PRINOLIO
{
    /// <summary>
    /// The main window. Its static fields are the program-wide settings that every screen and the
    /// data layer read.
    /// </summary>
    public partial class TELNOLOR_MDIParent : Form
    {
        #region Settings
        // Case labels compare against these, so they must stay const.
        public const string SMS_Entry_ADD = "ADD";
        public const string SMS_Entry_MOD = "MOD";
        public const string SMS_Entry_MODIFY_GRN = "MODIFY_GRN";

        /// <summary>
        /// The ?. gives null when the config file has no PRINOLIO entry, so the class still
        /// initializes instead of throwing.
        /// </summary>
        public static string SMS_Software_db_Connection = ConfigurationManager.ConnectionStrings["PRINOLIO"]?.ConnectionString;
        public static double SMS_Software_Version_Update_No = 1;
        public static int SMS_Company_FindTableUpdation = 0;
        public static int SMS_Company_FindRecordUpdation = 0;

        /// <summary>
        /// Load_Company_Setting overwrites these. If it fails partway, the fields it had not yet
        /// reached keep these values.
        /// </summary>
        public static string SMS_Company_ProfileID = "1";
        public static string SMS_Company_Name = "";
        public static string SMS_Company_Address1 = "";
        public static int SMS_Company_StateCode = 0;
        /// <summary>
        /// A .NET custom format with two-digit day and month and a four-digit year, so day 7 of
        /// month 3 prints as 07/03 followed by the year.
        /// </summary>
        public static string SMS_Company_Date_Format = "dd/MM/yyyy";
        public static int SMS_Company_Item_BARCode = 0;
        public static int SMS_Company_GST_Calculation = 1;

        public static string SMS_Company_AutoSend_eMail_From = "", SMS_Company_AutoSend_eMail_PWrd_Copy = "", SMS_Company_AutoSend_eMail_HOST = "", SMS_Company_AutoSend_eMail_PORT = "";
        public static string SMS_Company_SMS_Status = "", SMS_Company_SMS_URL_Link = "", SMS_Company_SMS_UserID = "", SMS_Company_SMS_Password = "", SMS_Company_SMS_SenderID = "";
        public static string SMS_Company_SMS_ServiceID = "", SMS_Company_SMS_APIkey = "", SMS_Company_SMS_CampaignID = "", SMS_Company_SMS_RouteID = "", SMS_Company_SMS_CompanyCode = "";
        public static string SMS_Company_SMS_Mobile1 = "", SMS_Company_SMS_Mobile2 = "", SMS_Company_SMS_Mobile3 = "", SMS_Company_SMS_Mobile4 = "", SMS_Company_SMS_Mobile5 = "";
        public static string SMS_Company_SMS_Name1 = "", SMS_Company_SMS_Name2 = "", SMS_Company_SMS_Name3 = "", SMS_Company_SMS_Name4 = "", SMS_Company_SMS_Name5 = "";

        // The financial year runs from 1 April to the end of 31 March around the running date.
        public static DateTime SMS_Date_Financial_Starting = new DateTime(DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1, 4, 1);
        /// <summary>
        /// Computed once, when the class is first used. Started on 15 January of year Y, the start
        /// is 1 April of Y-1 at midnight and the end is 31 March of Y at 23:59:59. A session still
        /// running after 31 March keeps the old year.
        /// </summary>
        public static DateTime SMS_Date_Financial_Ending = SMS_Date_Financial_Starting.AddYears(1).AddSeconds(-1);

        public static int SMS_User_Code = 1;

        /// <summary>
        /// .NET numeric formats that round to the given places: 12.3456 with the two-digit one
        /// gives 12.35, and 12.5 with the three-digit one gives 12.500.
        /// </summary>
        public static string SMS_StringRoundof_2Digit = "0.00";
        public static string SMS_StringRoundof_3Digit = "0.000";
        public static string SMS_StringRoundof_4Digit = "0.0000";
        public static int SMS_RoudofInvoiceValue2Digit = 2;

        public static bool SMS_MR_PRN = true;
        public static bool SMS_PO_PRN = true;
        public static bool SMS_MReqSlip_RegisterPrn = true;

        /// <summary>
        /// Caption for message boxes, as in the Load handler.
        /// </summary>
        public static string Message_Heading = "Material Store";
        public static string Authorisation_Message = "SORRY, You are not authorised for this work.";
        public static string UnderProcess_Message = "SORRY, This work is under process.";
        #endregion

        public TELNOLOR_MDIParent()
        {
            // Only builds the menu and wires the handlers; the company settings are read later, in
            // Load.
            InitializeComponent();
        }

        private void TELNOLOR_MDIParent_Load(object sender, EventArgs e)
        {
            // A failure here, such as an unreachable database, is shown in a message box and the
            // window still opens.
            try
            {
                Load_Company_Setting();
                this.Text = SMS_Company_Name;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Catch Error.\n\n" + ex.Message, Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the company's name, address, state and mail/SMS settings from its company_info row.
        /// </summary>
        public static void Load_Company_Setting()
        {
            DataTable DT = new DataTable();
            // The using block disposes the connection once the table is filled.
            // SqlDataAdapter.Fill opens a closed connection itself and closes it again.
            using (SqlConnection Conn = new DBConnection().MSSQL_Connection())
            {
                SqlDataAdapter DA = new SqlDataAdapter("SELECT * FROM company_info", Conn);
                DA.Fill(DT);
            }
            if (DT.Rows.Count > 0)
            {
                // Only the first row is used. Each column name below must exist, or the DataRow
                // indexer throws.
                DataRow DR = DT.Rows[0];
                SMS_Company_ProfileID = DR["comp_profile_id"].ToString();
                SMS_Company_Name = DR["comp_name"].ToString();
                SMS_Company_Address1 = DR["comp_address1"].ToString();
                // The one conversion that can fail: a DBNull or non-numeric comp_state throws and
                // leaves the later fields unchanged. The ToString calls turn DBNull into an empty
                // string.
                SMS_Company_StateCode = Convert.ToInt32(DR["comp_state"]);
                SMS_Company_AutoSend_eMail_From = DR["comp_as_emid"].ToString();
                SMS_Company_AutoSend_eMail_PWrd_Copy = DR["comp_as_empw"].ToString();
                SMS_Company_AutoSend_eMail_HOST = DR["comp_as_host"].ToString();
                SMS_Company_AutoSend_eMail_PORT = DR["comp_as_port"].ToString();
                SMS_Company_SMS_Status = DR["comp_sms_status"].ToString();
                SMS_Company_SMS_URL_Link = DR["comp_sms_url"].ToString();
                SMS_Company_SMS_UserID = DR["comp_sms_userid"].ToString();
                SMS_Company_SMS_Password = DR["comp_sms_password"].ToString();
                SMS_Company_SMS_SenderID = DR["comp_sms_senderid"].ToString();
                SMS_Company_SMS_ServiceID = DR["comp_sms_serviceid"].ToString();
                SMS_Company_SMS_APIkey = DR["comp_sms_apikey"].ToString();
                SMS_Company_SMS_CampaignID = DR["comp_sms_campaignid"].ToString();
                SMS_Company_SMS_RouteID = DR["comp_sms_routeid"].ToString();
                SMS_Company_SMS_CompanyCode = DR["comp_sms_companycode"].ToString();
                SMS_Company_SMS_Mobile1 = DR["comp_sms_mobileno1"].ToString();
                SMS_Company_SMS_Mobile2 = DR["comp_sms_mobileno2"].ToString();
                SMS_Company_SMS_Mobile3 = DR["comp_sms_mobileno3"].ToString();
                SMS_Company_SMS_Mobile4 = DR["comp_sms_mobileno4"].ToString();
                SMS_Company_SMS_Mobile5 = DR["comp_sms_mobileno5"].ToString();
                SMS_Company_SMS_Name1 = DR["comp_sms_mobname1"].ToString();
                SMS_Company_SMS_Name2 = DR["comp_sms_mobname2"].ToString();
                SMS_Company_SMS_Name3 = DR["comp_sms_mobname3"].ToString();
                SMS_Company_SMS_Name4 = DR["comp_sms_mobname4"].ToString();
                SMS_Company_SMS_Name5 = DR["comp_sms_mobname5"].ToString();
            }
        }

        /// <summary>
        /// Setting MdiParent before Show opens the form inside this window. Each call shows a new
        /// form, so a second click opens a second copy.
        /// </summary>
        private void Open_Child(Form frm)
        {
            frm.MdiParent = this;
            frm.Show();
        }

        private void materialReceiptAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MR_AddMod frm = new MR_AddMod();
            // The mode travels only through this label text, set before the form is shown.
            frm.label1.Text = SMS_Entry_ADD;
            Open_Child(frm);
        }

        private void materialReceiptModifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MR_AddMod frm = new MR_AddMod();
            frm.label1.Text = SMS_Entry_MOD;
            Open_Child(frm);
        }

        private void stockRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open_Child(new Store_Stock_Register());
        }
    }
}
