/*
 * Validates and saves a purchase entry from the grid and header fields. It first spreads two form
 * amounts over the grid rows, then numbers and totals the qualifying item rows, shows the
 * subtotals, and rounds the payable amount to a whole number with a coin adjustment. Four more
 * amounts are then spread per unit across the rows. The header checks run in a fixed order and
 * stop at the first failure, showing a message and focusing the control involved. DATA_SAVE is
 * called only when every check passes and the entry date is not before the last recorded date.
 */
using System;
using System.Windows.Forms;
using PRINOLIO.DataLayer;

namespace PRINOLIO
{
    public partial class MR_AddMod : Form
    {
        private void button1_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // These calls come before the totals loop, so anything they write into the grid is
            // included in the sums read from it below.
            SET_BasicValue_TO_TaxableValue_WITH_ItemWise(Convert.ToDouble(ntBox7.Text), 26, 25);
            SET_BasicValue_TO_TaxableValue_WITH_ItemWise(Convert.ToDouble(ntBox8.Text), 27, 25);

            #region Main total
            int sno = 1;    //Serial No.
            // These sums cover only the rows that pass the item-code, quantity and line-total test
            // below.
            double subtotalQuantity = 0, subtotalTaxableValue = 0, subtotalIGSTAmount = 0, subtotalCGSTAmount = 0;
            double subtotalSGSTAmount = 0, subtotalCESS1Amount = 0, subtotalCESS2Amount = 0, subtotalNetValue = 0;
            double tempdblQuantity, tempdblNetValue;
            foreach (DataGridViewRow row in dgView1.Rows)
            {
                // Both values reset for each row, so a cell that fails to parse counts as 0
                // instead of keeping the previous row's value. An empty cell throws on ToString,
                // and the empty catch swallows it.
                tempdblQuantity = tempdblNetValue = 0;
                try { tempdblQuantity = Convert.ToDouble(row.Cells[16].Value.ToString()); }
                catch { }
                try { tempdblNetValue = Convert.ToDouble(row.Cells[41].Value.ToString()); }
                catch { }
                try
                {
                    // Only rows with a positive item code (cell 5), quantity and line total (cell
                    // 41) are numbered and totalled. Skipped rows use no serial, so the numbers
                    // stay unbroken from 1.
                    if (Convert.ToInt32(row.Cells[5].Value.ToString()) > 0 && tempdblQuantity > 0 && tempdblNetValue > 0)
                    {
                        row.Cells[0].Value = (sno++).ToString();
                        try { subtotalQuantity += Convert.ToDouble(row.Cells[16].Value.ToString()); }
                        catch { }
                        try { subtotalTaxableValue += Convert.ToDouble(row.Cells[28].Value.ToString()); }
                        catch { }
                        try { subtotalIGSTAmount += Convert.ToDouble(row.Cells[31].Value.ToString()); }
                        catch { }
                        try { subtotalCGSTAmount += Convert.ToDouble(row.Cells[33].Value.ToString()); }
                        catch { }
                        try { subtotalSGSTAmount += Convert.ToDouble(row.Cells[35].Value.ToString()); }
                        catch { }
                        try { subtotalCESS1Amount += Convert.ToDouble(row.Cells[37].Value.ToString()); }
                        catch { }
                        try { subtotalCESS2Amount += Convert.ToDouble(row.Cells[39].Value.ToString()); }
                        catch { }
                        try { subtotalNetValue += Convert.ToDouble(row.Cells[41].Value.ToString()); }
                        catch { }

                        try
                        {
                            // Cell 58 gets the taxable value per unit to four places. For example,
                            // 1000 over a quantity of 3 gives 333.3333. If either cell fails to
                            // parse, it is set to "0" instead.
                            row.Cells[58].Value = Math.Round(Convert.ToDouble(row.Cells[28].Value.ToString()) / Convert.ToDouble(row.Cells[16].Value.ToString()), 4, MidpointRounding.AwayFromZero).ToString();
                        }
                        catch { row.Cells[58].Value = "0"; }
                    }
                }
                catch { }
            }
            // The payable amount is rebuilt from the taxable value and the tax subtotals, not from
            // subtotalNetValue.
            double NetPayable = subtotalTaxableValue + subtotalCGSTAmount + subtotalIGSTAmount + subtotalCESS2Amount + subtotalSGSTAmount + subtotalCESS1Amount;
            label25.Text = subtotalTaxableValue.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label31.Text = subtotalIGSTAmount.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label27.Text = subtotalCGSTAmount.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label29.Text = subtotalSGSTAmount.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label33.Text = subtotalCESS1Amount.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label35.Text = subtotalCESS2Amount.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            // The two extra amounts are added after the subtotal labels are set, so those labels
            // leave them out.
            NetPayable += Convert.ToDouble(ntBox10.Text) + Convert.ToDouble(ntBox12.Text);
            // The adjustment is the distance to the nearest whole number, rounding halves up. For
            // example, 1234.56 gives +0.44 and 1234.50 gives +0.50, so NetPayable ends as a whole
            // 1235.
            double CoinAdjustment = Math.Round(Math.Round(NetPayable, 0, MidpointRounding.AwayFromZero) - NetPayable, TELNOLOR_MDIParent.SMS_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero);
            NetPayable += CoinAdjustment;

