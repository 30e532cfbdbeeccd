/*
 * A Windows Forms screen for material receipt entry. On load it applies shared form settings,
 * hides helper controls, and shows button1 or button2 depending on whether label1 holds the MDI
 * parent's add-mode text. The date pickers share the company date format. Direct_Open runs last
 * and, if label2 already carries text, loads that record's details.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PRINOLIO
{
    public partial class MR_AddMod : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts as the company's own state code from the MDI parent.
        /// </summary>
        int PartyState_Code = TELNOLOR_MDIParent.SMS_Company_StateCode;
        string PARTY_NAME="";
        string PARTY_ADDRS = "";
        /// <summary>
        /// Set to true only by Direct_Open, when label2 has text at load.
        /// </summary>
        bool DirectOpen = false;
        
     public MR_AddMod()
        {
            InitializeComponent();
        }

        private void MR_AddMod_Load(object sender, EventArgs e)
        {
            TELNOLOR_Setting ss = new TELNOLOR_Setting();
            ss.Form_Setting(this);
            this.Text = "Material Receipt Entry.";
            dtPicker6.Visible = label18.Visible = ctBox9.Enabled = ctBox8.Enabled = label3.Visible = label2.Visible = label1.Visible = dgV_Second1.Visible = false;
            dgV_Second1.Dock = DockStyle.Fill;
            if (label1.Text == TELNOLOR_MDIParent.SMS_Entry_ADD)
            {
                button1.Visible = true;
                reportViewer1.Visible = label7.Visible = button2.Visible = false;
                button1.Location = new Point(1114, 128);
            }
            else
            {
                button2.Visible = true;
                reportViewer1.Visible = button1.Visible = false;
                button2.Location = new Point(1114, 128);
            }
            dtPicker1.MinDate = TELNOLOR_MDIParent.SMS_Date_Financial_Starting;
            dtPicker1.MaxDate = TELNOLOR_MDIParent.SMS_Date_Financial_Ending;


            dtPicker6.CustomFormat = dtPicker1.CustomFormat = dtPicker2.CustomFormat = dtPicker3.CustomFormat = dtPicker4.CustomFormat = dtPicker5.CustomFormat = TELNOLOR_MDIParent.SMS_Company_Date_Format;
            dtPicker6.Format = dtPicker1.Format = dtPicker2.Format = dtPicker3.Format = dtPicker4.Format = dtPicker5.Format = DateTimePickerFormat.Custom;
            // Copied once from dtPicker1's value at load, so later changes to dtPicker1 do not
            // move these limits here.
            dtPicker2.MaxDate = dtPicker3.MaxDate = dtPicker4.MaxDate = dtPicker5.MaxDate = dtPicker1.Value;

            cbBox1.DropDownStyle = ComboBoxStyle.DropDown;
            cbBox1.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbBox1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            Load_Setting();
            // Runs after all control setup, so any loaded details land in fully configured
            // controls.
            Direct_Open();

        }
        // To directly open from external call.
        void Direct_Open()
        {
            // label2 is hidden, so its text must be set before the form loads to take this path.
            if (label2.Text.Length > 0)
            {
                DirectOpen = true;
                // ntBox1 is locked while the passed record is shown, and focus moves to cbBox1
                // instead.
                ntBox1.Enabled = false;
                Get_Details(label2.Text);
                cbBox1.Focus();
            }
            else
            {
                ntBox1.Focus();
            }
        }


    }
}
