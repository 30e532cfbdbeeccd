/*
 * Drives the stock register form through the main window. Each test gets a fresh fixture that
 * empties and reseeds the tables, opens the window, clicks the stock register menu item and sets
 * the date range to the last 30 days. Tests then press the form's buttons and read the grid back
 * as pipe-joined strings through Grid. The expected opening, received, issued and closing figures
 * follow from the seeded receipts and issues. The print right is a static flag on the main window,
 * so Dispose restores it for later tests.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRINOLIO.Tests
{
    // J6: the stock register, opened as the main window opens it.
    public class StockRegisterTests : IDisposable
    {
        readonly TELNOLOR_MDIParent parent;
        /// <summary>
        /// The register window opened by the menu click in the constructor; every test finds its
        /// controls by name.
        /// </summary>
        readonly Store_Stock_Register form;

        public StockRegisterTests()
        {
            Db.Use();
            // Clearing every table the register reads keeps rows from earlier tests out of the
            // totals; xUnit builds a new instance per test, so this runs before each one.
            foreach (string table in new[] { "company_info", "unit_item", "item_head", "item_info", "mr_item", "sdi_item" })
            {
                Db.Exec("DELETE FROM " + table);
            }
            Db.Exec("INSERT INTO company_info (comp_profile_id, comp_name, comp_address1, comp_state) VALUES (1, 'Test Company', 'Test Address', 8)");
            Db.Exec("INSERT INTO unit_item (uniti_code, uniti_name, uniti_digit) VALUES (1, 'NOS', 0)");
            Db.Exec("INSERT INTO item_head (ih_code, ih_name, ih_status) VALUES (1, 'Electrical', '1')");
            Db.Exec("INSERT INTO item_head (ih_code, ih_name, ih_status) VALUES (2, 'Hardware', '1')");
            Db.Exec("INSERT INTO item_info (ii_code, ii_name, ii_hcode, ii_unit_itm, ii_tariff_code) VALUES (1, 'Bulb', 1, 1, '8539')");
            Db.Exec("INSERT INTO item_info (ii_code, ii_name, ii_hcode, ii_unit_itm, ii_tariff_code) VALUES (2, 'Bolt', 2, 1, '7318')");
            // Bulbs: received 10 before the range and 5 in it, issued 2 before and 1 in it.
            Receipt(1, 60, 10, 1000, 90, 90, 0);
            Receipt(1, 10, 5, 500, 0, 0, 90);
            // Bolts have only an in-range receipt, so their opening is 0, their closing is 4
            // valued at 400, and the last column is 36 + 36 = 72.
            Receipt(2, 10, 4, 400, 36, 36, 0);
            // Bulb opening is 10 − 2 = 8 units worth 1000 − 200 = 800, and closing is 8 + 5 − 1 =
            // 12 worth 800 + 500 − 100 = 1200. The expected last column, 216, is 90 + 90 + 90 − 36
            // − 18, so it counts tax on every receipt and issue, not only those in the range.
            Issue(1, 50, 2, 200, 36);
            Issue(1, 5, 1, 100, 18);

            Ui.Answer();
            parent = new TELNOLOR_MDIParent();
            parent.Show();
            Ui.Get<ToolStripMenuItem>(parent, "stockRegisterToolStripMenuItem").PerformClick();
            // Lets the click's pending window messages be handled, so the new MDI child exists
            // before it is looked up.
            Application.DoEvents();
            form = (Store_Stock_Register)parent.MdiChildren.Last();
            // A 30-day range puts the 60- and 50-day-old entries before it and the 10- and
            // 5-day-old entries inside it.
            Ui.Get<DateTimePicker>(form, "dtPicker1").Value = DateTime.Today.AddDays(-30);
            Ui.Get<DateTimePicker>(form, "dtPicker2").Value = DateTime.Today;
        }

        public void Dispose()
        {
            // One test clears this static flag, and resetting it keeps later tests from starting
            // without the print right.
            TELNOLOR_MDIParent.SMS_MReqSlip_RegisterPrn = true;
            parent.Close();
            parent.Dispose();
        }

        /// <summary>
        /// Dates are stored as yyyy-MM-dd text relative to today, so each entry keeps its place
        /// against the range whenever the tests run.
        /// </summary>
        static string Day(int daysAgo)
        {
            return DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Inserts one receipt line of type 1 with both cess values set to zero; callers pass
        /// either CGST plus SGST or IGST alone.
        /// </summary>
        static void Receipt(int item, int daysAgo, int qty, int taxable, int cgst, int sgst, int igst)
        {
            Db.Exec("INSERT INTO mr_item (mri_type, mri_mr_dt, mri_icode, mri_qty, mri_taxa, mri_cgv, mri_sgv, mri_igv, mri_ces1v, mri_ces2v) VALUES (1, '" + Day(daysAgo) + "', "
                + item + ", " + qty + ", " + taxable + ", " + cgst + ", " + sgst + ", " + igst + ", 0, 0)");
        }

        static void Issue(int item, int daysAgo, int qty, int value, int gst)
        {
            Db.Exec("INSERT INTO sdi_item (sdii_icode, sdii_dt, sdii_qty, sdii_value, sdii_gst) VALUES (" + item + ", '" + Day(daysAgo) + "', " + qty + ", " + value + ", " + gst + ")");
        }

        /// <summary>
        /// Trailing pipes are trimmed, so a row filled only in its first two cells reads
        /// "|Electrical" and an empty row reads as an empty string; null cells become empty text
        /// through Convert.ToString.
        /// </summary>
        string[] Grid()
        {
            return Ui.Get<DataGridView>(form, "dgView1").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))).TrimEnd('|')).ToArray();
        }

        [Fact]
        public void Summary_Shows_Each_Head_And_The_Grand_Total()
        {
            Ui.Get<Button>(form, "btn_sub").PerformClick();

            // In summary mode each head gets one numbered row, followed by a blank separator and
            // the grand total.
            Assert.Equal(new[]
            {
                "1|Electrical|||||||800.00|500.00|100.00|1200.00|216.00",
                "2|Hardware|||||||0.00|400.00|0.00|400.00|72.00",
                "",
                "|Grand Total|||||||800.00|900.00|100.00|1600.00|288.00",
            }, Grid());
        }

        [Fact]
        public void Details_Show_Items_Under_Their_Heads_And_The_Head_Filter_Keeps_One()
        {
            // The detail view is chosen by setting the radio button and running its Enter handler,
            // both before the register is built.
            Ui.Get<RadioButton>(form, "radioButton2").Checked = true;
            Ui.Call(form, "radioButton2_Enter", null, EventArgs.Empty);
            Ui.Get<Button>(form, "btn_sub").PerformClick();

            Assert.Equal(new[]
            {
                "|Electrical",
                "1|Bulb|8539|NOS|8|5|1|12|800.00|500.00|100.00|1200.00|216.00",
                "|TOTAL OF ELECTRICAL|||||||800.00|500.00|100.00|1200.00|216.00",
                "", "",
                "|Hardware",
                "1|Bolt|7318|NOS|0|4|0|4|0.00|400.00|0.00|400.00|72.00",
                "|TOTAL OF HARDWARE|||||||0.00|400.00|0.00|400.00|72.00",
                "", "",
                "|GRAND TOTAL FOR ALL :|||||||800.00|900.00|100.00|1600.00|288.00",
            }, Grid());

            ComboBox head = Ui.Get<ComboBox>(form, "cbBox1");
            // The head is picked between the combo box's Enter and Leave handlers, in the order a
            // change of focus would run them.
            Ui.Call(form, "cbBox1_Enter", head, EventArgs.Empty);
            head.SelectedIndex = head.Items.IndexOf("Hardware");
            Ui.Call(form, "cbBox1_Leave", head, EventArgs.Empty);
            Ui.Get<Button>(form, "btn_sub").PerformClick();

            Assert.Equal("|Hardware", Grid()[0]);
            Assert.DoesNotContain(Grid(), row => row.Contains("Electrical") || row.Contains("ELECTRICAL"));

            // A head without items gives an empty register, not an error.
            Db.Exec("INSERT INTO item_head (ih_code, ih_name, ih_status) VALUES (3, 'Paint', '1')");
            Ui.Call(form, "cbBox1_Enter", head, EventArgs.Empty);
            head.SelectedIndex = head.Items.IndexOf("Paint");
            Ui.Call(form, "cbBox1_Leave", head, EventArgs.Empty);
            Ui.Get<Button>(form, "btn_sub").PerformClick();

            Assert.Empty(Ui.Messages);
            Assert.Empty(Grid());
        }

        [Fact]
        public void Preview_Builds_The_Layout_From_The_Grid_And_Toggles_Back()
        {
            Ui.Get<Button>(form, "btn_sub").PerformClick();
            Ui.Answer();
            Ui.Get<Button>(form, "btn_prn").PerformClick();

            Assert.Empty(Ui.Messages);
            // The first print click hides the grid and loads the summary layout into the report
            // viewer.
            Assert.False(Ui.Get<DataGridView>(form, "dgView1").Visible);
            Assert.Equal("PRINOLIO.Store_Stock_RegisterS.rdlc", Ui.Get<Microsoft.Reporting.WinForms.ReportViewer>(form, "reportViewer1").LocalReport.ReportEmbeddedResource);
            // The blank separator row is left out.
            DataTable rows = (DataTable)Ui.Get<BindingSource>(form, "TELNOLOR_DataTableBindingSource").DataSource;
            Assert.Equal(new[] { "Electrical", "Hardware", "Grand Total" }, rows.Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            // A second click on the same button shows the grid again.
            Ui.Get<Button>(form, "btn_prn").PerformClick();
            Assert.True(Ui.Get<DataGridView>(form, "dgView1").Visible);
        }

        [Fact]
        public void Without_The_Print_Right_Nothing_Is_Built()
        {
            Ui.Get<Button>(form, "btn_sub").PerformClick();
            // The flag is cleared only after the grid is built, so only the button1 click runs
            // without the right.
            TELNOLOR_MDIParent.SMS_MReqSlip_RegisterPrn = false;
            BindingSource source = Ui.Get<BindingSource>(form, "TELNOLOR_DataTableBindingSource");
            // Kept so that Assert.Same can show that button1 left the binding source's data
            // unchanged.
            object before = source.DataSource;
            Ui.Answer();
            Ui.Get<Button>(form, "button1").PerformClick();

            Assert.Equal(new[] { TELNOLOR_MDIParent.Authorisation_Message }, Ui.Messages);
            Assert.Same(before, source.DataSource);
        }
    }
}
