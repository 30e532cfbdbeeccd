/*
 * Loads a saved GRN/MR entry into this form's controls and keeps the related lookups in step as
 * the user moves between them. When the entry number box is left, add mode rejects a number that
 * is already in use. Other modes look up the record's ID and call Get_Details, which fills the
 * header fields, the totals and the item grid from DataProvider_Reporting. The party and nature
 * combo boxes load their full lists only on Enter and resolve their codes on Leave. The party's
 * state code decides whether the grid shows columns 30–31 or columns 32–35. The item head and item
 * name cells fill their dropdowns on entry, filtered by the party code in label3 and the entry
 * date.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Resources;
using System.Data.SqlClient;
using System.Windows.Forms.Design;
using SSTools;
using PRINOLIO;
using PRINOLIO.DataLayer;
using PRINOLIO.BusinessLayer;
using DataObject = PRINOLIO.BusinessLayer.DataObject;

namespace PRINOLIO
{
    public partial class MR_AddMod : Form
    {
        /// <summary>
        /// Runs when focus leaves the entry number box, and the form mode held in label1.Text
        /// decides the work. An empty box does nothing, so leaving it blank is allowed.
        /// </summary>
        private void ntBox1_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ntBox1.Text))
            {
                // Any mode other than SMS_Entry_ADD falls through to the lookup branch, because
                // the modify case shares the default label.
                switch (label1.Text)
                {
                    case TELNOLOR_MDIParent.SMS_Entry_ADD:
                        // The number counts as taken when the lookup returns the same text. For
                        // example, if 105 exists, the box becomes 106 and gets focus back. The
                        // check then runs again on the next leave, so the user lands on the next
                        // free number one step at a time.
                        if (ntBox1.Text == DataProvider_Reporting.Get_MR_Number_From_MR_Number_inFY(ntBox1.Text, 1))
                        {
                            MessageBox.Show("SORRY, This Entry Number (GRN/MR) already Exist, Please check & try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ntBox1.Text = (Convert.ToInt32(ntBox1.Text) + 1).ToString();
                            ntBox1.Focus();
                        }
                        break;

                    case TELNOLOR_MDIParent.SMS_Entry_MODIFY_GRN:
                    default:
                        // label2 keeps the record ID found for the typed number. An empty result
                        // means no match, and in that case the form is not reloaded.
                        label2.Text = DataProvider_Reporting.Get_ID_From_GRN_MR_EntryNumber_inFY(ntBox1.Text, 1);
                        if (label2.Text.Length > 0)
                        {
                            Get_Details(label2.Text);
                        }
                        else
                        {
                            MessageBox.Show("Sorry, this MRN/GRN number was not found, please try again with a different number.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Fills every header control and the item grid from the record with this ID. It also sets
        /// the tax column visibility from the stored party's state. If the query returns no rows,
        /// the controls keep whatever they held before, apart from label7.
        /// </summary>
        private void Get_Details(string ID)
        {
            // This is reset before the lookup, so a failed or empty load does not keep the
            // previous record's poster.
            label7.Text = "Post by : ";

            try
            {
                Cursor = Cursors.WaitCursor;

                DataObject DO_Reporting = new DataObject();

                DO_Reporting.DO_MR_ID = ID;

                // Only the first row is read, and each column is converted to text for its
                // control.
                DataTable DT1 = DataProvider_Reporting.Get_MRN_Display_Info(DO_Reporting);
                if (DT1.Rows.Count > 0)
                {
                    ntBox1.Text = DT1.Rows[0]["mr_no"].ToString();

                    // Set before the other pickers so that they are checked against the loaded
                    // entry date.
                    dtPicker1.Text = DT1.Rows[0]["mr_dt"].ToString();
                    // The other dates may reach the loaded entry date, not one left in the box before.
                    dtPicker1_Leave(null, null);

                    ctBox10.Text = DT1.Rows[0]["mr_pno"].ToString();

                    dtPicker2.Text = DT1.Rows[0]["mr_pdt"].ToString();

                    ctBox1.Text = DT1.Rows[0]["mr_ewb_no"].ToString();

                    dtPicker3.Text = DT1.Rows[0]["mr_ewb_dt"].ToString();

                    ctBox4.Text = DT1.Rows[0]["mr_einv_no"].ToString();

                    dtPicker4.Text = DT1.Rows[0]["mr_einv_dt"].ToString();

                    // label3 holds the party code. cbBox1_Leave and the grid's item lookups later
                    // read it as the current supplier.
                    label3.Text = DT1.Rows[0]["mr_pcode"].ToString();
                    // Shows the saved party name as the box's only item, without the full supplier
                    // list, which is bound when the box is entered; so the binding and any earlier
                    // record's name go first.
                    cbBox1.DataSource = null;
                    cbBox1.Items.Clear();
                    cbBox1.Items.Add(DT1.Rows[0]["PARTY_NAME"].ToString());
                    cbBox1.SelectedIndex = 0;

                    // The grand total goes both here and into label17 below, each formatted with
                    // SMS_StringRoundof_2Digit.
                    ntBox4.Text = Convert.ToDouble(DT1.Rows[0]["mr_gtotal"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

                    // label18 holds the nature code, which cbBox2_Leave also sets when the user
                    // picks a name.
                    label18.Text = DT1.Rows[0]["mr_nature"].ToString();
                    // The same for the nature, whose full list is loaded when the box is entered.
                    cbBox2.Items.Clear();
                    cbBox2.Items.Add(DT1.Rows[0]["NATURE_NAME"].ToString());
                    cbBox2.SelectedIndex = 0;

                    ctBox5.Text = DT1.Rows[0]["mr_carrier"].ToString();

                    ctBox6.Text = DT1.Rows[0]["mr_bilty_no"].ToString();

                    dtPicker5.Text = DT1.Rows[0]["mr_bilty_dt"].ToString();

                    ctBox7.Text = DT1.Rows[0]["mr_veh_no"].ToString();

                    label25.Text = Convert.ToDouble(DT1.Rows[0]["mr_taxa"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                    label31.Text = Convert.ToDouble(DT1.Rows[0]["mr_igst"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                    label27.Text = Convert.ToDouble(DT1.Rows[0]["mr_cgst"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                    label29.Text = Convert.ToDouble(DT1.Rows[0]["mr_sgst"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                    label33.Text = Convert.ToDouble(DT1.Rows[0]["mr_ces1"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                    label35.Text = Convert.ToDouble(DT1.Rows[0]["mr_ces2"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

                    // The TCS rate fields use the 3Digit format and the TCS value fields use the
                    // 2Digit format.
                    ntBox9.Text = Convert.ToDouble(DT1.Rows[0]["mr_tcs_cr"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit);
                    ntBox10.Text = Convert.ToDouble(DT1.Rows[0]["mr_tcs_cv"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                    ntBox11.Text = Convert.ToDouble(DT1.Rows[0]["mr_tcs_hr"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit);
                    ntBox12.Text = Convert.ToDouble(DT1.Rows[0]["mr_tcs_hv"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

                    ntBox7.Text = Convert.ToDouble(DT1.Rows[0]["mr_add_amt"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                    ctBox2.Text = DT1.Rows[0]["mr_add_nar"].ToString();

                    ntBox8.Text = Convert.ToDouble(DT1.Rows[0]["mr_disc_amt"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                    ctBox3.Text = DT1.Rows[0]["mr_disc_nar"].ToString();

                    // label19 shows the stored coin adjustment as saved; it is not recalculated
                    // here.
                    label19.Text = Convert.ToDouble(DT1.Rows[0]["mr_coin_adj"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                    label17.Text = Convert.ToDouble(DT1.Rows[0]["mr_gtotal"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

                    ntBox5.Text = Convert.ToDouble(DT1.Rows[0]["mr_freight"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                    ntBox6.Text = Convert.ToDouble(DT1.Rows[0]["mr_labour"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

                    ctBox11.Text = DT1.Rows[0]["mr_remarks"].ToString();

                    // The poster's name is appended only after every field above has loaded, so a
                    // failure part way through leaves just the prefix.
                    label7.Text = "Post by : " + DT1.Rows[0]["UID_NAME"].ToString();

                    // An in-state party hides columns 30–31 and shows 32–35; any other state does
                    // the reverse. Given the row layout below, columns 30–31 hold mri_igr and
                    // mri_igv, and columns 32–35 hold mri_cgr, mri_cgv, mri_sgr and mri_sgv. A
                    // non-numeric state code throws here and goes to the catch.
                    if (Convert.ToInt32(DT1.Rows[0]["PARTY_STATECODE"].ToString()) == TELNOLOR_MDIParent.SMS_Company_StateCode)
                    {
                        // This chained assignment sets both columns 30 and 31 to false.
                        dgView1.Columns[30].Visible =
                        dgView1.Columns[31].Visible = false;
                        // Columns 32 to 35 are all set to true in one chained assignment.
                        dgView1.Columns[32].Visible =
                        dgView1.Columns[33].Visible =
                        dgView1.Columns[34].Visible =
                        dgView1.Columns[35].Visible = true;
                    }
                    else
                    {
                        // This mirrors the branch above, but for a party outside the company's
                        // state code.
                        dgView1.Columns[30].Visible =
                        dgView1.Columns[31].Visible = true;
                        dgView1.Columns[32].Visible =
                        dgView1.Columns[33].Visible =
                        dgView1.Columns[34].Visible =
                        dgView1.Columns[35].Visible = false;
                    }

                    // The serial column counts from 1, so three item rows show 1, 2 and 3.
                    int RowCount = 1;
                    // The item query reuses the same DataObject and is keyed by the entry ID, with
                    // DO_MRi_Type set to "1".
                    DO_Reporting.DO_MRi_ID = ID;
                    DO_Reporting.DO_MRi_Type = "1";
                    // Only Tables[0] of the returned set is read.
                    DataSet DS_Return = DataProvider_Reporting.Get_MR_GRN_Item_Display_Info(DO_Reporting);

                    // The grid is cleared first so that lines from a record loaded earlier are not
                    // mixed with this one.
                    dgView1.Rows.Clear();
                    // Each entry in the array fills the grid column at its own position. Counting
                    // from 0, mri_lrate lands in column 19, mri_taxa in 28, the lone empty string
                    // in 40 and mri_total in 41. After that come the remarks, copies of bar code,
                    // head and name, the per-unit and value pairs, and finally mri_netrate in the
                    // 4Digit format.
                    foreach (DataRow dr1 in DS_Return.Tables[0].Rows)
                    {
                        // Values are positional and must follow the grid's column order exactly.
                        // The six empty strings fill columns 10 to 15, which this load leaves
                        // blank, and the quantity lands in column 16. Rate cells hold plain numbers,
                        // as in add mode, since the tax and update code parse them back.
                        dgView1.Rows.Add(new Object[]{
                            RowCount++,
                            dr1["BAR_CODE"].ToString(),
                            dr1["ITEM_HEAD"].ToString(),
                            dr1["ITEM_HEAD_CODE"].ToString(),
                            dr1["ITEM_NAME"].ToString(),
                            dr1["mri_icode"].ToString(),
                            dr1["mri_po_id"].ToString(),
                            dr1["mri_poi_id"].ToString(),
                            dr1["mri_digit"].ToString(),
                            dr1["PER_BOX"].ToString(),
                            "", "", "", "", "", "",
                            TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(Convert.ToDouble(dr1["mri_qty"].ToString()),Convert.ToInt32(dr1["mri_digit"].ToString())),
                            dr1["UNIT_NAME"].ToString(),
                            dr1["mri_ucode"].ToString(),

                            Convert.ToDouble(dr1["mri_lrate"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                            Convert.ToDouble(dr1["mri_add1"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                            Convert.ToDouble(dr1["mri_add2"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                            Convert.ToDouble(dr1["mri_less1"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                            Convert.ToDouble(dr1["mri_less2"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),

                            Convert.ToDouble(dr1["mri_rate"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                            Convert.ToDouble(dr1["mri_basic"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                            Convert.ToDouble(dr1["mri_addi"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                            Convert.ToDouble(dr1["mri_disc"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),

                            Convert.ToDouble(dr1["mri_taxa"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),

                            Convert.ToDouble(dr1["mri_rog"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                            Convert.ToDouble(dr1["mri_igr"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                            Convert.ToDouble(dr1["mri_igv"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),

                            Convert.ToDouble(dr1["mri_cgr"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                            Convert.ToDouble(dr1["mri_cgv"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),

                            Convert.ToDouble(dr1["mri_sgr"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                            Convert.ToDouble(dr1["mri_sgv"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),

                            Convert.ToDouble(dr1["mri_ces1r"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                            Convert.ToDouble(dr1["mri_ces1v"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),

                            Convert.ToDouble(dr1["mri_ces2r"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                            Convert.ToDouble(dr1["mri_ces2v"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),

                            "",
                            Convert.ToDouble(dr1["mri_total"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                            dr1["mri_remarks"].ToString(),
                            dr1["BAR_CODE"].ToString(),
                            dr1["ITEM_HEAD"].ToString(),
                            dr1["ITEM_NAME"].ToString(),
                            dr1["mri_tcsc_punit"].ToString(),
                            dr1["mri_tcsc_value"].ToString(),
                            dr1["mri_tcsh_punit"].ToString(),
                            dr1["mri_tcsh_value"].ToString(),
                            dr1["mri_fre_punit"].ToString(),
                            dr1["mri_fre_value"].ToString(),
                            dr1["mri_lab_punit"].ToString(),
                            dr1["mri_lab_value"].ToString(),
                            dr1["mri_add_punit"].ToString(),
                            dr1["mri_add_value"].ToString(),
                            dr1["mri_less_punit"].ToString(),
                            dr1["mri_less_value"].ToString(),
                            Convert.ToDouble(dr1["mri_netrate"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_4Digit)});
                    }
                    // Row heights are refitted after all the rows are added, because remarks or
                    // names may wrap.
                    dgView1.AutoResizeRows();
                    // The saved supplier has resolved above, so its lines can be edited at once,
                    // as cbBox1_Leave allows them for a chosen supplier.
                    dgView1.Enabled = true;

                    // Moving focus here raises cbBox1_Enter. That handler rebinds the full
                    // supplier list for the entry date and then restores the loaded name as the
                    // box's text.
                    cbBox1.Focus();
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset here as well as after the try, so it is restored before the
                // modal message appears.
                Cursor = Cursors.Default;
                MessageBox.Show("Catch Error....\n\n" + ex.ToString(), TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Loads the suppliers for the entry date each time the box gains focus, so a changed date
        /// gives a fresh list. PARTY_NAME and PARTY_ADDRS are blanked until cbBox1_Leave resolves
        /// the chosen name.
        /// </summary>
        private void cbBox1_Enter(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            DataObject DO_Reporting = new DataObject();
            try
            {
                PARTY_NAME =
                PARTY_ADDRS = "";
                // The typed or loaded name is saved first, because dropping the binding and
                // clearing the items also clears the box's text.
                string A1 = cbBox1.Text;
                // An earlier entry bound the list, and a bound list can't be cleared.
                cbBox1.DataSource = null;
                cbBox1.Items.Clear();

                // The supplier list is filtered by the value of the entry date picker.
                DO_Reporting.DO_Date11 = dtPicker1.Value;

                DataTable DT1 = DataProvider_Reporting.Get_PName_From_UseBy_PO(DO_Reporting);
                // A row with no values is inserted at index 0, so the bound list starts with a
                // blank entry above the suppliers.
                DataRow DR1 = DT1.NewRow();
                DR1.ItemArray = new object[] { };
                DT1.Rows.InsertAt(DR1, 0);

                // DisplayMember is set before DataSource, so the list shows pi_name from the first
                // bind.
                cbBox1.DisplayMember = "pi_name";
                cbBox1.DataSource = DT1;

                if (!string.IsNullOrEmpty(A1))
                {
                    // The saved name is put back as text. If it matches a list entry, that entry
                    // becomes selected.
                    cbBox1.Text = A1;
                }
            }
            catch
            {
            }
            // Any failure in loading is swallowed, leaving the list as far as it got, and only the
            // cursor is restored.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Resolves the displayed supplier name into its code, state, print name and address, then
        /// sets the tax columns of both grids to match.
        /// </summary>
        private void cbBox1_Leave(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            DataObject DO_Reporting = new DataObject();
            // These defaults stay in place when the name is not found: an in-state code, a blank
            // label3 and empty name and address. dgView1.Enabled is left unchanged.
            PartyState_Code = TELNOLOR_MDIParent.SMS_Company_StateCode;
            PARTY_NAME = 
            label3.Text =
            PARTY_ADDRS = "";
            try
            {
                DO_Reporting.DO_Party_Name = cbBox1.Text;

                // The lookup matches by display name, so two suppliers sharing a name resolve to
                // whichever row comes first.
                DataTable DT1 = DataProvider_Reporting.Get_Some_Party_Information_From_PName(DO_Reporting);
                if (DT1.Rows.Count > 0)
                {
                    label3.Text = DT1.Rows[0]["pi_code"].ToString();
                    PartyState_Code = Convert.ToInt32(DT1.Rows[0]["pi_state"].ToString());
                    // The alias is used as the print name when one is present; otherwise pi_name
                    // is used.
                    if (DT1.Rows[0]["pi_alias"].ToString().Length > 0)
                    {
                        PARTY_NAME = DT1.Rows[0]["pi_alias"].ToString();
                    }
                    else
                    {
                        PARTY_NAME = DT1.Rows[0]["pi_name"].ToString();
                    }
                    // The inner Trim removes the trailing space after the state, giving "A, PIN :
                    // P (S)\nGSTIN : G" for address A, PIN P, state S and GSTIN G.
                    PARTY_ADDRS = (DT1.Rows[0]["pi_address"].ToString().Trim() +
                            ", PIN : " + DT1.Rows[0]["pi_pin"].ToString().Trim() +
                            " (" + DT1.Rows[0]["STATE_NAME"].ToString().Trim() + ") ").Trim() +
                            "\nGSTIN : " + DT1.Rows[0]["pi_gstin"].ToString().Trim();

                    // This matches Get_Details for dgView1. It also shows dgV_Second1 columns
                    // 18–19 and hides column 17 for an in-state party, and reverses all of these
                    // otherwise.
                    if (PartyState_Code == TELNOLOR_MDIParent.SMS_Company_StateCode)
                    {
                        dgView1.Columns[32].Visible = true;
                        dgView1.Columns[33].Visible = true;
                        dgView1.Columns[34].Visible = true;
                        dgView1.Columns[35].Visible = true;

                        dgV_Second1.Columns[17].Visible = false;
                        dgV_Second1.Columns[18].Visible =
                        dgV_Second1.Columns[19].Visible = true;

                        dgView1.Columns[30].Visible = false;
                        dgView1.Columns[31].Visible = false;
                    }
                    else
                    {
                        dgView1.Columns[30].Visible = true;
                        dgView1.Columns[31].Visible = true;

                        dgV_Second1.Columns[17].Visible = true;
                        dgV_Second1.Columns[18].Visible =
                        dgV_Second1.Columns[19].Visible = false;                        
                        
                        dgView1.Columns[32].Visible = false;
                        dgView1.Columns[33].Visible = false;
                        dgView1.Columns[34].Visible = false;
                        dgView1.Columns[35].Visible = false;
                    }

                    // Item lines become editable only once a supplier has resolved, because the
                    // cell lookups below need label3.
                    dgView1.Enabled = true;
                }
            }
            catch
            {
                // On any failure, ctBox3 is cleared and the defaults set above remain.
                ctBox3.Text = "";
                
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Turns Enter into Tab, so pressing Enter moves focus on and raises cbBox1_Leave.
        /// </summary>
        private void cbBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
                // Marking the key handled stops the combo box from processing Enter itself. The
                // event is then passed to the form's own OnKeyDown.
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Loads the active nature names into the box each time it gains focus, keeping the current
        /// text if there is any.
        /// </summary>
        private void cbBox2_Enter(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            DataObject DO_Reporting = new DataObject();
            try
            {
                // The current text is saved first, because clearing the items below would lose it.
                string A1 = cbBox2.Text;

                DataTable DT1 = DataProvider_Reporting.Get_Active_Nature_Name(DO_Reporting);

                cbBox2.Items.Clear();
                foreach (DataRow dr1 in DT1.Rows)
                {
                    cbBox2.Items.Add(dr1["nature_name"].ToString());
                }

                if (!string.IsNullOrEmpty(A1))
                {
                    cbBox2.Text = A1;
                }
                else
                {
                    // With no previous text, the first nature is selected. If the list is empty
                    // this throws, and the silent catch leaves the box blank.
                    cbBox2.SelectedIndex = 0;
                }
            }
            catch
            {
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets label18 to the code for the chosen name. Get_Details reads this label from
        /// mr_nature.
        /// </summary>
        private void cbBox2_Leave(object sender, EventArgs e)
        {
            label18.Text =
            DataProvider_Reporting.GET_NatureCode_FROM_NatureName(cbBox2.Text);
        }

        /// <summary>
        /// The party, e-way bill, e-invoice and bilty date pickers can't go past the entry date.
        /// Get_Details calls this directly, with null arguments, after loading the entry date.
        /// </summary>
        private void dtPicker1_Leave(object sender, EventArgs e)
        {
            dtPicker5.MaxDate =
            dtPicker4.MaxDate =
            dtPicker3.MaxDate =
            dtPicker2.MaxDate = dtPicker1.Value;
        }

        /// <summary>
        /// Fills the dropdown of an item head or item name cell just before it is edited. The other
        /// columns need no preparation; any error is swallowed so the grid stays usable.
        /// </summary>
        private void dgView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string CellValue = "";
            dgView1.AutoResizeRows();

            DataObject DO_Reporting = new DataObject();
            try
            {
                switch (dgView1.CurrentCell.ColumnIndex)
                {
                    case 0://"#"
                    case 1://"Bar Code"
                        break;

                    case 2://"Item Head"
                        try
                        {
                            // A null cell value throws on ToString and is treated as empty.
                            CellValue = dgView1.CurrentRow.Cells[2].Value.ToString();
                        }
                        catch
                        {
                            CellValue = "";
                        }
                        DataGridViewComboBoxCell CBCell2 = dgView1.Rows[dgView1.CurrentRow.Index].Cells[2] as DataGridViewComboBoxCell;
                        // The choices are rebuilt on each entry, so they follow the current
                        // supplier in label3 and the entry date.
                        CBCell2.Items.Clear();
                        DO_Reporting.DO_MRi_PCode = label3.Text;
                        DO_Reporting.DO_Date11 = dtPicker1.Value;
                        DataTable DT2 = DataProvider_Reporting.Activated_IH_Name_UsedBy_PurchaseOrder(DO_Reporting);
                        foreach (DataRow dr2 in DT2.Rows)
                        {
                            CBCell2.Items.Add(dr2["ih_name"].ToString());
                        }
                        if (CellValue.Length > 0)
                        {
                            // The earlier value is restored after the items are refilled. Clearing
                            // the items would otherwise leave the cell's value outside its list.
                            dgView1.Rows[dgView1.CurrentRow.Index].Cells[2].Value = CellValue;
                        }
                        break;

                    case 3://"ItemHead Code"
                        break;

                    case 4://"Item Name"
                        try
                        {
                            try
                            {
                                CellValue = dgView1.CurrentRow.Cells[4].Value.ToString();
                            }
                            catch
                            {
                                CellValue = "";
                            }
                            DataGridViewComboBoxCell CBCell4 = dgView1.Rows[dgView1.CurrentRow.Index].Cells[4] as DataGridViewComboBoxCell;
                            CBCell4.Items.Clear();
                            // Item names are loaded only for a row whose head code in column 3 is
                            // filled. A null code throws here, and the outer catch leaves the list
                            // empty.
                            if (!string.IsNullOrEmpty(dgView1.CurrentRow.Cells[3].Value.ToString()))
                            {
                                DO_Reporting.DO_MRi_PCode = label3.Text;
                                DO_Reporting.DO_Date11 = dtPicker1.Value;
                                DO_Reporting.DO_ItemInfo_IHCode = dgView1.CurrentRow.Cells[3].Value.ToString();
                                // The lookup filters by supplier, entry date and the row's head
                                // code together.
                                DataTable DT4 = DataProvider_Reporting.Activated_ItemName_UsedBy_PurchaseOrder(DO_Reporting);
                                foreach (DataRow dr4 in DT4.Rows)
                                {
                                    CBCell4.Items.Add(dr4["ii_name"].ToString());
                                }
                                if (CellValue.Length > 0)
                                {
                                    dgView1.Rows[dgView1.CurrentRow.Index].Cells[4].Value = CellValue;
                                }
                            }
                        }
                        catch
                        {
                        }
                        break;

                    // Columns 5 to 18 need nothing on entry. Get_Details fills 10 to 15 with empty
                    // strings and puts the quantity in 16.
                    case 5://"Item Code"
                    case 6://"po_id"
                    case 7://"poi_id"
                    case 8://"digit"
                    case 9://"per box"
                    
                    case 10://"Cases"
                    case 11://"Vial"
                    case 12://"Box"
                    case 13://"Bundle"
                    case 14://"Loose"
                    case 15://"Loose Qty"
                    case 16://"Total"
                    case 17://"Unit"
                    case 18://"UnitCode"
                        break;
                }
            }
            catch
            {
            }
        }
    }
}
