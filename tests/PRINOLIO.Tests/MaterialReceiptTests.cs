/*
 * Drives the material receipt form MR_AddMod through the main window, as a user would, against a
 * seeded test database. The constructor empties twelve tables and seeds a company, a supplier, a
 * nature, a unit, an item head, three items, one purchase order with four lines, and receipt 41.
 * It then shows a new TELNOLOR_MDIParent, which Dispose closes again. Open clicks a menu item and
 * takes the newest MDI child, while Validate and Enter_Receipt fire the form's own event handlers
 * through Ui.Call to type in a receipt. The facts cover adding, refusal without a bill number, the
 * HSN prompt, modifying, and opening a receipt directly by id.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRINOLIO.Tests
{
    // J2-J5: the material receipt screen, opened as the main window opens it.
    public class MaterialReceiptTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own main window, and
        /// Dispose closes it afterwards.
        /// </summary>
        readonly TELNOLOR_MDIParent parent;

        public MaterialReceiptTests()
        {
            Db.Use();
            // All twelve tables are cleared before seeding, so rows left by other tests cannot
            // shift the proposed receipt number or the pending quantities.
            foreach (string table in new[] { "company_info", "state_info", "login_info", "nature_info", "unit_item", "item_head", "item_info", "party_info", "po_info", "po_item", "mr_info", "mr_item" })
            {
                Db.Exec("DELETE FROM " + table);
            }
            // The order and receipt 41 are dated on the financial starting date, so they fall
            // inside the current financial year.
            string fy = TELNOLOR_MDIParent.SMS_Date_Financial_Starting.ToString("yyyy-MM-dd");
            Db.Exec("INSERT INTO company_info (comp_profile_id, comp_name, comp_address1, comp_state) VALUES (1, 'Test Company', 'Test Address', 8)");
            Db.Exec("INSERT INTO state_info (state_code, state_name) VALUES (8, 'Rajasthan')");
            Db.Exec("INSERT INTO login_info (login_code, login_name) VALUES (1, 'Tester')");
            Db.Exec("INSERT INTO nature_info (nature_code, nature_name, nature_status) VALUES (1, 'Purchase', '1')");
            Db.Exec("INSERT INTO unit_item (uniti_code, uniti_name, uniti_digit) VALUES (1, 'NOS', 0)");
            Db.Exec("INSERT INTO item_head (ih_code, ih_name, ih_status) VALUES (1, 'Electrical', '1')");
            Db.Exec("INSERT INTO item_info (ii_code, ii_name, ii_hcode, ii_unit_itm, ii_tariff_code, ii_status) VALUES (1, 'LED Bulb', 1, 1, '8539', '1')");
            Db.Exec("INSERT INTO item_info (ii_code, ii_name, ii_hcode, ii_unit_itm, ii_tariff_code, ii_status) VALUES (2, 'Switch', 1, 1, '8536', '1')");
            // Fan is the only item seeded without a tariff code, which is what the HSN prompt test
            // relies on.
            Db.Exec("INSERT INTO item_info (ii_code, ii_name, ii_hcode, ii_unit_itm, ii_status) VALUES (3, 'Fan', 1, 1, '1')");
            Db.Exec("INSERT INTO party_info (pi_code, pi_name, pi_alias, pi_address, pi_pin, pi_state, pi_gstin) VALUES (1, 'Local Supplier', '', 'Jaipur', '302001', 8, '08X')");
            Db.Exec("INSERT INTO po_info (po_id, po_no, po_dt, po_pcode) VALUES (1, 1, '" + fy + "', 1)");
            // Line 1: 100 bulbs ordered, 30 already received; line 3 fully received.
            Db.Exec("INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty, poi_digit, poi_ucode, poi_lrate, poi_add1, poi_add2, poi_les1, poi_les2, poi_rate, poi_rog, poi_igr, poi_cgr, poi_sgr, poi_ces1r, poi_ces2r, poi_remarks) VALUES (1, 1, 1, 100, 0, 1, 100, 0, 0, 0, 0, 100, 18, 18, 9, 9, 0, 0, '')");
            Db.Exec("INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty, poi_digit, poi_ucode, poi_lrate, poi_add1, poi_add2, poi_les1, poi_les2, poi_rate, poi_rog, poi_igr, poi_cgr, poi_sgr, poi_ces1r, poi_ces2r, poi_remarks) VALUES (2, 1, 2, 50, 0, 1, 50, 0, 0, 0, 0, 50, 18, 18, 9, 9, 0, 0, '')");
            Db.Exec("INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty, poi_digit, poi_ucode, poi_lrate, poi_add1, poi_add2, poi_les1, poi_les2, poi_rate, poi_rog, poi_igr, poi_cgr, poi_sgr, poi_ces1r, poi_ces2r, poi_remarks) VALUES (3, 1, 1, 20, 0, 1, 90, 0, 0, 0, 0, 90, 18, 18, 9, 9, 0, 0, '')");
            Db.Exec("INSERT INTO po_item (poi_id, poi_po_id, poi_icode, poi_qty) VALUES (4, 1, 3, 5)");
            Db.Exec("INSERT INTO mr_info (mr_id, mr_type, mr_no, mr_dt, mr_pcode, mr_nature, mr_gtotal, mr_uid) VALUES (7, 1, 41, '" + fy + "', 1, 1, 0, 1)");
            Db.Exec("INSERT INTO mr_item (mri_type, mri_mr_id, mri_icode, mri_po_id, mri_poi_id, mri_qty) VALUES (1, 7, 1, 1, 1, 30)");
            Db.Exec("INSERT INTO mr_item (mri_type, mri_mr_id, mri_icode, mri_po_id, mri_poi_id, mri_qty) VALUES (1, 7, 1, 1, 3, 20)");

            // Called with no arguments before the window is shown, as the refusal test also does
            // before a save. Later calls pass each prompt text followed by the answer to give.
            Ui.Answer();
            parent = new TELNOLOR_MDIParent();
            parent.Show();
            // DoEvents processes pending window messages, so the shown window is settled before
            // the test touches it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Closing the MDI parent also closes the child forms the test opened.
            parent.Close();
            parent.Dispose();
        }

        MR_AddMod Open(string menuItem)
        {
            // PerformClick runs the menu item's handler as a click would. The opened form is taken
            // to be the last MDI child, and the cast throws if that child is not an MR_AddMod.
            Ui.Get<ToolStripMenuItem>(parent, menuItem).PerformClick();
            Application.DoEvents();
            return (MR_AddMod)parent.MdiChildren.Last();
        }

        static void Validate(MR_AddMod form, int row, int column, object value)
        {
            // The current cell is set and any edit in progress is ended before the value is
            // written. dgView1_CellValidated is then called directly with the same column and row,
            // because assigning Value from code does not raise validation.
            DataGridView grid = Ui.Get<DataGridView>(form, "dgView1");
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.EndEdit();
            grid.Rows[row].Cells[column].Value = value;
            Ui.Call(form, "dgView1_CellValidated", grid, new DataGridViewCellEventArgs(column, row));
        }

        /// <summary>
        /// Fills the header and one line for each item, each taken from the first of its pending
        /// order lines; gives what each stock list showed as "lines:quantity of the first".
        /// </summary>
        static string[] Enter_Receipt(MR_AddMod form, string billNo, params string[] itemsAndQuantities)
        {
            // The arguments alternate item name and quantity, so four arguments give two rows.
            string[] listed = new string[itemsAndQuantities.Length / 2];
            ComboBox supplier = Ui.Get<ComboBox>(form, "cbBox1");
            // The supplier text is set between the Enter and Leave handlers, mirroring focus
            // moving in and out of the box. The nature box gets Enter and Leave with a null sender
            // and no text set.
            Ui.Call(form, "cbBox1_Enter", supplier, EventArgs.Empty);
            supplier.Text = "Local Supplier";
            Ui.Call(form, "cbBox1_Leave", supplier, EventArgs.Empty);
            Ui.Call(form, "cbBox2_Enter", null, EventArgs.Empty);
            Ui.Call(form, "cbBox2_Leave", null, EventArgs.Empty);
            DataGridView grid = Ui.Get<DataGridView>(form, "dgView1");
            for (int i = 0; i < itemsAndQuantities.Length; i += 2)
            {
                // Item pairs map to consecutive rows: i = 0 gives row 0 and i = 2 gives row 1.
                int row = i / 2;
                grid.Rows.Add();
                // The item head goes in column 2 before the item name goes in column 4.
                Validate(form, row, 2, "Electrical");
                Validate(form, row, 4, itemsAndQuantities[i]);
                // Pressing Enter on column 15, the stock button column, brings up the
                // pending-lines grid dgV_Second1.
                grid.CurrentCell = grid.Rows[row].Cells[15];
                Ui.Call(form, "dgView1_KeyDown", grid, new KeyEventArgs(Keys.Enter));
                DataGridView pending = Ui.Get<DataGridView>(form, "dgV_Second1");
                    listed[row] = pending.Rows.Count + ":" + pending.Rows[0].Cells[12].Value;
                // Double-clicking the first pending line takes that order line into the receipt
                // row, and column 16 then receives the quantity.
                pending.CurrentCell = pending.Rows[0].Cells[3];
                Ui.Call(form, "dgV_Second1_DoubleClick", pending, EventArgs.Empty);
                Validate(form, row, 16, itemsAndQuantities[i + 1]);
            }
            // The bill number is set last, so an empty text lets the refusal test reach the save
            // check.
            Ui.Get<TextBox>(form, "ctBox10").Text = billNo;
            return listed;
        }

        [Fact]
        public void Add_Proposes_Next_Number_Lists_Pending_Lines_Saves_And_Prints()
        {
            MR_AddMod form = Open("materialReceiptAddToolStripMenuItem");
            // 42 is one past receipt 41, which the constructor seeded.
            Assert.Equal("42", Ui.Get<TextBox>(form, "ntBox1").Text);

            string[] listed = Enter_Receipt(form, "BILL-1", "LED Bulb", "10", "Switch", "10");
            // The stock button lists only the order lines with quantity left: 100 - 30 bulbs.
            Assert.Equal(new[] { "1:70", "1:50" }, listed);
            // 10 x 100 + 18% and 10 x 50 + 18%.
            Assert.Equal("1770.00", Ui.Get<Label>(form, "label17").Text);

            // A click on the stock button of the new, still empty row lists nothing.
            DataGridView grid = Ui.Get<DataGridView>(form, "dgView1");
            grid.CurrentCell = grid.Rows[2].Cells[15];
            Ui.Call(form, "dgView1_MouseClick", grid, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.False(Ui.Get<DataGridView>(form, "dgV_Second1").Visible);

            // The bill amount entered here equals the total shown in label17.
            Ui.Get<TextBox>(form, "ntBox4").Text = "1770.00";

            // Print: yes, the print dialog: cancel, add more: no.
            Ui.Answer("Print this", DialogResult.Yes, "Print", DialogResult.Cancel, "add more", DialogResult.No);
            // In add mode button1 saves the receipt. It is called with a null sender.
            Ui.Call(form, "button1_Click", null, EventArgs.Empty);

            // A message containing "Catch" or "SORRY" is taken as a sign that the save failed.
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("Catch") || m.Contains("SORRY"));
            DataTable header = Db.Table("SELECT mr_id, mr_gtotal, mr_pno FROM mr_info WHERE mr_no = 42");
            Assert.Equal(1, header.Rows.Count);
            // The stored total of 1770 is 10 x 100 = 1000 plus 180 tax, and 10 x 50 = 500 plus 90
            // tax.
            Assert.Equal(1770m, Convert.ToDecimal(header.Rows[0]["mr_gtotal"]));
            Assert.Equal("2", Db.Scalar("SELECT COUNT(*) FROM mr_item WHERE mri_mr_id = " + header.Rows[0]["mr_id"]).ToString());
            // The receipt layout got both lines, and went to the print dialog.
            Assert.Contains("Print", Ui.Messages);
            // The binding source's table holds the printed lines in entry order, with the item
            // name in column 1.
            DataTable printed = (DataTable)Ui.Get<BindingSource>(form, "TELNOLOR_DataTableBindingSource").DataSource;
            Assert.Equal(new[] { "LED Bulb", "Switch" }, printed.Rows.Cast<DataRow>().Select(r => r[1].ToString()));
        }

        [Fact]
        public void Save_Without_Bill_Number_Is_Refused()
        {
            MR_AddMod form = Open("materialReceiptAddToolStripMenuItem");
            // One line of 10 bulbs with no bill number. The amount 1180.00 is 1000 plus 18%.
            Enter_Receipt(form, "", "LED Bulb", "10");
            Ui.Get<TextBox>(form, "ntBox4").Text = "1180.00";
            // No answers are scripted, so the save can only end with its refusal message.
            Ui.Answer();
            Ui.Call(form, "button1_Click", null, EventArgs.Empty);

            Assert.Contains(Ui.Messages, m => m.Contains("Purchase bill number not found"));
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM mr_info WHERE mr_no = 42").ToString());
        }

        [Fact]
        public void An_Item_Without_HSN_Asks_For_It_And_Saves_It_To_The_Item()
        {
            MR_AddMod form = Open("materialReceiptAddToolStripMenuItem");
            // No items are passed, so only the header is filled; the single line is added by hand
            // below.
            Enter_Receipt(form, "BILL-1");
            Ui.Get<DataGridView>(form, "dgView1").Rows.Add();
            Validate(form, 0, 2, "Electrical");
            // The answer 8414 is scripted before Fan is chosen, because validating the item is
            // what raises the prompt.
            Ui.Answer("HSN/SAC Code ?", "8414");
            Validate(form, 0, 4, "Fan");

            // Row 0 column 59 holds the entered code, and item 3 in item_info must now carry it as
            // well.
            Assert.Equal("8414", Ui.Get<DataGridView>(form, "dgView1").Rows[0].Cells[59].Value);
            Assert.Equal("8414", Db.Scalar("SELECT ii_tariff_code FROM item_info WHERE ii_code = 3"));
        }

        /// <summary>
        /// Saves receipt 42 of two lines through the add screen and gives its mr_id.
        /// </summary>
        string Save_Receipt()
        {
            // Enters the same two lines as the add test and saves them with printing and adding
            // more both declined.
            MR_AddMod form = Open("materialReceiptAddToolStripMenuItem");
            Enter_Receipt(form, "BILL-1", "LED Bulb", "10", "Switch", "10");
            Ui.Get<TextBox>(form, "ntBox4").Text = "1770.00";
            Ui.Answer("Print this", DialogResult.No, "add more", DialogResult.No);
            Ui.Call(form, "button1_Click", null, EventArgs.Empty);
            // The mr_id is read by number, which relies on the constructor's cleanup leaving no
            // other receipt 42.
            return Db.Scalar("SELECT mr_id FROM mr_info WHERE mr_no = 42").ToString();
        }

        [Fact]
        public void Modify_Loads_By_Number_And_Update_Replaces_The_Lines()
        {
            string id = Save_Receipt();
            // Modify mode starts with an empty number, and leaving ntBox1 after typing 42 loads
            // the saved receipt.
            MR_AddMod form = Open("materialReceiptModifyToolStripMenuItem");
            TextBox number = Ui.Get<TextBox>(form, "ntBox1");
            number.Text = "42";
            Ui.Call(form, "ntBox1_Leave", number, EventArgs.Empty);
            Assert.Equal("Local Supplier", Ui.Get<ComboBox>(form, "cbBox1").Text);
            Assert.Equal("1770.00", Ui.Get<TextBox>(form, "ntBox4").Text);
            // The loaded lines take a click at once, before the supplier box is left.
            Assert.True(Ui.Get<DataGridView>(form, "dgView1").Enabled);

            // Loaded again after the supplier and nature boxes were entered (the supplier list
            // bound, the natures listed with one before the saved one), it shows its own.
            Db.Exec("INSERT INTO nature_info (nature_code, nature_name, nature_status) VALUES (2, 'Assembly', '1')");
            // The boxes are entered so that their lists are filled before the receipt is loaded
            // again.
            Ui.Call(form, "cbBox1_Enter", null, EventArgs.Empty);
            Ui.Call(form, "cbBox2_Enter", null, EventArgs.Empty);
            // Leaving ntBox1 again reloads receipt 42 over the already filled lists.
            Ui.Call(form, "ntBox1_Leave", number, EventArgs.Empty);
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("Catch"));
            Assert.Equal("Local Supplier", Ui.Get<ComboBox>(form, "cbBox1").Text);
            Assert.Equal("Purchase", Ui.Get<ComboBox>(form, "cbBox2").Text);

            // A cleared quantity takes its line's amount and tax out of the totals.
            Validate(form, 0, 16, "");
            // Clearing row 0's quantity leaves only the switches: 10 x 50 = 500, plus 90 tax,
            // gives 590.
            Assert.Equal("590.00", Ui.Get<Label>(form, "label17").Text);

            // 5 bulbs instead of 10: 500 + 18%, and the switches' 590.
            Validate(form, 0, 16, "5");
            // The bulbs come to 500 plus 90 and the switches to 500 plus 90, which gives 1180.00.
            Ui.Get<TextBox>(form, "ntBox4").Text = "1180.00";
            Ui.Answer("Print this", DialogResult.No, "add more", DialogResult.No);
            // In modify mode button2 updates the saved receipt.
            Ui.Call(form, "button2_Click", null, EventArgs.Empty);

            Assert.DoesNotContain(Ui.Messages, m => m.Contains("Catch") || m.Contains("SORRY"));
            Assert.Equal(1180m, Convert.ToDecimal(Db.Scalar("SELECT mr_gtotal FROM mr_info WHERE mr_id = " + id)));
            // Each line keeps its order and order line: the switches are order 1, line 2.
            DataTable lines = Db.Table("SELECT mri_iname, mri_qty, mri_cgr, mri_cgv, mri_po_id, mri_poi_id FROM mr_item WHERE mri_mr_id = " + id + " ORDER BY mri_sr");
            // Each line is read as name:qty:CGST rate:CGST value:order:order line. Both lines are
            // worth 500 (5 x 100 and 10 x 50), so 9% gives 45 on each.
            Assert.Equal(new[] { "LED Bulb:5:9:45:1:1", "Switch:10:9:45:1:2" }, lines.Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0") + ":" + Convert.ToDecimal(r[2]).ToString("0") + ":" + Convert.ToDecimal(r[3]).ToString("0") + ":" + r[4] + ":" + r[5]));
        }

        [Fact]
        public void Direct_Open_Loads_The_Receipt_And_Locks_The_Number()
        {
            string id = Save_Receipt();
            // The form is built directly instead of through the menu. label1 carries the
            // modify-mode text and label2 the id, which tell the form which receipt to load when
            // it is shown.
            MR_AddMod form = new MR_AddMod();
            form.label1.Text = TELNOLOR_MDIParent.SMS_Entry_MOD;
            form.label2.Text = id;
            form.MdiParent = parent;
            form.Show();
            Application.DoEvents();

            Assert.Equal("42", Ui.Get<TextBox>(form, "ntBox1").Text);
            // The number box is disabled, so the loaded receipt cannot be switched to another
            // number.
            Assert.False(Ui.Get<TextBox>(form, "ntBox1").Enabled);
            // Row 1 column 4 holds the item name of the second saved line.
            Assert.Equal("Switch", Ui.Get<DataGridView>(form, "dgView1").Rows[1].Cells[4].Value);
        }
    }
}
