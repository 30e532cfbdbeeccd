/*
 * Saves a new goods receipt. DATA_SAVE copies the header fields from the form controls into one
 * DataObject. It then walks the grid and queues an mr_item INSERT for each row that qualifies, and
 * passes the object to DataProvider_Insert.Save_Complete_MR_Informations. button2_Click is the
 * calculation and validation step. It applies the addition and less amounts to the item columns,
 * renumbers the valid rows, and sums taxable and tax values into the total labels. It then derives
 * the grand total with a coin adjustment, spreads TCS, freight and labour per item, checks the
 * header fields, and calls DATA_UPDATE. Both methods read the same grid columns by fixed index,
 * and the save path reads the label totals that the calculation writes, so the calculation has to
 * run first.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using PRINOLIO.BusinessLayer;
using PRINOLIO.DataLayer;
using SSTools;

namespace PRINOLIO
{
    public partial class MR_AddMod : Form
    {
        /// <summary>
        /// Everything the save needs travels on one DataObject. The header fields are set once, and
        /// the generated statements pile up in StringQueries1. The result is shown only through
        /// message boxes, and nothing is sent when no grid row qualifies.
        /// </summary>
        private void DATA_SAVE()
        {
            // Every exit path below sets the cursor back to Default before it shows a message box,
            // so the wait cursor never outlives the call.
            this.Cursor = Cursors.WaitCursor;
            // The item fields on this object are overwritten for each qualifying row. Only the
            // query strings added to StringQueries1 keep per-row data, so a row's INSERT has to be
            // built before the loop moves to the next row.
            BusinessLayer.DataObject VarDO = new BusinessLayer.DataObject();

            try
            {
                // The type "1" matches the literal '1' written into mri_type in the item insert
                // below.
                VarDO.DO_MR_MRType = "1";
                VarDO.DO_MR_MRNo = ntBox1.Text;
                // Date pickers are stored as their displayed text. Conversion to the database
                // format happens later through TELNOLOR_Setting.MMddyyyy, when the insert text is
                // built.
                VarDO.DO_MR_MRDt = dtPicker1.Text;
                VarDO.DO_MR_PCode = label3.Text;
                VarDO.DO_MR_NCode = label18.Text;
                VarDO.DO_MR_PurBNo = ctBox10.Text;
                VarDO.DO_MR_PurBDt = dtPicker2.Text;
                VarDO.DO_MR_ewb_No = ctBox1.Text;
                VarDO.DO_MR_ewb_Dt = dtPicker3.Text;
                VarDO.DO_MR_einv_No = ctBox4.Text;
                VarDO.DO_MR_einv_Dt = dtPicker4.Text;
                VarDO.DO_MR_Carrier = ctBox5.Text;
                VarDO.DO_MR_BiltyNo = ctBox6.Text;
                VarDO.DO_MR_BiltyDt = dtPicker5.Text;
                VarDO.DO_MR_Vehicle = ctBox7.Text;
                // These totals come from labels that button2_Click fills. They reflect the last
                // recalculation, not a fresh sum of the grid.
                VarDO.DO_MR_Taxable = label25.Text;
                VarDO.DO_MR_iGST = label31.Text;
                VarDO.DO_MR_cGST = label27.Text;
                VarDO.DO_MR_sGST = label29.Text;
                VarDO.DO_MR_CESS1 = label33.Text;
                VarDO.DO_MR_CESS2 = label35.Text;
                VarDO.DO_MR_TCSc_Rate = ntBox9.Text;
                VarDO.DO_MR_TCSc_Value = ntBox10.Text;
                VarDO.DO_MR_TCSh_Rate = ntBox11.Text;
                VarDO.DO_MR_TCSh_Value = ntBox12.Text;
                VarDO.DO_MR_AddValue = ntBox7.Text;
                VarDO.DO_MR_AddDisc = ctBox2.Text;
                VarDO.DO_MR_LesValue = ntBox8.Text;
                VarDO.DO_MR_LesDisc = ctBox3.Text;
                VarDO.DO_MR_Freight = ntBox5.Text;
                VarDO.DO_MR_Labour = ntBox6.Text;
                VarDO.DO_MR_CoinAdj = label19.Text;
                VarDO.DO_MR_GrandTotal = label17.Text;
                VarDO.DO_MR_Remarks = ctBox11.Text;

                // Vc_Cnt counts only the rows that produced an INSERT. It decides whether anything
                // is sent, and it is the number shown to the user.
                Int32 Vc_Cnt = 0;
                string retResults = "";

                foreach (DataGridViewRow dgRow in dgView1.Rows)
                {
                    // This per-row try means a row with a null cell or a non-numeric code throws
                    // during conversion and is skipped without stopping the loop. The empty
                    // new-row placeholder of a DataGridView has null cell values, so it is dropped
                    // this way.
                    try
                    {
                        // A row qualifies only if cells 5, 6 and 7 parse as positive integers and
                        // quantity (16) and total (41) parse as positive doubles. For example,
                        // quantity "0" fails the test, and an item code of "12.5" makes
                        // Convert.ToInt32 throw, so the whole row is skipped.
                        if (Convert.ToInt32(dgRow.Cells[5].Value.ToString()) > 0
                            && Convert.ToInt32(dgRow.Cells[6].Value.ToString()) > 0
                            && Convert.ToInt32(dgRow.Cells[7].Value.ToString()) > 0
                            && Convert.ToDouble(dgRow.Cells[16].Value.ToString()) > 0
                            && Convert.ToDouble(dgRow.Cells[41].Value.ToString()) > 0)
                        {
                            // The header values are repeated on every item, so each INSERT carries
                            // its receipt number, dates, party and nature by itself.
                            VarDO.DO_MRi_MRNo = ntBox1.Text;
                            VarDO.DO_MRi_MRDt = dtPicker1.Text;
                            VarDO.DO_MRi_PCode = label3.Text;
                            VarDO.DO_MRi_NCode = label18.Text;
                            VarDO.DO_MRi_PurBNo = ctBox10.Text;
                            VarDO.DO_MRi_PurBDt = dtPicker2.Text;
                            // These cells are read with no fallback. A null here throws into the
                            // row's catch, and the whole row is dropped rather than saved with
                            // blanks.
                            VarDO.DO_MRi_SRNo = dgRow.Cells[0].Value.ToString();
                            VarDO.DO_MRi_ICode = dgRow.Cells[5].Value.ToString();
                            VarDO.DO_MRi_IName = dgRow.Cells[4].Value.ToString();
                            VarDO.DO_MRi_PO_ID = dgRow.Cells[6].Value.ToString();
                            VarDO.DO_MRi_POi_ID = dgRow.Cells[7].Value.ToString();
                            VarDO.DO_MRi_QDigit = dgRow.Cells[8].Value.ToString();
                            VarDO.DO_MRi_Qty = dgRow.Cells[16].Value.ToString();
                            VarDO.DO_MRi_UCode = dgRow.Cells[18].Value.ToString();
                            // Each numeric cell is parsed and written back out with
                            // double.ToString, so "12.50" becomes "12.5". An empty or non-numeric
                            // cell becomes "0" instead of dropping the row.
                            try { VarDO.DO_MRi_LRate = Convert.ToDouble(dgRow.Cells[19].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_LRate = "0"; }
                            try { VarDO.DO_MRi_RAdd1 = Convert.ToDouble(dgRow.Cells[20].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_RAdd1 = "0"; }
                            try { VarDO.DO_MRi_RAdd2 = Convert.ToDouble(dgRow.Cells[21].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_RAdd2 = "0"; }
                            try { VarDO.DO_MRi_RLes1 = Convert.ToDouble(dgRow.Cells[22].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_RLes1 = "0"; }
                            try { VarDO.DO_MRi_RLes2 = Convert.ToDouble(dgRow.Cells[23].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_RLes2 = "0"; }
                            try { VarDO.DO_MRi_FRate = Convert.ToDouble(dgRow.Cells[24].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_FRate = "0"; }
                            try { VarDO.DO_MRi_BasicValue = Convert.ToDouble(dgRow.Cells[25].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_BasicValue = "0"; }
                            try { VarDO.DO_MRi_Addition = Convert.ToDouble(dgRow.Cells[26].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_Addition = "0"; }
                            try { VarDO.DO_MRi_Discount = Convert.ToDouble(dgRow.Cells[27].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_Discount = "0"; }
                            try { VarDO.DO_MRi_Taxable = Convert.ToDouble(dgRow.Cells[28].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_Taxable = "0"; }
                            try { VarDO.DO_MRi_RoGST = Convert.ToDouble(dgRow.Cells[29].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_RoGST = "0"; }
                            try { VarDO.DO_MRi_iGST_Rate = Convert.ToDouble(dgRow.Cells[30].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_iGST_Rate = "0"; }
                            try { VarDO.DO_MRi_iGST_Value = Convert.ToDouble(dgRow.Cells[31].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_iGST_Value = "0"; }
                            try { VarDO.DO_MRi_cGST_Rate = Convert.ToDouble(dgRow.Cells[32].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_cGST_Rate = "0"; }
                            try { VarDO.DO_MRi_cGST_Value = Convert.ToDouble(dgRow.Cells[33].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_cGST_Value = "0"; }
                            try { VarDO.DO_MRi_sGST_Rate = Convert.ToDouble(dgRow.Cells[34].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_sGST_Rate = "0"; }
                            try { VarDO.DO_MRi_sGST_Value = Convert.ToDouble(dgRow.Cells[35].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_sGST_Value = "0"; }
                            try { VarDO.DO_MRi_CESS1_Rate = Convert.ToDouble(dgRow.Cells[36].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_CESS1_Rate = "0"; }
                            try { VarDO.DO_MRi_CESS1_Value = Convert.ToDouble(dgRow.Cells[37].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_CESS1_Value = "0"; }
                            try { VarDO.DO_MRi_CESS2_Rate = Convert.ToDouble(dgRow.Cells[38].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_CESS2_Rate = "0"; }
                            try { VarDO.DO_MRi_CESS2_Value = Convert.ToDouble(dgRow.Cells[39].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_CESS2_Value = "0"; }
                            try { VarDO.DO_MRi_GrandTotal = Convert.ToDouble(dgRow.Cells[41].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_GrandTotal = "0"; }
                            // Remarks are free text. A null cell becomes an empty string, not "0".
                            try { VarDO.DO_MRi_Remarks = dgRow.Cells[42].Value.ToString(); }
                            catch { VarDO.DO_MRi_Remarks = ""; }
                            try { VarDO.DO_MRi_TCSc_PUnit = Convert.ToDouble(dgRow.Cells[46].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_TCSc_PUnit = "0"; }
                            try { VarDO.DO_MRi_TCSc_Value = Convert.ToDouble(dgRow.Cells[47].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_TCSc_Value = "0"; }
                            try { VarDO.DO_MRi_TCSh_PUnit = Convert.ToDouble(dgRow.Cells[48].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_TCSh_PUnit = "0"; }
                            try { VarDO.DO_MRi_TCSh_Value = Convert.ToDouble(dgRow.Cells[49].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_TCSh_Value = "0"; }
                            try { VarDO.DO_MRi_Fre_PUnit = Convert.ToDouble(dgRow.Cells[50].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_Fre_PUnit = "0"; }
                            try { VarDO.DO_MRi_Fre_Value = Convert.ToDouble(dgRow.Cells[51].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_Fre_Value = "0"; }
                            try { VarDO.DO_MRi_Lab_PUnit = Convert.ToDouble(dgRow.Cells[52].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_Lab_PUnit = "0"; }
                            try { VarDO.DO_MRi_Lab_Value = Convert.ToDouble(dgRow.Cells[53].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_Lab_Value = "0"; }
                            try { VarDO.DO_MRi_ADD_PUnit = Convert.ToDouble(dgRow.Cells[54].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_ADD_PUnit = "0"; }
                            try { VarDO.DO_MRi_ADD_Value = Convert.ToDouble(dgRow.Cells[55].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_ADD_Value = "0"; }
                            try { VarDO.DO_MRi_LESS_PUnit = Convert.ToDouble(dgRow.Cells[56].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_LESS_PUnit = "0"; }
                            try { VarDO.DO_MRi_LESS_Value = Convert.ToDouble(dgRow.Cells[57].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_LESS_Value = "0"; }
                            // Column 58 is the net rate that button2_Click computes as taxable
                            // divided by quantity.
                            try { VarDO.DO_MRi_Net_Rate = Convert.ToDouble(dgRow.Cells[58].Value.ToString()).ToString(); }
                            catch { VarDO.DO_MRi_Net_Rate = "0"; }

                            // Text fields have their apostrophes doubled before they are embedded.
                            // Numeric fields go in exactly as produced by the parses above, and
                            // both dates go through MMddyyyy. The new and modified timestamps both
                            // take the current time. The value order follows the column list,
                            // where mri_poi_id comes before mri_po_id, so cell 7 is written before
                            // cell 6.
                            VarDO.StringQueries1.Add("INSERT INTO mr_item ( mri_type, mri_mr_no, mri_mr_dt, mri_pcode, mri_ncode, mri_bill_no,  mri_bill_dt, mri_sr, mri_icode, mri_iname, mri_poi_id, mri_po_id, mri_digit, mri_qty, mri_ucode,  mri_lrate, mri_add1, mri_add2, mri_less1, mri_less2, mri_rate, mri_basic, mri_addi, mri_disc, mri_netrate,  mri_taxa, mri_rog, mri_igr, mri_igv, mri_cgr, mri_cgv, mri_sgr, mri_sgv, mri_ces1r, mri_ces1v,  mri_ces2r, mri_ces2v, mri_total, mri_remarks, mri_tcsc_punit, mri_tcsc_value, mri_tcsh_punit,  mri_tcsh_value, mri_fre_punit, mri_fre_value, mri_lab_punit, mri_lab_value, mri_add_punit,  mri_add_value, mri_less_punit, mri_less_value, mri_new_dt, mri_mod_dt, mri_uid, mri_mr_id)  VALUES ('1', '"
                                + VarDO.DO_MRi_MRNo.Replace("'", "''") + "', '" + TELNOLOR_Setting.MMddyyyy(VarDO.DO_MRi_MRDt) + "', '"
                                + VarDO.DO_MRi_PCode.Replace("'", "''") + "', '" + VarDO.DO_MRi_NCode.Replace("'", "''") + "', '" + VarDO.DO_MRi_PurBNo.Replace("'", "''") + "', '"
                                + TELNOLOR_Setting.MMddyyyy(VarDO.DO_MRi_PurBDt) + "', '" + VarDO.DO_MRi_SRNo.Replace("'", "''") + "', '"
                                + VarDO.DO_MRi_ICode.Replace("'", "''") + "', '" + VarDO.DO_MRi_IName.Replace("'", "''") + "', '" + VarDO.DO_MRi_POi_ID.Replace("'", "''") + "', '"
                                + VarDO.DO_MRi_PO_ID.Replace("'", "''") + "', '" + VarDO.DO_MRi_QDigit.Replace("'", "''") + "', '" + VarDO.DO_MRi_Qty.Replace("'", "''") + "', '"
                                + VarDO.DO_MRi_UCode.Replace("'", "''") + "', '" + VarDO.DO_MRi_LRate + "', '" + VarDO.DO_MRi_RAdd1 + "', '"
                                + VarDO.DO_MRi_RAdd2 + "', '" + VarDO.DO_MRi_RLes1 + "', '" + VarDO.DO_MRi_RLes2 + "', '"
                                + VarDO.DO_MRi_FRate + "', '" + VarDO.DO_MRi_BasicValue + "', '" + VarDO.DO_MRi_Addition + "', '"
                                + VarDO.DO_MRi_Discount + "', '" + VarDO.DO_MRi_Net_Rate + "', '" + VarDO.DO_MRi_Taxable + "', '"
                                + VarDO.DO_MRi_RoGST + "', '" + VarDO.DO_MRi_iGST_Rate + "', '" + VarDO.DO_MRi_iGST_Value + "', '"
                                + VarDO.DO_MRi_cGST_Rate + "', '" + VarDO.DO_MRi_cGST_Value + "', '" + VarDO.DO_MRi_sGST_Rate + "', '"
                                + VarDO.DO_MRi_sGST_Value + "', '" + VarDO.DO_MRi_CESS1_Rate + "', '" + VarDO.DO_MRi_CESS1_Value + "', '"
                                + VarDO.DO_MRi_CESS2_Rate + "', '" + VarDO.DO_MRi_CESS2_Value + "', '" + VarDO.DO_MRi_GrandTotal + "', '"
                                + VarDO.DO_MRi_Remarks.Replace("'", "''") + "', '" + VarDO.DO_MRi_TCSc_PUnit + "', '" + VarDO.DO_MRi_TCSc_Value + "', '"
                                + VarDO.DO_MRi_TCSh_PUnit + "', '" + VarDO.DO_MRi_TCSh_Value + "', '" + VarDO.DO_MRi_Fre_PUnit + "', '"
                                + VarDO.DO_MRi_Fre_Value + "', '" + VarDO.DO_MRi_Lab_PUnit + "', '" + VarDO.DO_MRi_Lab_Value + "', '"
                                + VarDO.DO_MRi_ADD_PUnit + "', '" + VarDO.DO_MRi_ADD_Value + "', '" + VarDO.DO_MRi_LESS_PUnit + "', '"
                                + VarDO.DO_MRi_LESS_Value + "', '" + TELNOLOR_Setting.GetCD_MMddyyyyTime() + "', '" + TELNOLOR_Setting.GetCD_MMddyyyyTime() + "', '"
                                + TELNOLOR_MDIParent.SMS_User_Code + "', '");
                            // The count rises only after the statement is queued. A row that
                            // throws part-way through therefore adds nothing.
                            Vc_Cnt += 1;
                        }
                    }
                    catch { }
                }

                // With no qualifying rows, the provider is never called and the user is sent back
                // to the grid.
                if (Vc_Cnt > 0)
                {
                    // A null or empty return means success. Any other text is the error message,
                    // which is shown to the user as is.
                    retResults = DataProvider_Insert.Save_Complete_MR_Informations(VarDO);
                    this.Cursor = Cursors.Default;
                    if (String.IsNullOrEmpty(retResults) == true)
                    {
                        // The print prompt appears only when SMS_MR_PRN is set. Button2 (No) is
                        // the default, so pressing Enter does not print.
                        if (TELNOLOR_MDIParent.SMS_MR_PRN == true)
                        {
                            DialogResult loRes;
                            loRes = MessageBox.Show("Your " + Vc_Cnt.ToString() + " records have been successfully SAVED...! \n" +
                                "Do you want to Print this GRN / MRN .... ?",
                                TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (loRes == DialogResult.Yes)
                            {
                                Print_MRN_Receipt();
                            }
                        }

                        // Yes resets the form through Load_Setting for another entry and puts
                        // focus on the receipt number. No closes the form.
                        DialogResult loRes2;
                        loRes2 = MessageBox.Show("Your " + Vc_Cnt.ToString() + " records have been successfully SAVED...! \n" +
                            "Do you want to add more new records ? \n\n" +
                            "आपके " + Vc_Cnt.ToString() + " रिकॉर्ड सफलतापूर्वक सहेज लिए गए हैं...! \n" +
                            "क्या आप और नए रिकॉर्ड जोड़ना चाहते हैं ?",
                            TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (loRes2 == DialogResult.Yes)
                        {
                            Load_Setting();
                            ntBox1.Focus();
                        }
                        else
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        // The provider's error text is appended so the user sees why the save
                        // failed.
                        MessageBox.Show("SORRY, Record not save, Please check & try again. \n\n Error as under : \n" + retResults,
                        TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    // This point is reached when every row failed the qualification test or threw
                    // during conversion.
                    MessageBox.Show("SORRY, Item records not match, Please check & try again.",
                    TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgView1.Focus();
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised outside the per-row handler end up here, for example in the
                // provider call or in reading header controls.
                this.Cursor = Cursors.Default;
                MessageBox.Show("Catch Error" + ex.Message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recalculates all totals from the grid, then validates the header in a fixed order and
        /// calls DATA_UPDATE only if every check passes. The calculation runs on each click, so the
        /// saved labels and per-unit columns always match the current grid.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Before summing, the addition amount in ntBox7 is applied against columns 26 and 25.
            // The ntBox7 and ntBox8 conversions sit outside any try. Their Leave handlers normally
            // reset non-numeric text to "0.00" first.
            this.Cursor = Cursors.WaitCursor;
            // CALCULATIONS.. Start
            SET_BasicValue_TO_TaxableValue_WITH_ItemWise(Convert.ToDouble(ntBox7.Text), 26, 25);
            // Same step for the less amount in ntBox8, using column 27 against column 25.
            SET_BasicValue_TO_TaxableValue_WITH_ItemWise(Convert.ToDouble(ntBox8.Text), 27, 25);
            // This starts at 1 because it is the next serial number written into cell 0, not a
            // count.
            Int32 Vc_Cnt = 1;
            double Vr_Tot_Qty = 0;
            double Vr_Tot_Taxable = 0;
            double Vr_Tot_iGSTv = 0;
            double Vr_Tot_cGSTv = 0;
            double Vr_Tot_sGSTv = 0;
            double Vr_Tot_CESS1v = 0;
            double Vr_Tot_CESS2v = 0;
            double Vr_Tot_Netvalue = 0;
            double tmpQuantity = 0;
            double tmpNetValue = 0;

            foreach (DataGridViewRow dgRow in dgView1.Rows)
            {
                // Both values are reset on every row, so a failed parse leaves 0 and excludes the
                // row from the totals.
                tmpQuantity = 0;
                tmpNetValue = 0;
                try { tmpQuantity = Convert.ToDouble(dgRow.Cells[16].Value.ToString()); } catch { }
                try { tmpNetValue = Convert.ToDouble(dgRow.Cells[41].Value.ToString()); } catch { }

                try
                {
                    // Only item code, quantity and total are tested here. The save paths also
                    // require positive values in cells 6 and 7, so the row count here can differ
                    // from the number of rows saved.
                    if (Convert.ToInt32(dgRow.Cells[5].Value.ToString()) > 0
                        && tmpQuantity > 0
                        && tmpNetValue > 0)
                    {
                        // Qualifying rows are renumbered 1, 2, 3… in grid order. Skipped rows keep
                        // whatever serial they had.
                        dgRow.Cells[0].Value = Vc_Cnt++.ToString();
                        try { Vr_Tot_Qty = Vr_Tot_Qty + Convert.ToDouble(dgRow.Cells[16].Value.ToString()); } catch { }
                        try { Vr_Tot_Taxable = Vr_Tot_Taxable + Convert.ToDouble(dgRow.Cells[28].Value.ToString()); } catch { }
                        try { Vr_Tot_iGSTv = Vr_Tot_iGSTv + Convert.ToDouble(dgRow.Cells[31].Value.ToString()); } catch { }
                        try { Vr_Tot_cGSTv = Vr_Tot_cGSTv + Convert.ToDouble(dgRow.Cells[33].Value.ToString()); } catch { }
                        try { Vr_Tot_sGSTv = Vr_Tot_sGSTv + Convert.ToDouble(dgRow.Cells[35].Value.ToString()); } catch { }
                        try { Vr_Tot_CESS1v = Vr_Tot_CESS1v + Convert.ToDouble(dgRow.Cells[37].Value.ToString()); } catch { }
                        try { Vr_Tot_CESS2v = Vr_Tot_CESS2v + Convert.ToDouble(dgRow.Cells[39].Value.ToString()); } catch { }
                        try { Vr_Tot_Netvalue = Vr_Tot_Netvalue + Convert.ToDouble(dgRow.Cells[41].Value.ToString()); } catch { }
                        // Net rate is taxable value divided by quantity, rounded to four places
                        // away from zero. For example, 1000 / 3 gives 333.3333. Quantity cannot be
                        // zero here because the row test above requires it to be positive.
                        try { dgRow.Cells[58].Value = Math.Round(Convert.ToDouble(dgRow.Cells[28].Value.ToString()) / Convert.ToDouble(dgRow.Cells[16].Value.ToString()), 4, MidpointRounding.AwayFromZero).ToString(); }
                        catch { dgRow.Cells[58].Value = "0"; }
                    }
                }
                catch { }
            }

            double Vr_Tot_Invoice = 0.00, Vr_Tot_GrandTotal = 0.00, Vr_Tot_CoinAdj = 0.00;
            // The invoice value is taxable plus all tax components. The two TCS values are added
            // separately below.
            Vr_Tot_Invoice = Vr_Tot_Taxable + Vr_Tot_cGSTv + Vr_Tot_sGSTv + Vr_Tot_iGSTv + Vr_Tot_CESS1v + Vr_Tot_CESS2v;

            // Totals are formatted with the shared SMS_StringRoundof_2Digit format. DATA_SAVE and
            // DATA_UPDATE later store this formatted label text.
            label25.Text = Vr_Tot_Taxable.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label31.Text = Vr_Tot_iGSTv.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label27.Text = Vr_Tot_cGSTv.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label29.Text = Vr_Tot_sGSTv.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label33.Text = Vr_Tot_CESS1v.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label35.Text = Vr_Tot_CESS2v.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

            // Worked example: invoice 1050.40 plus TCS 1.05 and 0 gives 1051.45. Rounding to a
            // whole number gives 1051, so the coin adjustment is -0.45 (rounded to
            // SMS_RoudofInvoiceValue2Digit places) and the grand total becomes 1051.00.
            Vr_Tot_GrandTotal = Vr_Tot_Invoice + Convert.ToDouble(ntBox10.Text) + Convert.ToDouble(ntBox12.Text);
            Vr_Tot_CoinAdj = Math.Round((Math.Round(Vr_Tot_GrandTotal, 0, MidpointRounding.AwayFromZero) - Vr_Tot_GrandTotal), TELNOLOR_MDIParent.SMS_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero);
            Vr_Tot_GrandTotal = Vr_Tot_GrandTotal + Vr_Tot_CoinAdj;
            label19.Text = Vr_Tot_CoinAdj.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label17.Text = Vr_Tot_GrandTotal.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            // The two TCS amounts are spread over the items after the totals are fixed. Column 41
            // is passed as the basis, and the results go to column pairs 46/47 and 48/49.
            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox10.Text), 46, 47, 41);
            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox12.Text), 48, 49, 41);

            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox5.Text), 50, 51, 41); // Fre/Oct Amounts
            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox6.Text), 52, 53, 41); // Labour Amounts
            // CALCULATIONS.. Finish
            try
            {
                // Checks run in order and stop at the first failure, which shows a message and
                // moves focus to the field at fault. Only when all checks pass does the handler
                // call DATA_UPDATE.
                if (ctBox10.Text.Length == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Purchase bill number not found, So please check & try again.",
                    TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctBox10.Focus();
                }
                else if (Convert.ToDouble(ntBox4.Text) != Convert.ToDouble(label17.Text))
                {
                    // The bill amount is compared for exact equality with the value parsed back
                    // from label17's formatted text. The user must therefore enter the grand total
                    // as displayed, after coin adjustment.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Grand total & Purchase bill amount not match, So please check & try again.",
                    TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ntBox4.Focus();
                }
                else if (Vr_Tot_Qty == 0)
                {
                    // A total quantity of zero means no row passed the test in the loop above.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Items name, Quantity etc. not found, So please check & try again.",
                    TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgView1.Focus();
                }
                else if (Vr_Tot_Netvalue == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Grand total not found, So please check & try again.",
                    TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgView1.Focus();
                }
                else if (Convert.ToInt32(label3.Text) == 0)
                {
                    // label3 holds the party code. Blank or non-integer text makes Convert.ToInt32
                    // throw, which the catch at the end reports.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Please check party name & try again.",
                    TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbBox1.Focus();
                }
                else if (Convert.ToInt32(ntBox1.Text) == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Please check GRN / MR Number & try again.",
                    TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ntBox1.Focus();
                }
                else if (Convert.ToInt32(label18.Text) == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Please check Nature & try again.",
                    TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbBox2.Focus();
                }
                else
                {
                    // This is the only path from this handler that writes to the database.
                    DATA_UPDATE();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Conversion failures in the checks above, such as non-numeric bill amount or
                // codes, are reported here instead of being treated as a failed check.
                MessageBox.Show("Catch error....\n\n" + ex.Message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
