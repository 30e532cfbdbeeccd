/*
 * Builds and prints a receipt report from the rows of dgView1, and tidies the ntBox4 amount when
 * focus leaves it. Print_MRN_Receipt checks the print permission flag. It then copies qualifying
 * grid rows into a report data table while summing five totals, and passes header text and those
 * totals as report parameters. MyReportPrint_Landscape hooks RenderingComplete, so
 * PrintMyReport_Landscape opens the print dialog only after the viewer finishes rendering, then
 * clears the viewer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Reporting.WinForms;
using System.Data.SqlClient;

namespace PRINOLIO
{
    public partial class MR_AddMod : Form
    {
        private void ntBox4_Leave(object sender, EventArgs e)
        {
            try
            {
                ntBox4.Text = Convert.ToDouble(ntBox4.Text).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            }
            catch
            {
                ntBox4.Text = "0.00";
            }
        }

        private void Print_MRN_Receipt()
        {
            // Without the SMS_MR_PRN permission nothing is built and the user only sees the
            // authorisation message.
            if (TELNOLOR_MDIParent.SMS_MR_PRN == true)
            {
                // The wait cursor is reset in the catch and again at the end, so it is restored on
                // every path.
                Cursor = Cursors.WaitCursor;
                reportViewer1.Clear();
                try
                {
                    // Only accepted rows take a number, so serials stay consecutive (1, 2, 3) even
                    // when grid rows in between are skipped.
                    int i = 1;
                    double TAXABLE = 0;
                    double GST = 0;
                    double FREIGHT = 0;
                    double OTHERS = 0;
                    double TOTAL = 0;
                    TELNOLOR_DataSet.TELNOLOR_DataTableDataTable Table = new TELNOLOR_DataSet.TELNOLOR_DataTableDataTable();
                    foreach (DataGridViewRow Row in dgView1.Rows)
                    {
                        try
                        {
                            // A row is printed only if cells 5, 6 and 7 parse as integers above
                            // zero and cells 16 and 41 as numbers above zero. A null cell or
                            // unparseable text throws, and the empty catch silently leaves that
                            // row out.
                            if (Convert.ToInt32(Row.Cells[5].Value.ToString()) > 0 && Convert.ToInt32(Row.Cells[6].Value.ToString()) > 0 && Convert.ToInt32(Row.Cells[7].Value.ToString()) > 0 && Convert.ToDouble(Row.Cells[16].Value.ToString()) > 0 && Convert.ToDouble(Row.Cells[41].Value.ToString()) > 0)
                            {
                                DataRow dr = Table.NewRow();
                                dr[0] = (i++).ToString();
                                dr[1] = Row.Cells[4].Value;
                                dr[2] = Row.Cells[16].Value;
                                dr[3] = Row.Cells[17].Value;
                                dr[4] = Row.Cells[19].Value;
                                // Column 5 is the sum of cells 22 and 23, stored as formatted
                                // text.
                                dr[5] = (Convert.ToDouble(Row.Cells[22].Value) + Convert.ToDouble(Row.Cells[23].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                dr[6] = Row.Cells[28].Value;
                                dr[7] = Row.Cells[29].Value;
                                // Column 8 sums cells 31, 33, 35, 37 and 39, the same cells that
                                // GST accumulates below.
                                dr[8] = (Convert.ToDouble(Row.Cells[31].Value) + Convert.ToDouble(Row.Cells[33].Value) + Convert.ToDouble(Row.Cells[35].Value) + Convert.ToDouble(Row.Cells[37].Value) + Convert.ToDouble(Row.Cells[39].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                dr[9] = Row.Cells[51].Value;
                                dr[10] = (Convert.ToDouble(Row.Cells[53].Value) + Convert.ToDouble(Row.Cells[55].Value) + Convert.ToDouble(Row.Cells[57].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                // The row total is cell 28 plus the GST cells plus cells 53, 55
                                // and 57, e.g. 100 + 9 + 9 + 5 gives 123. Cell 51, shown in column
                                // 9 and summed into FREIGHT, is not part of this total or of
                                // TOTAL.
                                dr[11] = (Convert.ToDouble(Row.Cells[28].Value) + Convert.ToDouble(Row.Cells[31].Value) + Convert.ToDouble(Row.Cells[33].Value) + Convert.ToDouble(Row.Cells[35].Value) + Convert.ToDouble(Row.Cells[37].Value) + Convert.ToDouble(Row.Cells[39].Value) + Convert.ToDouble(Row.Cells[53].Value) + Convert.ToDouble(Row.Cells[55].Value) + Convert.ToDouble(Row.Cells[57].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                Table.Rows.Add(dr);
                                TAXABLE += Convert.ToDouble(Row.Cells[28].Value);
                                GST += Convert.ToDouble(Row.Cells[31].Value) + Convert.ToDouble(Row.Cells[33].Value) + Convert.ToDouble(Row.Cells[35].Value) + Convert.ToDouble(Row.Cells[37].Value) + Convert.ToDouble(Row.Cells[39].Value);
                                FREIGHT += Convert.ToDouble(Row.Cells[51].Value);
                                OTHERS += Convert.ToDouble(Row.Cells[53].Value) + Convert.ToDouble(Row.Cells[55].Value) + Convert.ToDouble(Row.Cells[57].Value);
                                TOTAL += Convert.ToDouble(Row.Cells[28].Value) + Convert.ToDouble(Row.Cells[31].Value) + Convert.ToDouble(Row.Cells[33].Value) + Convert.ToDouble(Row.Cells[35].Value) + Convert.ToDouble(Row.Cells[37].Value) + Convert.ToDouble(Row.Cells[39].Value) + Convert.ToDouble(Row.Cells[53].Value) + Convert.ToDouble(Row.Cells[55].Value) + Convert.ToDouble(Row.Cells[57].Value);
                            }
                        }
                        catch
                        {
                        }
                    }

                    // head and value are newline-joined lists shown side by side, so the n-th
                    // value line belongs to the n-th label; keep both in the same order.
                    string head = "MRN No. \n" +
                    "MRN Date \n" +
                    "Pur.Bill No. \n" +
                    "Bill Date \n" +
                    "Vehicle No.";

                    string value = ntBox1.Text + "\n" +
                    dtPicker1.Text + "\n" +
                    ctBox10.Text + "\n" +
                    dtPicker2.Text + "\n" +
                    ctBox7.Text;

                    // Each name must be a parameter declared in the local report, otherwise
                    // SetParameters throws and the catch below shows the exception.
                    ReportParameter[] reportParameter = new ReportParameter[11];
                    reportParameter[0] = new ReportParameter("Firm_Name", TELNOLOR_MDIParent.SMS_Company_Name.Trim());
                    reportParameter[1] = new ReportParameter("Firm_Address", TELNOLOR_MDIParent.SMS_Company_Address1.Trim());
                    reportParameter[2] = new ReportParameter("MR_Head", head);
                    reportParameter[3] = new ReportParameter("MR_Value", value);
                    reportParameter[4] = new ReportParameter("PARTY_NAME", PARTY_NAME);
                    reportParameter[5] = new ReportParameter("PARTY_ADDRS", PARTY_ADDRS);
                    reportParameter[6] = new ReportParameter("TAXABLE", TAXABLE.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit));
                    reportParameter[7] = new ReportParameter("GST", GST.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit));
                    reportParameter[8] = new ReportParameter("FREIGHT", FREIGHT.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit));
                    reportParameter[9] = new ReportParameter("OTHERS", OTHERS.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit));
                    reportParameter[10] = new ReportParameter("TOTAL", TOTAL.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit));
                    reportViewer1.LocalReport.SetParameters(reportParameter);

                    // The table is handed to the binding source only once it is complete; the
                    // refresh that follows makes the viewer render it.
                    TELNOLOR_DataTableBindingSource.DataSource = Table;
                    reportViewer1.RefreshReport();
                    MyReportPrint_Landscape();
                    dgView1.Focus();
                }
                catch (Exception Ex)
                {
                    // Any failure while building the report shows the full exception text and
                    // skips printing.
                    Cursor = Cursors.Default;
                    MessageBox.Show(Ex.ToString(), TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(TELNOLOR_MDIParent.Authorisation_Message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Re-renders the report and subscribes to RenderingComplete, so the print dialog opens
        /// only after rendering finishes.
        /// </summary>
        private void MyReportPrint_Landscape()
        {
            try
            {
                reportViewer1.RefreshReport();
                reportViewer1.RenderingComplete += new RenderingCompleteEventHandler(PrintMyReport_Landscape);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the print dialog, then clears the viewer and releases the local report's sandbox
        /// AppDomain, so the next receipt starts from an empty viewer. Errors here are swallowed
        /// without a message.
        /// </summary>
        public void PrintMyReport_Landscape(object sender, RenderingCompleteEventArgs e)
        {
            try
            {
                // The handler removes itself first, so that the next print does not add a second
                // subscription and open the dialog twice, even when this print fails.
                reportViewer1.RenderingComplete -= PrintMyReport_Landscape;
                // PrintDialog is modal, so the viewer is cleared only after the user closes the
                // dialog.
                reportViewer1.PrintDialog();
                reportViewer1.Clear();
                reportViewer1.LocalReport.ReleaseSandboxAppDomain();
            }
            catch
            {
            }
        }

    }
}