            label19.Text = CoinAdjustment.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label17.Text = NetPayable.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            #endregion

            // These run after the totals are shown, so nothing they write changes the labels
            // above.
            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox10.Text), 46, 47, 41);
            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox12.Text), 48, 49, 41);
            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox5.Text), 50, 51, 41);
            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox6.Text), 52, 53, 41);

            try
            {
                // Each failing branch resets the cursor itself, because the wait cursor set at the
                // start stays on until then.
                if (ctBox10.Text.Length == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Purchase bill number not found, So please check & try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctBox10.Focus();
                }
                else if (Convert.ToDouble(ntBox4.Text) != Convert.ToDouble(label17.Text))
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Grand total & Purchase bill amount not match, So please check & try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ntBox4.Focus();
                }
                else if (subtotalQuantity == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Items name, Quantity etc. not found, So please check & try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    dgView1.Focus();
                }
                else if (subtotalNetValue == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Grand total not found, So please check & try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    dgView1.Focus();
                }
                else if (Convert.ToInt32(label3.Text) == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Please check party name & try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cbBox1.Focus();
                }
                else if (Convert.ToInt32(ntBox1.Text) == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Please check GRN / MR Number & try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ntBox1.Focus();
                }
                else if (Convert.ToInt32(label18.Text) == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Please check Nature & try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cbBox2.Focus();
                }
                else if (ntBox1.Text == DataProvider_Reporting.Get_MR_Number_From_MR_Number_inFY(ntBox1.Text, 1))
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, This Entry Number already Exist, Please check & try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ntBox1.Focus();
                }
                else
                {
                    int lastMRNo = 0;
                    // This walks back from the entered number to find the nearest entry whose last
                    // date can be read. The condition copies i into lastMRNo before testing, so
                    // lastMRNo ends as the number found, or 0 when none down to 1 answers.
                    for (int i = Convert.ToInt32(ntBox1.Text); (lastMRNo = i) >= 1; i--)
                    {
                        // The first number whose last date converts to a DateTime sets dtPicker6
                        // and ends the search. Failed lookups or conversions fall through to the
                        // next lower number.
                        try { dtPicker6.Value = Convert.ToDateTime(DataProvider_Reporting.Get_Last_Date_in_MR_Info(i, 1)); break; }
                        catch { }
                    }
                    // If no earlier date is found, the entry's own date is used, so the date check
                    // below passes.
                    if (lastMRNo == 0) { dtPicker6.Value = dtPicker1.Value; }

                    // A date equal to the last recorded date is allowed. Only a strictly earlier
                    // date is refused.
                    if (dtPicker1.Value >= dtPicker6.Value)
                    {
                        // This is the only path that reaches DATA_SAVE, and the cursor is not
                        // reset on this path.
                        DATA_SAVE();
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        // The message names the entry number and date that the new date was
                        // checked against.
                        MessageBox.Show("Please check the date, it is less than the last date.\n\nMR No.  : " + lastMRNo.ToString() + "\nMR Dt.   : " + dtPicker6.Value.ToShortDateString());
                        dtPicker1.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch covers parse failures in the checks, lookup errors and anything
                // thrown by DATA_SAVE. It restores the cursor before showing the error text.
                this.Cursor = Cursors.Default;
                MessageBox.Show("Catch error....\n\n" + ex.Message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
