/*
 * Runs the item grid of the receipt form. Validating a name cell fills in its code. Validating a
 * quantity recomputes that row's taxable, GST and net amounts while keeping the running totals
 * shown in labels in step. Column 15 opens a second grid listing purchase order lines that still
 * have quantity outstanding, and a line is taken from it by double click or Enter. The handlers
 * work on dgView1.CurrentRow rather than on event row indexes. The totals stay right only because
 * every recalculation subtracts a row's old figures before writing new ones and then adds the new
 * figures back.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace PRINOLIO
{
    public partial class MR_AddMod : Form
    {
        /// <summary>
        /// Fires after a cell passes validation. Only the name columns (2 and 4) and the quantity
        /// column (16) do any work; every other case just breaks.
        /// </summary>
        private void dgView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // DO is only filled in the item name branch, when a missing HSN/SAC code is entered.
            PRINOLIO.BusinessLayer.DataObject DO = new PRINOLIO.BusinessLayer.DataObject();

            // This outer catch swallows everything, so a failure part way through a branch
            // silently skips that branch's remaining steps.
            try
            {
                // The switch reads the grid's current cell rather than e.ColumnIndex, so it relies
                // on the current cell still being the one just validated.
                switch (dgView1.CurrentCell.ColumnIndex)
                {
                    case 0:
                        //Bill No
                        break;
                    case 1:
                        //Bill Dt
                        break;
                    case 2:
                        //IHName
                        try
                        {
                            // A null name cell makes ToString throw, which lands in the catch
                            // below and blanks the row's head fields.
                            dgView1.CurrentRow.Cells[3].Value = DataLayer.DataProvider_Reporting.Get_IHCode_by_IHName(dgView1.CurrentRow.Cells[2].Value.ToString());
                            // Column 44 keeps its own copy of the chosen name beside the looked-up
                            // code.
                            dgView1.CurrentRow.Cells[44].Value = dgView1.CurrentRow.Cells[2].Value;
                        }
                        catch
                        {
                            // The chained assignment sets the name, the code and the copy in
                            // column 44 to "" together, so none of the three is left half filled.
                            dgView1.CurrentRow.Cells[2].Value = dgView1.CurrentRow.Cells[3].Value = dgView1.CurrentRow.Cells[44].Value = "";
                        }
                        break;
                    case 3:
                        //IHCode
                        break;
                    case 4:
                        //ItemName
                        try
                        {
                            // The item code is written first because the HSN/SAC lookup on the
                            // next line reads it from cell 5.
                            dgView1.CurrentRow.Cells[5].Value = DataLayer.DataProvider_Reporting.Get_ItemCode_From_ItemName(dgView1.CurrentRow.Cells[4].Value.ToString());

                            dgView1.CurrentRow.Cells[59].Value = DataLayer.DataProvider_Reporting.Get_HSN_SAC_Code_From_ItemCode(dgView1.CurrentRow.Cells[5].Value.ToString());

                            dgView1.CurrentRow.Cells[45].Value = dgView1.CurrentRow.Cells[4].Value;

                            // The user is asked only when an item code was found, no HSN/SAC code
                            // is stored for it, and GST calculation is switched on (a value above
                            // 0).
                            if (dgView1.CurrentRow.Cells[5].Value.ToString().Length > 0 &&
                                dgView1.CurrentRow.Cells[59].Value.ToString().Length == 0 &&
                                TELNOLOR_MDIParent.SMS_Company_GST_Calculation > 0)
                            {
                                /* Enter HSN/SAC Text and Update Permanent */

                                try
                                {
                                    string Ok_Text = "";
                                    // Only OK with non-empty text saves anything. After Cancel or
                                    // an empty entry, cell 59 stays empty and the prompt returns
                                    // the next time this name is validated.
                                    if (TELNOLOR_Setting.InputBoxSV("HSN/SAC Code ?", "For : " + dgView1.CurrentRow.Cells[4].Value.ToString(), ref Ok_Text) == DialogResult.OK)
                                    {
                                        if (Ok_Text.Length > 0)
                                        {
                                            DO.DO_ItemInfo_HSN_Code = Ok_Text;
                                            // Rows[CurrentRow.Index] is the same row as
                                            // CurrentRow, so the code saved is the one just looked
                                            // up.
                                            DO.DO_ItemInfo_Code = dgView1.Rows[dgView1.CurrentRow.Index].Cells[5].Value.ToString();

                                            // The code is stored against the item, so the lookup
                                            // into cell 59 finds it on later rows.
                                            DataLayer.DataProvider_Update.Update_HSN_SAC_Code_With_ItemCode_For_ItemProfile(DO);

                                            MessageBox.Show("HSN/SAC Code update successfully.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                            // The grid cell is set only after the update call
                                            // returns. If the update throws, cell 59 stays empty
                                            // and the catch below reports the message.
                                            dgView1.Rows[dgView1.CurrentRow.Index].Cells[59].Value = Ok_Text;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Catch Error. \n\n" + ex.Message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        catch
                        {
                            // If any lookup above throws, the name, code, name copy and HSN/SAC
                            // cells are all cleared, and the row is left with no item.
                            dgView1.CurrentRow.Cells[4].Value = dgView1.CurrentRow.Cells[5].Value = dgView1.CurrentRow.Cells[45].Value = dgView1.CurrentRow.Cells[59].Value = "";
                        }
                        break;
                    case 5:
                        //ItemCode
                        break;
                    case 6:
                        //SPCode
                        break;
                    case 7:
                        //Unit
                        break;
                    case 8:
                        //Packing
                        break;
                    case 9:
                        //Rate Per Unit
                        break;
                    case 10:
                        //SP TO
                        break;
                    case 11:
                        //SP FROM
                        break;
                    case 12:
                        //Full Marketing Rate
                        break;
                    case 13:
                        //PRate Per Unit
                        break;
                    case 14:
                        //PPRate
                        break;
                    case 15:
                        //Click Button
                        break;
                    case 16:
                        //Item Qty
                        try
                        {
                            // Quantity is reformatted with the digit count held in column 8. If
                            // conversion fails, quantity is set to "0"; the taxable, tax and net
                            // columns keep their old values until the code below has taken them
                            // out of the totals, and then follow from the zero quantity.
                            dgView1.CurrentRow.Cells[16].Value = TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(Convert.ToDouble(dgView1.CurrentRow.Cells[16].Value.ToString()), Convert.ToInt32(dgView1.CurrentRow.Cells[8].Value));
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[16].Value = "0";
                        }

                        try
                        {
                            label25.Text = (Convert.ToDouble(label25.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                            label17.Text = (Convert.ToDouble(label17.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                        }
                        catch
                        {
                        }

                        // The amount is quantity times rate (cell 24), rounded away from zero to
                        // the configured number of digits. For example, 2.5 × 40 gives 100.00 in
                        // both cells 25 and 28. This line sits outside any inner try, so a
                        // non-numeric rate ends the handler at the outer catch before the totals
                        // are added back.
                        dgView1.CurrentRow.Cells[25].Value = dgView1.CurrentRow.Cells[28].Value = (Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[16].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[24].Value), TELNOLOR_MDIParent.SMS_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

                        try
                        {
                            // The new taxable value goes back into the same two totals it was
                            // taken from.
                            label25.Text = (Convert.ToDouble(label25.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                            label17.Text = (Convert.ToDouble(label17.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                        }
                        catch
                        {
                        }

                        // Cells 26 and 27 are cleared together with the two text boxes below
                        // before the taxes are recomputed.
                        dgView1.CurrentRow.Cells[26].Value = "0.00";
                        dgView1.CurrentRow.Cells[27].Value = "0.00";

                        /* Set TexTBox Addtion Or less */
                        this.ntBox7.Text = this.ntBox8.Text = "0.00";
                        /* Set TexTBox Addtion Or less */

                        Calculate_BasicTaxable_Value();

                        // Sends an End keystroke to the focused control; on the grid this moves
                        // the current cell to the last column of the row.
                        SendKeys.Send("{END}");
                        break;
                    case 17:
                        //Remarks
                        break;
                    case 18:
                        //Hidden
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recomputes the current row's GST, cess and net amount from its taxable value in cell 28,
        /// keeping six labels in step. Label25 pairs with cell 28, label31 with 31, label27 with
        /// 33, label29 with 35, label33 with 37, label35 with 39, and label17 with their sum. It
        /// first takes the row's existing figures out of each total, rewrites the cells, then adds
        /// the new figures back, so calling it again for an unchanged row leaves every total the
        /// same.
        /// </summary>
        private void Calculate_BasicTaxable_Value()
        {
            /* reduce outstanding value */
            try
            {
                // Each of these blocks removes one row amount from its total. If that fails, the
                // cell is set to "0.00", so the unguarded additions at the end can parse it and
                // the row counts as zero.
                label25.Text = (Convert.ToDouble(label25.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                dgView1.CurrentRow.Cells[28].Value = "0.00";
            }
            try
            {
                label31.Text = (Convert.ToDouble(label31.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[31].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                dgView1.CurrentRow.Cells[31].Value = "0.00";
            }
            try
            {
                label27.Text = (Convert.ToDouble(label27.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[33].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                dgView1.CurrentRow.Cells[33].Value = "0.00";
            }
            try
            {
                label29.Text = (Convert.ToDouble(label29.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[35].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                dgView1.CurrentRow.Cells[35].Value = "0.00";
            }
            try
            {
                label33.Text = (Convert.ToDouble(label33.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[37].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                dgView1.CurrentRow.Cells[37].Value = "0.00";
            }
            try
            {
                label35.Text = (Convert.ToDouble(label35.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[39].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                dgView1.CurrentRow.Cells[39].Value = "0.00";
            }

            /* Net Amt. */
            try
            {
                // The net total loses the whole old row amount, taxable value plus every tax cell.
                label17.Text = (Convert.ToDouble(label17.Text) -
                    (Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value) +
                    Convert.ToDouble(dgView1.CurrentRow.Cells[31].Value) +
                    Convert.ToDouble(dgView1.CurrentRow.Cells[33].Value) +
                    Convert.ToDouble(dgView1.CurrentRow.Cells[35].Value) +
                    Convert.ToDouble(dgView1.CurrentRow.Cells[37].Value) +
                    Convert.ToDouble(dgView1.CurrentRow.Cells[39].Value))).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
            }
            /* reduce outstanding value */

            //GST
            try
            {
                // When the party's state code equals the company's, the row is intrastate and gets
                // the two split taxes; otherwise it gets the single tax in cell 31.
                if (PartyState_Code == TELNOLOR_MDIParent.SMS_Company_StateCode)
                {
                    //Intrastate
                    dgView1.CurrentRow.Cells[31].Value = "0";
                    // Both split taxes use the rate in cell 32. Taxable 100.00 at 9 gives 9.00 in
                    // each of cells 33 and 35, and cell 31 is cleared.
                    dgView1.CurrentRow.Cells[33].Value = dgView1.CurrentRow.Cells[35].Value = (Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[32].Value) / 100, TELNOLOR_MDIParent.SMS_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

                }
                else
                {
                    //Interstate
                    dgView1.CurrentRow.Cells[33].Value = dgView1.CurrentRow.Cells[35].Value = "0";
                    // Taxable 100.00 at a rate of 18 in cell 30 gives 18.00 in cell 31, and the
                    // two split cells are cleared.
                    dgView1.CurrentRow.Cells[31].Value = (Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[30].Value) / 100, TELNOLOR_MDIParent.SMS_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                }
            }
            catch
            {
                // A non-numeric taxable value or rate leaves all three tax cells at zero, not
                // partly filled.
                dgView1.CurrentRow.Cells[31].Value = dgView1.CurrentRow.Cells[33].Value = dgView1.CurrentRow.Cells[35].Value = "0";
            }

            //CESS
            dgView1.CurrentRow.Cells[36].Value = dgView1.CurrentRow.Cells[37].Value = dgView1.CurrentRow.Cells[38].Value = dgView1.CurrentRow.Cells[39].Value = "0";

            /* Net Amt. */
            dgView1.CurrentRow.Cells[41].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value) +
                Convert.ToDouble(dgView1.CurrentRow.Cells[31].Value) +
                Convert.ToDouble(dgView1.CurrentRow.Cells[33].Value) +
                Convert.ToDouble(dgView1.CurrentRow.Cells[35].Value) +
                Convert.ToDouble(dgView1.CurrentRow.Cells[37].Value) +
                Convert.ToDouble(dgView1.CurrentRow.Cells[39].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

            // These additions sit outside any try, so a failure here goes up to the caller; from
            // CellValidated, its outer catch swallows it.
            label25.Text = (Convert.ToDouble(label25.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label31.Text = (Convert.ToDouble(label31.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[31].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label27.Text = (Convert.ToDouble(label27.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[33].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label29.Text = (Convert.ToDouble(label29.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[35].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label33.Text = (Convert.ToDouble(label33.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[37].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label35.Text = (Convert.ToDouble(label35.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[39].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

            // Label17 gains the same sum that cell 41 holds. For example, a total of 1000.00
            // holding a 118.00 row becomes 882.00, and re-adding the row as 150 intrastate at 9
            // (13.50 + 13.50) brings it to 1059.00.
            label17.Text = (Convert.ToDouble(label17.Text) +
                (Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value) +
                Convert.ToDouble(dgView1.CurrentRow.Cells[31].Value) +
                Convert.ToDouble(dgView1.CurrentRow.Cells[33].Value) +
                Convert.ToDouble(dgView1.CurrentRow.Cells[35].Value) +
                Convert.ToDouble(dgView1.CurrentRow.Cells[37].Value) +
                Convert.ToDouble(dgView1.CurrentRow.Cells[39].Value))).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
        }

        /// <summary>
        /// For the two name columns, a combo box editor is switched to a typeable drop-down. As the
        /// user types, it suggests and completes entries from its own list, so only listed names
        /// come up.
        /// </summary>
        private void dgView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // As in CellValidated, the column comes from the current cell; any other column
                // gets the default editor.
                switch (dgView1.CurrentCell.ColumnIndex)
                {
                    case 0:
                        //Bill No
                        break;
                    case 1:
                        //Bill Date
                        break;
                    case 2:
                        //IHName
                        if (e.Control is DataGridViewComboBoxEditingControl)
                        {
                            ((ComboBox)e.Control).DropDownStyle = ComboBoxStyle.DropDown;
                            ((ComboBox)e.Control).AutoCompleteSource = AutoCompleteSource.ListItems;
                            ((ComboBox)e.Control).AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        }
                        break;
                    case 3:
                        //IHCode
                        break;
                    case 4:
                        //Item Name
                        if (e.Control is DataGridViewComboBoxEditingControl)
                        {
                            ((ComboBox)e.Control).DropDownStyle = ComboBoxStyle.DropDown;
                            ((ComboBox)e.Control).AutoCompleteSource = AutoCompleteSource.ListItems;
                            ((ComboBox)e.Control).AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Because this event is handled, the grid does not show its default error dialog for any
        /// data error. Cancel is set only when the cell's value is DBNull.
        /// </summary>
        private void dgView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (dgView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == System.DBNull.Value)
            {
                e.Cancel = true;
            }
        }

        private void dgView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Column 15 acts as a button and opens the pending list only once an item code is
            // present. A new row's code cell is still null, and reads as empty.
            if (dgView1.CurrentCell.ColumnIndex == 15 && Convert.ToString(dgView1.Rows[dgView1.CurrentRow.Index].Cells[5].Value).Length > 0)
            {
                // The pending list disables the main grid and panel1 until a line is taken or
                // nothing is found.
                Pending_Stock_Chart_From_PurchaseOrder();
            }
        }

        private void dgView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Unlike the mouse handler, a null item code here makes ToString throw, and the
                // catch ignores the key.
                if (dgView1.CurrentCell.ColumnIndex == 15 && dgView1.Rows[dgView1.CurrentRow.Index].Cells[5].Value.ToString().Length > 0)
                {
                    Pending_Stock_Chart_From_PurchaseOrder();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the purchase order lines for this party and item that still have quantity to
        /// receive into dgV_Second1. While the list is open, the main grid and panel are locked. If
        /// no line qualifies, it reports that and restores the main grid.
        /// </summary>
        private void Pending_Stock_Chart_From_PurchaseOrder()
        {
            PRINOLIO.BusinessLayer.DataObject DO = new PRINOLIO.BusinessLayer.DataObject();

            // The second grid takes over input; the main grid and panel1 stay disabled until the
            // list closes.
            dgV_Second1.Enabled = dgV_Second1.Visible = true;
            dgView1.Enabled = panel1.Enabled = false;

            // Rows from any earlier opening are cleared so the list shows only this item.
            dgV_Second1.Rows.Clear();

            //Variables
            int TotOkStk = 0;

            // The query filters on the form's date, the party code shown in label3 and the item
            // code of the current row.
            DO.DO_Date11 = dtPicker1.Value;
            DO.DO_MRi_PCode = this.label3.Text;
            DO.DO_MRi_ICode = dgView1.Rows[dgView1.CurrentRow.Index].Cells[5].Value.ToString();

            /* Get Data now */
            DataSet dsv = DataLayer.DataProvider_Reporting.Get_Balanced_PurchaseOrder_FOR_GRN_MR(DO);

            if (dsv.Tables[0].Rows.Count > 0)
            {
                int soid = 1;
                double MR_Qty = 0;
                double PO_Qty = 0;
                this.Cursor = Cursors.WaitCursor;

                foreach (DataRow rdv in dsv.Tables[0].Rows)
                {
                    try
                    {
                        try
                        {
                            // A missing or non-numeric balance counts as nothing received yet, so
                            // the whole ordered quantity stays pending.
                            MR_Qty = Convert.ToDouble(rdv["BALANCE_MR_QTY"].ToString());
                        }
                        catch
                        {
                            MR_Qty = 0;
                        }

                        // This conversion has no inner catch; a bad order quantity skips this line
                        // through the outer catch.
                        PO_Qty = Convert.ToDouble(rdv["poi_qty"].ToString());

                        // Order 10 with 4 already received lists 6; order 10 with 10 received
                        // leaves the line out.
                        if (PO_Qty - MR_Qty > 0)
                        {
                            // The array follows the second grid's column order. Rates are shown
                            // with 2 decimals and the tax rates with 3. The pending quantity is
                            // formatted with the line's own digit count, and the "0" sits in its
                            // own column. A conversion failure anywhere in the array skips the
                            // whole line.
                            this.dgV_Second1.Rows.Add(new Object[]{soid++.ToString(),rdv["poi_po_id"].ToString(),
                                             rdv["poi_id"].ToString(),
                                                rdv["poi_no"].ToString(),
                                              Convert.ToDateTime(rdv["poi_dt"].ToString()).ToString(TELNOLOR_MDIParent.SMS_Company_Date_Format),
                                              Convert.ToDouble(rdv["poi_lrate"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                                              Convert.ToDouble(rdv["poi_add1"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                                              Convert.ToDouble(rdv["poi_add2"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                                              Convert.ToDouble(rdv["poi_les1"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                                              Convert.ToDouble(rdv["poi_les2"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                                              Convert.ToDouble(rdv["poi_rate"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit),
                                              rdv["poi_digit"].ToString(),
                                              TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(PO_Qty - MR_Qty,Convert.ToInt32(rdv["poi_digit"].ToString())),
                                              rdv["ITEM_UNIT"].ToString(),
                                              rdv["poi_ucode"].ToString(),

                                              "0",

                                              Convert.ToDouble(rdv["poi_rog"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                                              Convert.ToDouble(rdv["poi_igr"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                                              Convert.ToDouble(rdv["poi_cgr"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                                              Convert.ToDouble(rdv["poi_sgr"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                                              Convert.ToDouble(rdv["poi_ces1r"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                                              Convert.ToDouble(rdv["poi_ces2r"].ToString()).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_3Digit),
                                              rdv["poi_remarks"].ToString()});

                            // Counts only lines actually added, so a line that failed conversion
                            // does not count.
                            TotOkStk++;
                        }
                    }
                    catch
                    {
                    }
                }
                // Focus moves to the list so Enter or double click can pick a line right away.
                dgV_Second1.AutoResizeRows();
                dgV_Second1.Refresh();
                dgV_Second1.Focus();
            }

            this.Cursor = Cursors.Default;

            // Zero means the query returned nothing, every line was fully received, or every line
            // failed to convert. In each case the list is hidden and control returns to the main
            // grid.
            if (TotOkStk == 0)
            {
                MessageBox.Show("Stock not found.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);

                dgV_Second1.Visible = dgV_Second1.Enabled = false;
                dgView1.Enabled = panel1.Enabled = true;
                dgView1.Focus();
            }
        }

        /// <summary>
        /// Double click and Enter both take the chosen purchase order line through
        /// Get_Stock_From_PO.
        /// </summary>
        private void dgV_Second1_DoubleClick(object sender, EventArgs e)
        {
            Get_Stock_From_PO();
        }

        private void dgV_Second1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return picks a line; other keys keep their normal grid behaviour.
            if (e.KeyCode == Keys.Return)
            {
                Get_Stock_From_PO();
            }
        }
    }
}
