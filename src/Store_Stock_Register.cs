/*
 * Shows a stock register for a date range in a grid and prints or previews it through a local
 * report. Load sets the dates and builds 13 fixed grid columns. The radio buttons pick one of two
 * modes: a summary of values per item head, or per-item details grouped by head. In details mode
 * the combo box sets HEAD_CODE when it loses focus. btn_sub_Click asks DataProvider_Reporting for
 * the data, fills the grid with rows and totals, and sets HEADINGS. PrintReport then copies the
 * grid rows into a typed table bound to the viewer, so Show has to run before Print for the report
 * to match the screen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SSTools;
using Microsoft.Reporting.WinForms;
using PRINOLIO.DataLayer;
using PRINOLIO.BusinessLayer;

namespace PRINOLIO
{
    public partial class Store_Stock_Register : Form
    {
        #region Parameter
        /// <summary>
        /// Item head code used as a filter. An empty value means all heads. cbBox1_Leave sets it;
        /// the radio handlers and ClearData clear it. It is passed as DO_IH_Code, and a non-empty
        /// value makes the heading name the head.
        /// </summary>
        string HEAD_CODE = "";
        /// <summary>
        /// Report title built by btn_sub_Click. PrintReport reuses it as the HEADINGS parameter and
        /// the display name, so a print shows the title from the last Show, or an empty title if
        /// Show has not run yet.
        /// </summary>
        string HEADINGS = "";
        #endregion

        #region Form Load & Constructor
        public Store_Stock_Register()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Applies the shared form settings, then sets date formats, hides the head controls, and
        /// selects summary mode before building the grid columns.
        /// </summary>
        private void Store_Stock_Register_Load(object sender, EventArgs e)
        {
            TELNOLOR_Setting SS = new TELNOLOR_Setting();
            SS.Form_Setting(this);

            this.Text = "Stock Register";
            // The From date defaults to the start of the financial year. The To picker keeps its
            // own default value.
            dtPicker1.Value = TELNOLOR_MDIParent.SMS_Date_Financial_Starting;
            dtPicker1.CustomFormat = dtPicker2.CustomFormat = TELNOLOR_MDIParent.SMS_Company_Date_Format;
            dtPicker1.Format = dtPicker2.Format = DateTimePickerFormat.Custom;
            // The head filter and the "only closing" option are used only in details mode, and the
            // viewer stays hidden until a preview is asked for.
            checkBox1.Visible = cbBox1.Visible = label9.Visible = reportViewer1.Visible = false;
            // The grid and the viewer both fill panel3. PrintReport switches their Visible flags
            // so that only one of them shows at a time.
            dgView1.Dock = reportViewer1.Dock = DockStyle.Fill;
            radioButton1.Checked = true;

            // The user can type a head name and get completions from the list items. cbBox1_Leave
            // then resolves the chosen entry to a code.
            cbBox1.DropDownStyle = ComboBoxStyle.DropDown;
            cbBox1.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbBox1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            // The columns must exist before btn_sub_Click runs, because it addresses columns 2–7
            // by index and adds 13 cells to each row.
            Load_Setting();

            dtPicker1.Focus();
        }
        #endregion

        #region All Functions
        /// <summary>
        /// Rebuilds the grid as an unbound grid with 13 text columns, and the order matters. Column
        /// 0 is the serial number, 1 the particulars, 2 the HSN, 3 the unit, 4–7 the opening,
        /// received, issued and balance quantities, 8–11 the opening, received, issued and closing
        /// values, and 12 the closing GST. btn_sub_Click fills cells in this order, and PrintReport
        /// maps cells 1–12 to table columns 0–11.
        /// </summary>
        private void Load_Setting()
        {
            dgView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgView1.AllowUserToAddRows = false;

            // DataSource is cleared first because the rows of a data-bound DataGridView cannot be
            // cleared directly.
            dgView1.DataSource = null;
            dgView1.Rows.Clear();
            dgView1.Columns.Clear();

            DataGridViewTextBoxColumn srNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn part = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn hsn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn unit = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn quantity = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn quantity_rec = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn quantity_iss = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn quantity_bal = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn value = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn value_Rec = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn value_Iss = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn value_clo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gst_Clo = new DataGridViewTextBoxColumn();

            #region Style Add
            srNo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            srNo.HeaderText = "SR.";
            srNo.Width = 50;
            srNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            part.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            part.HeaderText = "Particulars/Descriptions";
            part.Width = 300;
            part.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            hsn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            hsn.HeaderText = "HSN/SAC";
            hsn.Width = 110;
            hsn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            unit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            unit.HeaderText = "Unit";
            unit.Width = 100;
            unit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            quantity.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            quantity.HeaderText = "Qty-Op.";
            quantity.Width = 110;
            quantity.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            quantity_rec.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            quantity_rec.HeaderText = "Qty-Rec";
            quantity_rec.Width = 110;
            quantity_rec.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            quantity_iss.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            quantity_iss.HeaderText = "Qty-Iss";
            quantity_iss.Width = 110;
            quantity_iss.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            quantity_bal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            quantity_bal.HeaderText = "Qty-Bal";
            quantity_bal.Width = 110;
            quantity_bal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            value.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            value.HeaderText = "Op.Balance";
            value.Width = 125;
            value.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            value_Rec.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            value_Rec.HeaderText = "Rec.Value";
            value_Rec.Width = 125;
            value_Rec.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            value_Iss.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            value_Iss.HeaderText = "Iss.Value";
            value_Iss.Width = 125;
            value_Iss.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            value_clo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            value_clo.HeaderText = "Closing Value";
            value_clo.Width = 125;
            value_clo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gst_Clo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gst_Clo.HeaderText = "Closing GST";
            gst_Clo.Width = 125;
            gst_Clo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            #endregion

            dgView1.Columns.Add(srNo);
            dgView1.Columns.Add(part);
            dgView1.Columns.Add(hsn);
            dgView1.Columns.Add(unit);
            dgView1.Columns.Add(quantity);
            dgView1.Columns.Add(quantity_rec);
            dgView1.Columns.Add(quantity_iss);
            dgView1.Columns.Add(quantity_bal);
            dgView1.Columns.Add(value);
            dgView1.Columns.Add(value_Rec);
            dgView1.Columns.Add(value_Iss);
            dgView1.Columns.Add(value_clo);
            dgView1.Columns.Add(gst_Clo);

            dgView1.Refresh();
        }
        /// <summary>
        /// Reloads the head list each time the combo gets focus, so the list matches the dates
        /// chosen at that moment. Index 0 is the "All Heads" entry, and it is selected again on
        /// every entry, which drops the earlier selection until Leave runs.
        /// </summary>
        private void cbBox1_Enter(object sender, EventArgs e)
        {
            BusinessLayer.DataObject OBJ = new BusinessLayer.DataObject();

            cbBox1.Items.Clear();
            cbBox1.Items.Add("<<-- All Heads -->>");
            OBJ.DO_Date11 = dtPicker1.Value;
            OBJ.DO_Date12 = dtPicker2.Value;
            // The provider gets the From and To dates in DO_Date11 and DO_Date12. Each returned
            // row must have an ih_name column.
            DataTable dataTable = DataProvider_Reporting.List_Complete_ItemHead_Name(OBJ);
            foreach (DataRow dr in dataTable.Rows)
            {
                cbBox1.Items.Add(dr["ih_name"].ToString());
            }
            cbBox1.SelectedIndex = 0;
        }
        /// <summary>
        /// An index above 0 means a real head is selected, and its code is looked up from the shown
        /// text. Index 0, or -1 when no list item is selected, resets the filter to all heads. Any
        /// exception from the lookup does the same.
        /// </summary>
        private void cbBox1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cbBox1.SelectedIndex > 0)
                {
                    HEAD_CODE = DataProvider_Reporting.Get_IHCode_by_IHName(cbBox1.Text);
                }
                else
                {
                    HEAD_CODE = "";
                    cbBox1.SelectedIndex = 0;
                }
            }
            catch
            {
                HEAD_CODE = "";
                cbBox1.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Enter is turned into a Tab, which moves focus on, so Leave runs and resolves the head
        /// just as a Tab would.
        /// </summary>
        private void cbBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
        /// <summary>
        /// Summary mode has no head filter. This clears the code and the text, hides the head
        /// controls, and unchecks "only closing" so that summary printing uses the summary report.
        /// </summary>
        private void radioButton1_Enter(object sender, EventArgs e)
        {
            HEAD_CODE = cbBox1.Text = "";
            checkBox1.Visible = label9.Visible = cbBox1.Visible = checkBox1.Checked = false;
            ClearData();
        }
        /// <summary>
        /// Details mode shows the head controls. ClearData empties the head list, and the next
        /// focus on the combo fills it again.
        /// </summary>
        private void radioButton2_Enter(object sender, EventArgs e)
        {
            checkBox1.Visible = label9.Visible = cbBox1.Visible = true;
            ClearData();
        }
        /// <summary>
        /// Only clears the grid rows, the head code and the head list.
        /// </summary>
        private void radioButton3_Enter(object sender, EventArgs e)
        {
            ClearData();
        }
        /// <summary>
        /// Removes the grid rows but keeps the columns built by Load_Setting. With HEAD_CODE
        /// cleared, the next Show covers all heads unless the combo is left with a head selected.
        /// </summary>
        private void ClearData()
        {
            HEAD_CODE = "";
            dgView1.Rows.Clear();
            cbBox1.Items.Clear();
        }
        #endregion

        #region Show Report
        /// <summary>
        /// Fills the grid for the selected mode. CheckBoxValue1 is 1 for summary and 2 for details,
        /// and it is sent with the head code and the dates. Any exception is shown in a message
        /// box, and the wait cursor is always reset at the end.
        /// </summary>
        private void btn_sub_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                BusinessLayer.DataObject DO = new BusinessLayer.DataObject();
                DataSet DS;

                HEADINGS = "";
                try
                {
                    dgView1.Rows.Clear();
                }
                catch
                {
                }

                // sc is the serial number. The doubles hold running totals. In summary mode gg,
                // sa, sq, qq and dn add up the opening, received, issued, closing and GST values.
                // In details mode the same five hold the totals for one head, while qn, an, bn, cc
                // and en add up the grand totals across heads.
                int sc = 1;
                double gg=0, oq = 0.0, oa = 0.0, rq = 0.0, iq = 0.0, sq = 0.0, sa = 0.0, qq = 0.0, aa = 0.0, bb = 0.0, cc = 0.0, qn=0.0,an=0.0,bn = 0.0,cn=0.0,dn=0.0,en=0.0;
                if (radioButton1.Checked)
                {
                    HEADINGS = "Item head wise stock register summary from " + dtPicker1.Text + " to " + dtPicker2.Text;
                    // Summary mode hides the HSN, unit and quantity columns (2–7). Details mode
                    // shows them again.
                    dgView1.Columns[2].Visible = dgView1.Columns[3].Visible = dgView1.Columns[4].Visible = dgView1.Columns[5].Visible = dgView1.Columns[6].Visible = dgView1.Columns[7].Visible = false;
                    DO.CheckBoxValue1 = 1;
                }
                else
                {
                    HEADINGS = "Item name wise stock register details from " + dtPicker1.Text + " to " + dtPicker2.Text;
                    dgView1.Columns[2].Visible = dgView1.Columns[3].Visible = dgView1.Columns[4].Visible = dgView1.Columns[5].Visible = dgView1.Columns[6].Visible = dgView1.Columns[7].Visible = true;
                    DO.CheckBoxValue1 = 2;
                }
                if(HEAD_CODE.Length>0)
                {
                    HEADINGS = HEADINGS + " with Head : " + cbBox1.Text;
                }

                DO.DO_IH_Code = HEAD_CODE;
                DO.DO_Date11 = dtPicker1.Value;
                DO.DO_Date12 = dtPicker2.Value;

                // Only Tables[0] is read. In details mode a new head section starts whenever
                // ih_name differs from the previous row, so rows of the same head must come next
                // to each other. For example, heads A, B, A would give three sections with
                // separate totals.
                DS = DataProvider_Reporting.Get_Store_Stock_Register_With_Value(DO);

                if (radioButton1.Checked)
                {
                    foreach (DataRow dr in DS.Tables[0].Rows)
                    {
                        // The per-row values start at 0 on each row, and an empty cell counts as
                        // 0. Opening value is opening purchases minus opening issues. For example,
                        // SPUR_TOTAL_OP 500, SDII_TOTAL_OP 200, SPUR_TOTAL 300 and SDII_TOTAL 100
                        // give an opening of 300 and a closing of 300 + 300 − 100 = 500.
                        cn = bb = aa = oa = 0.0;
                        if (!string.IsNullOrEmpty(dr["SPUR_TOTAL_OP"].ToString()))
                        {
                            oa = oa + Convert.ToDouble(dr["SPUR_TOTAL_OP"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SDII_TOTAL_OP"].ToString()))
                        {
                            oa = oa - Convert.ToDouble(dr["SDII_TOTAL_OP"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SPUR_TOTAL"].ToString()))
                        {
                            aa = Convert.ToDouble(dr["SPUR_TOTAL"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SDII_TOTAL"].ToString()))
                        {
                            bb = Convert.ToDouble(dr["SDII_TOTAL"].ToString());
                        }
                        // Summary GST is opening purchase GST plus period purchase GST, minus the
                        // opening and period issue GST.
                        if (!string.IsNullOrEmpty(dr["SPUR_GST_OP"].ToString()))
                        {
                            cn = cn + Convert.ToDouble(dr["SPUR_GST_OP"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SPUR_GST"].ToString()))
                        {
                            cn = cn + Convert.ToDouble(dr["SPUR_GST"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SDII_GST_OP"].ToString()))
                        {
                            cn = cn - Convert.ToDouble(dr["SDII_GST_OP"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SDII_GST"].ToString()))
                        {
                            cn = cn - Convert.ToDouble(dr["SDII_GST"].ToString());
                        }

                        dgView1.Rows.Add(sc++, dr["ih_name"].ToString(), "", "", "", "", "", "", oa.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), aa.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), bb.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), (oa + aa - bb).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), cn.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit));
                        // The order matters here. gg takes the opening value before oa is
                        // overwritten with the closing value, and qq then adds that closing value.
                        // With the example above, gg gets 300 and qq gets 500.
                        gg = gg + oa; oa = oa + aa - bb;
                        sa = sa + aa; sq = sq + bb; qq = qq + oa;
                        dn = dn + cn;
                    }
                    // A blank spacer row comes before the grand total row, and the grand total
                    // uses the same value and GST columns.
                    dgView1.Rows.Add("");
                    dgView1.Rows.Add("", "Grand Total", "", "", "", "", "", "", gg.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), sa.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), sq.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), qq.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), dn.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit));
                }
                // A head or range with no items leaves the details register empty.
                else if (DS.Tables[0].Rows.Count > 0)
                {
                    // IHNAME2 holds the head of the current section. It starts from the first row
                    // so that the first head's caption row is added before the loop.
                    string opq = "", recq = "", issq = "", clqty = "", IHNAME2 = DS.Tables[0].Rows[0]["ih_name"].ToString();

                    dgView1.Rows.Add("", IHNAME2);

                    foreach (DataRow dr in DS.Tables[0].Rows)
                    {
                        #region Change
                        // When the head changes, the previous head's total row is written and
                        // added to the grand totals. Then the serial number and the per-head
                        // totals reset, and two blank rows and the new head's caption row follow.
                        if (IHNAME2 != dr["ih_name"].ToString())
                        {
                            dgView1.Rows.Add("", "TOTAL OF " + IHNAME2.ToUpper(), "", "", "", "", "", "", gg.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), sa.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), sq.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), qq.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), dn.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit));
                            qn = qn + gg; an = an + sa; bn = bn + sq; cc = cc + qq; en = en + dn;
                            sc = 1; dn = qq = sq = sa = gg = 0.0;
                            dgView1.Rows.Add(""); dgView1.Rows.Add(""); dgView1.Rows.Add("", dr["ih_name"].ToString());
                        }
                        #endregion

                        #region Main
                        // All per-item values reset on each row. Opening quantity is opening
                        // purchase quantity minus opening issue quantity, and an empty cell counts
                        // as 0.
                        oq = rq = iq = cn = bb = aa = oa = 0.0; opq = recq = issq = clqty = "";
                        if (!string.IsNullOrEmpty(dr["SPUR_QTY_OP"].ToString()))
                        {
                            oq = oq + Convert.ToDouble(dr["SPUR_QTY_OP"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SDII_QTY_OP"].ToString()))
                        {
                            oq = oq - Convert.ToDouble(dr["SDII_QTY_OP"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SPUR_QTY"].ToString()))
                        {
                            rq = Convert.ToDouble(dr["SPUR_QTY"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SDII_QTY"].ToString()))
                        {
                            iq = Convert.ToDouble(dr["SDII_QTY"].ToString());
                        }
                        // Each quantity is turned into text by ItemQuantity_Convert_With_Digit
                        // using the row's ITEMS_DIGITS. That value is converted with no empty
                        // check, so a value that is not an integer throws into the outer catch,
                        // and the grid keeps only the rows added so far.
                        opq = TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(oq, (Convert.ToInt32(dr["ITEMS_DIGITS"].ToString())));
                        recq = TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(rq, (Convert.ToInt32(dr["ITEMS_DIGITS"].ToString())));
                        issq = TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(iq, (Convert.ToInt32(dr["ITEMS_DIGITS"].ToString())));
                        clqty = TELNOLOR_Setting.ItemQuantity_Convert_With_Digit((oq + rq - iq), (Convert.ToInt32(dr["ITEMS_DIGITS"].ToString())));

                        if (!string.IsNullOrEmpty(dr["SPUR_TOTAL_OP"].ToString()))
                        {
                            oa = oa + Convert.ToDouble(dr["SPUR_TOTAL_OP"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SDII_TOTAL_OP"].ToString()))
                        {
                            oa = oa - Convert.ToDouble(dr["SDII_TOTAL_OP"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SPUR_TOTAL"].ToString()))
                        {
                            aa = Convert.ToDouble(dr["SPUR_TOTAL"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SDII_TOTAL"].ToString()))
                        {
                            bb = Convert.ToDouble(dr["SDII_TOTAL"].ToString());
                        }
                        // The details GST comes from the closing GST columns: purchase minus
                        // issue. The summary instead adds up the opening and period GST columns.
                        if (!string.IsNullOrEmpty(dr["SPUR_GST_CLOSING"].ToString()))
                        {
                            cn = cn + Convert.ToDouble(dr["SPUR_GST_CLOSING"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["SDII_GST_CLOSING"].ToString()))
                        {
                            cn = cn - Convert.ToDouble(dr["SDII_GST_CLOSING"].ToString());
                        }

                        // An item row is added only if some quantity or value is non-zero. A row
                        // whose only non-zero figure is its GST is skipped, and its GST is left
                        // out of the totals.
                        if ((oq != 0.0) || (rq != 0.0) || (iq != 0.0) || ((oq + rq - iq) != 0.0) || (oa != 0.0) || (aa != 0.0) || (bb != 0.0))
                        {
                            dgView1.Rows.Add(sc++, dr["ii_name"].ToString(), dr["ii_tariff_code"].ToString(), dr["ITEMS_UNIT"].ToString(), opq, recq, issq, clqty, oa.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), aa.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), bb.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), (oa + aa - bb).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), cn.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit));
                            gg = gg + oa;
                            // Here oa is still the opening value, so qq adds the closing value
                            // directly as oa + aa − bb.
                            sa = sa + aa; sq = sq + bb; qq = qq + oa + aa - bb;
                            dn = dn + cn;
                        }
                        // Updated after every row, so the change test on the next row compares
                        // against the row just handled.
                        IHNAME2 = dr["ih_name"].ToString();
                        #endregion
                    }
                    #region Total
                    // The last head's total is written after the loop, because no head change
                    // follows it. Its figures are added to the grand totals before the final row
                    // is written.
                    dgView1.Rows.Add("", "TOTAL OF " + IHNAME2.ToUpper(), "", "", "", "", "", "", gg.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), sa.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), sq.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), qq.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), dn.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit));
                    qn = qn + gg; an = an + sa; bn = bn + sq; cc = cc + qq; en = en + dn;
                    dgView1.Rows.Add(""); dgView1.Rows.Add("");
                    dgView1.Rows.Add("", "GRAND TOTAL FOR ALL :", "", "", "", "", "", "", qn.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), an.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), bn.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), cc.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit), en.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit));
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Resets the cursor before the modal message box, so the user does not see a wait
                // cursor while the error is shown.
                this.Cursor = Cursors.Default;
                MessageBox.Show("Catch Error.... \n\n" + ex.Message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Print Report
        /// <summary>
        /// Preview: each press switches between the grid and a rendered report in the viewer.
        /// </summary>
        private void btn_prn_Click(object sender, EventArgs e)
        {
            PrintReport("PP", btn_prn, 0);
        }
        /// <summary>
        /// Direct print: button1 has no text, so every press builds the report and prints it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            PrintReport("PR", button1, 0);
        }
        /// <summary>
        /// Uses BTN.Text as a switch. An empty text builds the report. For a preview, "." marks
        /// that the viewer is showing, and the next press switches back to the grid. The report is
        /// built only when the register-print permission flag is set.
        /// </summary>
        private void PrintReport(string PRN, Button BTN, int OPTIONS)
        {
            if (TELNOLOR_MDIParent.SMS_MReqSlip_RegisterPrn == true)
            {
                this.Cursor = Cursors.WaitCursor;
                if (BTN.Text == "")
                {
                    if (PRN == "PP")
                    {
                        BTN.Text = ".";
                        dgView1.Visible = false;
                        reportViewer1.Visible = true;
                    }

                    // Clears the viewer before the data and report resource are set again, so the
                    // output from the last run does not remain.
                    reportViewer1.Clear();
                    try
                    {
                        DataRow roweachregister;

                        // The typed table's columns 0–11 take grid cells 1–12. The serial number
                        // in cell 0 is not copied.
                        TELNOLOR_DataSet.TELNOLOR_DataTableDataTable dataTableRegister = new TELNOLOR_DataSet.TELNOLOR_DataTableDataTable();

                        double aa = 0.0, bb = 0.0, cc = 0.0, dd = 0.0;
                        if (radioButton1.Checked)
                        {
                            // In summary mode, a row is skipped when all four value cells (8–11)
                            // are zero or not numeric. This drops the blank spacer row and keeps
                            // the head rows and the grand total row. A cell that cannot be
                            // converted counts as 0.
                            foreach (DataGridViewRow rowItemRegister in dgView1.Rows)
                            {
                                aa = bb = cc = dd = 0.0;
                                try
                                {
                                    aa = Convert.ToDouble(rowItemRegister.Cells[8].Value);
                                }
                                catch
                                {
                                    aa = 0.0;
                                }
                                try
                                {
                                    bb = Convert.ToDouble(rowItemRegister.Cells[9].Value);
                                }
                                catch
                                {
                                    bb = 0.0;
                                }
                                try
                                {
                                    cc = Convert.ToDouble(rowItemRegister.Cells[10].Value);
                                }
                                catch
                                {
                                    cc = 0.0;
                                }
                                try
                                {
                                    dd = Convert.ToDouble(rowItemRegister.Cells[11].Value);
                                }
                                catch
                                {
                                    dd = 0.0;
                                }
                                try
                                {
                                    if (!((aa == 0.0) && (bb == 0.0) && (cc == 0.0) && (dd == 0.0)))
                                    {
                                        roweachregister = dataTableRegister.NewRow();
                                        roweachregister[0] = rowItemRegister.Cells[1].Value;
                                        roweachregister[1] = rowItemRegister.Cells[2].Value;
                                        roweachregister[2] = rowItemRegister.Cells[3].Value;
                                        roweachregister[3] = rowItemRegister.Cells[4].Value;
                                        roweachregister[4] = rowItemRegister.Cells[5].Value;
                                        roweachregister[5] = rowItemRegister.Cells[6].Value;
                                        roweachregister[6] = rowItemRegister.Cells[7].Value;
                                        roweachregister[7] = rowItemRegister.Cells[8].Value;
                                        roweachregister[8] = rowItemRegister.Cells[9].Value;
                                        roweachregister[9] = rowItemRegister.Cells[10].Value;
                                        roweachregister[10] = rowItemRegister.Cells[11].Value;
                                        roweachregister[11] = rowItemRegister.Cells[12].Value;
                                        dataTableRegister.Rows.Add(roweachregister);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                        {
                            // In details mode every grid row is copied, including captions, totals
                            // and blank spacer rows, so the report keeps the grid's layout.
                            foreach (DataGridViewRow rowItemRegister in dgView1.Rows)
                            {
                                {
                                    roweachregister = dataTableRegister.NewRow();
                                    roweachregister[0] = rowItemRegister.Cells[1].Value;
                                    roweachregister[1] = rowItemRegister.Cells[2].Value;
                                    roweachregister[2] = rowItemRegister.Cells[3].Value;
                                    roweachregister[3] = rowItemRegister.Cells[4].Value;
                                    roweachregister[4] = rowItemRegister.Cells[5].Value;
                                    roweachregister[5] = rowItemRegister.Cells[6].Value;
                                    roweachregister[6] = rowItemRegister.Cells[7].Value;
                                    roweachregister[7] = rowItemRegister.Cells[8].Value;
                                    roweachregister[8] = rowItemRegister.Cells[9].Value;
                                    roweachregister[9] = rowItemRegister.Cells[10].Value;
                                    roweachregister[10] = rowItemRegister.Cells[11].Value;
                                    roweachregister[11] = rowItemRegister.Cells[12].Value;
                                    dataTableRegister.Rows.Add(roweachregister);
                                }
                            }
                        }

                        // The parameters carry the company name, the first address line and the
                        // HEADINGS set by the last Show.
                        ReportParameter[] parameters = new ReportParameter[3];
                        parameters[0] = new ReportParameter("COMPANY", TELNOLOR_MDIParent.SMS_Company_Name.Trim());
                        parameters[1] = new ReportParameter("ADDRESS", TELNOLOR_MDIParent.SMS_Company_Address1.Trim());
                        parameters[2] = new ReportParameter("HEADINGS", HEADINGS);
                        reportViewer1.LocalReport.SetParameters(parameters);

                        reportViewer1.LocalReport.DisplayName = HEADINGS;
                        // The report's DataSet1 source reads through this binding source, so
                        // pointing it at the new table gives the report these rows.
                        TELNOLOR_DataTableBindingSource.DataSource = dataTableRegister;

                        // The closing-only report (G) is used whenever the check box is ticked.
                        // Otherwise summary mode uses S and details mode uses D.
                        if(checkBox1.Checked)
                        {
                            reportViewer1.LocalReport.ReportEmbeddedResource = "PRINOLIO.Store_Stock_RegisterG.rdlc";
                        }
                        else
                        {
                            if (radioButton1.Checked)
                            {
                                reportViewer1.LocalReport.ReportEmbeddedResource = "PRINOLIO.Store_Stock_RegisterS.rdlc";
                            }
                            else if (radioButton2.Checked)
                            {
                                reportViewer1.LocalReport.ReportEmbeddedResource = "PRINOLIO.Store_Stock_RegisterD.rdlc";
                            }
                        }

                        reportViewer1.RefreshReport();

                        // A preview only focuses the viewer. A direct print sends the G and S
                        // reports through AutoPrint, and the details report through the landscape
                        // print path.
                        if (PRN == "PP")
                        {
                            reportViewer1.Focus();
                        }
                        else
                        {
                            if (checkBox1.Checked)
                            {
                                AutoPrint();
                            }
                            else
                            {
                                if (radioButton1.Checked)
                                {
                                    AutoPrint();
                                }
                                else
                                {
                                    MyReportPrint_Landscape(reportViewer1);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Catch Error.\n\n" + e.Message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The second preview press restores the grid and clears the "." marker, so the
                    // next press builds the report again.
                    if (PRN == "PP")
                    {
                        BTN.Text = "";
                        dgView1.Visible = true;
                        reportViewer1.Visible = false;
                    }
                }
            }
            else
            {
                // Without the permission flag, only the authorisation message is shown and nothing
                // is rendered.
                MessageBox.Show(TELNOLOR_MDIParent.Authorisation_Message, TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Renders the report again and waits for RenderingComplete to print. Exceptions are
        /// swallowed, so a failure here shows no dialog.
        /// </summary>
        private void MyReportPrint_Landscape(ReportViewer RV)
        {
            try
            {
                RV.RefreshReport();
                // The handler fires when rendering completes and detaches itself first, so each
                // print opens at most one dialog, even when it fails.
                RV.RenderingComplete += new RenderingCompleteEventHandler(PrintMyReport_Landscape);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the print dialog for the rendered report. It then clears the viewer and releases
        /// the local report's sandbox app domain, so after printing the viewer shows nothing until
        /// a new report is built.
        /// </summary>
        public void PrintMyReport_Landscape(object sender, RenderingCompleteEventArgs e)
        {
            try
            {
                reportViewer1.RenderingComplete -= PrintMyReport_Landscape;
                reportViewer1.PrintDialog();
                reportViewer1.Clear();
                reportViewer1.LocalReport.ReleaseSandboxAppDomain();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Prints through AutoPrintClass, which is built on the viewer's LocalReport, so it uses
        /// the report resource and data that PrintReport has just set.
        /// </summary>
        void AutoPrint()
        {
            AutoPrintClass AP = new AutoPrintClass(reportViewer1.LocalReport);
            AP.Print();
        }
        #endregion
    }
}
