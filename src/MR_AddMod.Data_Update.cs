/*
 * Edits an existing receipt. DATA_UPDATE queues an UPDATE of the mr_info header identified by
 * label2, then a DELETE of all its mr_item rows, then one INSERT per qualifying grid row built by
 * BuildItemInsert. The whole list goes to Complete_Entry_Execute_With_ShowError. The delete is
 * queued before the inserts so the grid replaces the stored items instead of adding to them.
 * SqlText, CellNumber and CellText are the conversion helpers those statements rely on. The Leave
 * handlers keep the amount boxes numeric so the calculation in button2_Click can parse them, and
 * ntBox7 and ntBox8 also reapply their amounts to the grid.
 */
namespace PRINOLIO
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class MR_AddMod : Form
    {
        /// <summary>
        /// Prepares a value for embedding between single quotes in SQL text. A null becomes an
        /// empty string, and each apostrophe is doubled, so 5' pipe becomes 5'' pipe.
        /// </summary>
        private static string SqlText(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Parses a grid cell as double and writes it back out, so "12.50" becomes "12.5". A null
        /// cell, empty text or non-numeric text becomes "0" instead of throwing, which lets a row
        /// save with missing optional amounts.
        /// </summary>
        private static string CellNumber(DataGridViewRow row, int index)
        {
            try
            {
                return Convert.ToDouble(row.Cells[index].Value.ToString()).ToString();
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Returns a cell's text, or an empty string when the cell value is null.
        /// </summary>
        private static string CellText(DataGridViewRow row, int index)
        {
            try
            {
                return row.Cells[index].Value.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Builds one mr_item INSERT from the item fields currently on the DataObject. The 54
        /// values follow the column list after mri_type, with DO_MRi_ID landing in mri_mr_id to
        /// link the row to its header. Every value goes through SqlText and is quoted, numbers
        /// included.
        /// </summary>
        private static string BuildItemInsert(BusinessLayer.DataObject item)
        {
            object[] values = new object[]
            {
                item.DO_MRi_ID, item.DO_MRi_MRNo, TELNOLOR_Setting.MMddyyyy(item.DO_MRi_MRDt),
                item.DO_MRi_PCode, item.DO_MRi_NCode, item.DO_MRi_PurBNo,
                TELNOLOR_Setting.MMddyyyy(item.DO_MRi_PurBDt), item.DO_MRi_SRNo, item.DO_MRi_ICode,
                item.DO_MRi_IName, item.DO_MRi_POi_ID, item.DO_MRi_PO_ID, item.DO_MRi_QDigit, item.DO_MRi_Qty,
                item.DO_MRi_UCode, item.DO_MRi_LRate, item.DO_MRi_RAdd1, item.DO_MRi_RAdd2, item.DO_MRi_RLes1,
                item.DO_MRi_RLes2, item.DO_MRi_FRate, item.DO_MRi_BasicValue, item.DO_MRi_Addition,
                item.DO_MRi_Discount, item.DO_MRi_Net_Rate, item.DO_MRi_Taxable, item.DO_MRi_RoGST,
                item.DO_MRi_iGST_Rate, item.DO_MRi_iGST_Value, item.DO_MRi_cGST_Rate, item.DO_MRi_cGST_Value,
                item.DO_MRi_sGST_Rate, item.DO_MRi_sGST_Value, item.DO_MRi_CESS1_Rate, item.DO_MRi_CESS1_Value,
                item.DO_MRi_CESS2_Rate, item.DO_MRi_CESS2_Value, item.DO_MRi_GrandTotal, item.DO_MRi_Remarks,
                item.DO_MRi_TCSc_PUnit, item.DO_MRi_TCSc_Value, item.DO_MRi_TCSh_PUnit, item.DO_MRi_TCSh_Value,
                item.DO_MRi_Fre_PUnit, item.DO_MRi_Fre_Value, item.DO_MRi_Lab_PUnit, item.DO_MRi_Lab_Value,
                item.DO_MRi_ADD_PUnit, item.DO_MRi_ADD_Value, item.DO_MRi_LESS_PUnit, item.DO_MRi_LESS_Value,
                TELNOLOR_Setting.GetCD_MMddyyyyTime(), TELNOLOR_Setting.GetCD_MMddyyyyTime(), TELNOLOR_MDIParent.SMS_User_Code
            };

            // SqlText turns null fields into empty strings here, so the join below never fails on
            // a missing value.
            List<string> quoted = new List<string>();
            foreach (object value in values)
            {
                quoted.Add(SqlText(value));
            }

            // The join puts "', '" between values, and the literal '1' for mri_type opens the
            // list. For example, values a and b give VALUES ('1', 'a', 'b'). The 55 listed columns
            // match the '1' plus the 54 array entries, so adding a column requires adding a value
            // at the same position.
            return "INSERT INTO mr_item ( mri_type, mri_mr_id, mri_mr_no, mri_mr_dt, mri_pcode, mri_ncode, mri_bill_no,  mri_bill_dt, mri_sr, mri_icode, mri_iname, mri_poi_id, mri_po_id, mri_digit, mri_qty, mri_ucode,  mri_lrate, mri_add1, mri_add2, mri_less1, mri_less2, mri_rate, mri_basic, mri_addi, mri_disc, mri_netrate,  mri_taxa, mri_rog, mri_igr, mri_igv, mri_cgr, mri_cgv, mri_sgr, mri_sgv, mri_ces1r, mri_ces1v,  mri_ces2r, mri_ces2v, mri_total, mri_remarks, mri_tcsc_punit, mri_tcsc_value, mri_tcsh_punit,  mri_tcsh_value, mri_fre_punit, mri_fre_value, mri_lab_punit, mri_lab_value, mri_add_punit,  mri_add_value, mri_less_punit, mri_less_value, mri_new_dt, mri_mod_dt, mri_uid )  VALUES ('1', '"
                + string.Join("', '", quoted.ToArray())
                + "') ";
        }

        /// <summary>
        /// Rebuilds an existing receipt from the form. The header is updated in place and all its
        /// items are deleted and re-inserted from the grid, all as one list of statements handed to
        /// the provider.
        /// </summary>
        private void DATA_UPDATE()
        {
            this.Cursor = Cursors.WaitCursor;
            BusinessLayer.DataObject dataObject = new BusinessLayer.DataObject();
            try
            {
                dataObject.DO_MR_MRType = "1";
                // label2 holds the header id. It is appended unquoted to both WHERE clauses and
                // copied to every item as mri_mr_id, so it must be the numeric id of a loaded
                // receipt.
                dataObject.DO_MR_ID = this.label2.Text;
                dataObject.DO_MR_MRNo = this.ntBox1.Text;
                dataObject.DO_MR_MRDt = this.dtPicker1.Text;
                dataObject.DO_MR_PCode = this.label3.Text;
                dataObject.DO_MR_NCode = this.label18.Text;
                dataObject.DO_MR_PurBNo = this.ctBox10.Text;
                dataObject.DO_MR_PurBDt = this.dtPicker2.Text;
                dataObject.DO_MR_ewb_No = this.ctBox1.Text;
                dataObject.DO_MR_ewb_Dt = this.dtPicker3.Text;
                dataObject.DO_MR_einv_No = this.ctBox4.Text;
                dataObject.DO_MR_einv_Dt = this.dtPicker4.Text;
                dataObject.DO_MR_Carrier = this.ctBox5.Text;
                dataObject.DO_MR_BiltyNo = this.ctBox6.Text;
                dataObject.DO_MR_BiltyDt = this.dtPicker5.Text;
                dataObject.DO_MR_Vehicle = this.ctBox7.Text;
                dataObject.DO_MR_Taxable = this.label25.Text;
                dataObject.DO_MR_iGST = this.label31.Text;
                dataObject.DO_MR_cGST = this.label27.Text;
                dataObject.DO_MR_sGST = this.label29.Text;
                dataObject.DO_MR_CESS1 = this.label33.Text;
                dataObject.DO_MR_CESS2 = this.label35.Text;
                dataObject.DO_MR_TCSc_Rate = this.ntBox9.Text;
                dataObject.DO_MR_TCSc_Value = this.ntBox10.Text;
                dataObject.DO_MR_TCSh_Rate = this.ntBox11.Text;
                dataObject.DO_MR_TCSh_Value = this.ntBox12.Text;
                dataObject.DO_MR_AddValue = this.ntBox7.Text;
                dataObject.DO_MR_AddDisc = this.ctBox2.Text;
                dataObject.DO_MR_LesValue = this.ntBox8.Text;
                dataObject.DO_MR_LesDisc = this.ctBox3.Text;
                dataObject.DO_MR_Freight = this.ntBox5.Text;
                dataObject.DO_MR_Labour = this.ntBox6.Text;
                dataObject.DO_MR_CoinAdj = this.label19.Text;
                dataObject.DO_MR_GrandTotal = this.label17.Text;
                dataObject.DO_MR_Remarks = this.ctBox11.Text;

                // Every field goes through SqlText, and the four dates are converted with MMddyyyy
                // first. mr_mod_dt takes the current time and mr_uid the current user. The id is
                // appended unquoted after mr_type = 1.
                dataObject.StringQueries1.Add("UPDATE mr_info SET    mr_no = '" + SqlText(dataObject.DO_MR_MRNo)
                    + "', mr_dt = '" + SqlText(TELNOLOR_Setting.MMddyyyy(dataObject.DO_MR_MRDt))
                    + "', mr_pno = '" + SqlText(dataObject.DO_MR_PurBNo)
                    + "', mr_pdt = '" + SqlText(TELNOLOR_Setting.MMddyyyy(dataObject.DO_MR_PurBDt))
                    + "', mr_ewb_no = '" + SqlText(dataObject.DO_MR_ewb_No)
                    + "', mr_ewb_dt = '" + SqlText(TELNOLOR_Setting.MMddyyyy(dataObject.DO_MR_ewb_Dt))
                    + "', mr_einv_no = '" + SqlText(dataObject.DO_MR_einv_No)
                    + "', mr_einv_dt = '" + SqlText(TELNOLOR_Setting.MMddyyyy(dataObject.DO_MR_einv_Dt))
                    + "', mr_pcode = '" + SqlText(dataObject.DO_MR_PCode)
                    + "', mr_nature = '" + SqlText(dataObject.DO_MR_NCode)
                    + "', mr_carrier = '" + SqlText(dataObject.DO_MR_Carrier)
                    + "', mr_bilty_no = '" + SqlText(dataObject.DO_MR_BiltyNo)
                    + "', mr_bilty_dt = '" + SqlText(TELNOLOR_Setting.MMddyyyy(dataObject.DO_MR_BiltyDt))
                    + "', mr_veh_no = '" + SqlText(dataObject.DO_MR_Vehicle)
                    + "', mr_taxa = '" + SqlText(dataObject.DO_MR_Taxable)
                    + "', mr_igst = '" + SqlText(dataObject.DO_MR_iGST)
                    + "', mr_cgst = '" + SqlText(dataObject.DO_MR_cGST)
                    + "', mr_sgst = '" + SqlText(dataObject.DO_MR_sGST)
                    + "', mr_ces1 = '" + SqlText(dataObject.DO_MR_CESS1)
                    + "', mr_ces2 = '" + SqlText(dataObject.DO_MR_CESS2)
                    + "', mr_tcs_cr = '" + SqlText(dataObject.DO_MR_TCSc_Rate)
                    + "', mr_tcs_cv = '" + SqlText(dataObject.DO_MR_TCSc_Value)
                    + "', mr_tcs_hr = '" + SqlText(dataObject.DO_MR_TCSh_Rate)
                    + "', mr_tcs_hv = '" + SqlText(dataObject.DO_MR_TCSh_Value)
                    + "', mr_add_amt = '" + SqlText(dataObject.DO_MR_AddValue)
                    + "', mr_add_nar = '" + SqlText(dataObject.DO_MR_AddDisc)
                    + "', mr_disc_amt = '" + SqlText(dataObject.DO_MR_LesValue)
                    + "', mr_disc_nar = '" + SqlText(dataObject.DO_MR_LesDisc)
                    + "', mr_coin_adj = '" + SqlText(dataObject.DO_MR_CoinAdj)
                    + "', mr_gtotal = '" + SqlText(dataObject.DO_MR_GrandTotal)
                    + "', mr_remarks = '" + SqlText(dataObject.DO_MR_Remarks)
                    + "', mr_freight = '" + SqlText(dataObject.DO_MR_Freight)
                    + "', mr_labour = '" + SqlText(dataObject.DO_MR_Labour)
                    + "', mr_mod_dt = '" + SqlText(TELNOLOR_Setting.GetCD_MMddyyyyTime())
                    + "', mr_uid = '" + SqlText(TELNOLOR_MDIParent.SMS_User_Code)
                    + "'  WHERE (mr_type = 1) AND mr_id = " + dataObject.DO_MR_ID);
                // The old item rows are removed before any new INSERT in the list. Without this,
                // each update would duplicate the items already stored under this id.
                dataObject.StringQueries1.Add("DELETE FROM mr_item WHERE (mri_type = 1) AND mri_mr_id = " + dataObject.DO_MR_ID);

                int savedCount = 0;
                // Rows qualify on the same five tests as in DATA_SAVE. Rows that fail or throw are
                // skipped silently by the catch below.
                foreach (DataGridViewRow row in this.dgView1.Rows)
                {
                    try
                    {
                        if (Convert.ToInt32(row.Cells[5].Value.ToString()) > 0
                            && Convert.ToInt32(row.Cells[6].Value.ToString()) > 0
                            && Convert.ToInt32(row.Cells[7].Value.ToString()) > 0
                            && Convert.ToDouble(row.Cells[16].Value.ToString()) > 0
                            && Convert.ToDouble(row.Cells[41].Value.ToString()) > 0)
                        {
                            // Every inserted row takes the same header id, which ties the rebuilt
                            // items to the header updated above.
                            dataObject.DO_MRi_ID = this.label2.Text;
                            dataObject.DO_MRi_MRNo = this.ntBox1.Text;
                            dataObject.DO_MRi_MRDt = this.dtPicker1.Text;
                            dataObject.DO_MRi_PCode = this.label3.Text;
                            dataObject.DO_MRi_NCode = this.label18.Text;
                            dataObject.DO_MRi_PurBNo = this.ctBox10.Text;
                            dataObject.DO_MRi_PurBDt = this.dtPicker2.Text;
                            // These fields have no fallback. A null cell throws into the catch and
                            // the row is left out entirely.
                            dataObject.DO_MRi_SRNo = row.Cells[0].Value.ToString();
                            dataObject.DO_MRi_ICode = row.Cells[5].Value.ToString();
                            dataObject.DO_MRi_IName = row.Cells[4].Value.ToString();
                            dataObject.DO_MRi_PO_ID = row.Cells[6].Value.ToString();
                            dataObject.DO_MRi_POi_ID = row.Cells[7].Value.ToString();
                            dataObject.DO_MRi_QDigit = row.Cells[8].Value.ToString();
                            dataObject.DO_MRi_Qty = row.Cells[16].Value.ToString();
                            dataObject.DO_MRi_UCode = row.Cells[18].Value.ToString();
                            // Optional amounts use CellNumber, so a blank cell is saved as "0".
                            dataObject.DO_MRi_LRate = CellNumber(row, 19);
                            dataObject.DO_MRi_RAdd1 = CellNumber(row, 20);
                            dataObject.DO_MRi_RAdd2 = CellNumber(row, 21);
                            dataObject.DO_MRi_RLes1 = CellNumber(row, 22);
                            dataObject.DO_MRi_RLes2 = CellNumber(row, 23);
                            dataObject.DO_MRi_FRate = CellNumber(row, 24);
                            dataObject.DO_MRi_BasicValue = CellNumber(row, 25);
                            dataObject.DO_MRi_Addition = CellNumber(row, 26);
                            dataObject.DO_MRi_Discount = CellNumber(row, 27);
                            dataObject.DO_MRi_Taxable = CellNumber(row, 28);
                            dataObject.DO_MRi_RoGST = CellNumber(row, 29);
                            dataObject.DO_MRi_iGST_Rate = CellNumber(row, 30);
                            dataObject.DO_MRi_iGST_Value = CellNumber(row, 31);
                            dataObject.DO_MRi_cGST_Rate = CellNumber(row, 32);
                            dataObject.DO_MRi_cGST_Value = CellNumber(row, 33);
                            dataObject.DO_MRi_sGST_Rate = CellNumber(row, 34);
                            dataObject.DO_MRi_sGST_Value = CellNumber(row, 35);
                            dataObject.DO_MRi_CESS1_Rate = CellNumber(row, 36);
                            dataObject.DO_MRi_CESS1_Value = CellNumber(row, 37);
                            dataObject.DO_MRi_CESS2_Rate = CellNumber(row, 38);
                            dataObject.DO_MRi_CESS2_Value = CellNumber(row, 39);
                            dataObject.DO_MRi_GrandTotal = CellNumber(row, 41);
                            dataObject.DO_MRi_Remarks = CellText(row, 42);
                            dataObject.DO_MRi_TCSc_PUnit = CellNumber(row, 46);
                            dataObject.DO_MRi_TCSc_Value = CellNumber(row, 47);
                            dataObject.DO_MRi_TCSh_PUnit = CellNumber(row, 48);
                            dataObject.DO_MRi_TCSh_Value = CellNumber(row, 49);
                            dataObject.DO_MRi_Fre_PUnit = CellNumber(row, 50);
                            dataObject.DO_MRi_Fre_Value = CellNumber(row, 51);
                            dataObject.DO_MRi_Lab_PUnit = CellNumber(row, 52);
                            dataObject.DO_MRi_Lab_Value = CellNumber(row, 53);
                            dataObject.DO_MRi_ADD_PUnit = CellNumber(row, 54);
                            dataObject.DO_MRi_ADD_Value = CellNumber(row, 55);
                            dataObject.DO_MRi_LESS_PUnit = CellNumber(row, 56);
                            dataObject.DO_MRi_LESS_Value = CellNumber(row, 57);
                            dataObject.DO_MRi_Net_Rate = CellNumber(row, 58);

                            // BuildItemInsert reads the fields just assigned. It has to be called
                            // here, before the next row overwrites them.
                            dataObject.StringQueries1.Add(BuildItemInsert(dataObject));
                            savedCount++;
                        }
                    }
                    catch
                    {
                    }
                }

                // If no row qualifies, the list is never executed. The queued header UPDATE and
                // item DELETE are discarded along with it, so stored items are left as they were.
                if (savedCount > 0)
                {
                    // An empty or null result means success. Any other text is the error shown to
                    // the user.
                    string error = DataLayer.DataProvider_Insert.Complete_Entry_Execute_With_ShowError(dataObject);
                    this.Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(error))
                    {
                        // When the form was opened directly (DirectOpen), it always closes after a
                        // successful update. Choosing to print only shows UnderProcess_Message.
                        if (this.DirectOpen)
                        {
                            if (TELNOLOR_MDIParent.SMS_MR_PRN)
                            {
                                if (MessageBox.Show("Your " + savedCount.ToString() + " records have been successfully UPDATE...! \nDo you want to Print this MRN / GRN ?", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    MessageBox.Show(TELNOLOR_MDIParent.UnderProcess_Message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("Your " + savedCount.ToString() + " records have been successfully UPDATE...!", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.Close();
                            }
                        }
                        else if (TELNOLOR_MDIParent.SMS_MR_PRN)
                        {
                            // Not opened directly with printing enabled: the print prompt comes
                            // first, then a separate prompt offers to reset the form for another
                            // entry.
                            if (MessageBox.Show("Your " + savedCount.ToString() + " records have been successfully UPDATE...! \nDo you want to Print this MRN / GRN ?", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                MessageBox.Show(TELNOLOR_MDIParent.UnderProcess_Message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            if (MessageBox.Show("Do you want to add more new records ? \n\nआपके " + savedCount.ToString() + "क्या आप और नए रिकॉर्ड जोड़ना चाहते हैं ?", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                this.Load_Setting();
                                this.ntBox1.Focus();
                            }
                            else
                            {
                                this.Close();
                            }
                        }
                        else
                        {
                            // Not opened directly and printing disabled: a single bilingual prompt
                            // both confirms the update and asks whether to start a new entry.
                            string message = "Your " + savedCount.ToString()
                                + " records have been successfully UPDATE...! \nDo you want to add more new records ? \n\nआपके " + savedCount.ToString()
                                + " रिकॉर्ड सफलतापूर्वक सहेज लिए गए हैं...! \nक्या आप और नए रिकॉर्ड जोड़ना चाहते हैं ?";
                            if (MessageBox.Show(message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                this.Load_Setting();
                                this.ntBox1.Focus();
                            }
                            else
                            {
                                this.Close();
                            }
                        }
                    }
                    else
                    {
                        // The cursor was already reset above, so the failure message shows with
                        // the normal cursor and the form stays open for correction.
                        MessageBox.Show("SORRY, Record not save, Please check & try again. \n\n Error as under : \n" + error, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    // Nothing was executed, so the header and its stored items stay unchanged.
                    MessageBox.Show("SORRY, Item records not match, Please check & try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.dgView1.Focus();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Exceptions outside the per-row handler, for example from the provider call, are
                // reported here.
                MessageBox.Show("Catch Error" + ex.Message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ntBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the receipt number box closes the form without saving.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void ntBox10_Leave(object sender, EventArgs e)
        {
            try
            {
                this.ntBox10.Text = Convert.ToDouble(this.ntBox10.Text).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                this.ntBox10.Text = "0.00";
            }
        }

        private void ntBox11_Leave(object sender, EventArgs e)
        {
            try
            {
                this.ntBox11.Text = Convert.ToDouble(this.ntBox11.Text).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                this.ntBox11.Text = "0.00";
            }
        }

        private void ntBox12_Leave(object sender, EventArgs e)
        {
            try
            {
                this.ntBox12.Text = Convert.ToDouble(this.ntBox12.Text).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                this.ntBox12.Text = "0.00";
            }
        }

        private void ntBox5_Leave(object sender, EventArgs e)
        {
            try
            {
                this.ntBox5.Text = Convert.ToDouble(this.ntBox5.Text).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                this.ntBox5.Text = "0.00";
            }
        }

        private void ntBox6_Leave(object sender, EventArgs e)
        {
            try
            {
                this.ntBox6.Text = Convert.ToDouble(this.ntBox6.Text).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                this.ntBox6.Text = "0.00";
            }
        }

        private void ntBox7_Leave(object sender, EventArgs e)
        {
            try
            {
                this.ntBox7.Text = Convert.ToDouble(this.ntBox7.Text).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                this.ntBox7.Text = "0.00";
            }
            // After normalizing, the addition amount is applied again against columns 26 and 25,
            // so the item values follow the new amount before the next recalculation.
            this.SET_BasicValue_TO_TaxableValue_WITH_ItemWise(Convert.ToDouble(this.ntBox7.Text), 26, 25);
        }

        private void ntBox8_Leave(object sender, EventArgs e)
        {
            try
            {
                this.ntBox8.Text = Convert.ToDouble(this.ntBox8.Text).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                this.ntBox8.Text = "0.00";
            }
            // Same for the less amount, which is reapplied against columns 27 and 25 whenever the
            // box loses focus.
            this.SET_BasicValue_TO_TaxableValue_WITH_ItemWise(Convert.ToDouble(this.ntBox8.Text), 27, 25);
        }

        private void ntBox9_Leave(object sender, EventArgs e)
        {
            try
            {
                // Unlike ntBox7 and ntBox8, this box is only reformatted. No grid values are
                // recalculated when it loses focus.
                this.ntBox9.Text = Convert.ToDouble(this.ntBox9.Text).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                this.ntBox9.Text = "0.00";
            }
        }
    }
}
