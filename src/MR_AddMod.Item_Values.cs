/*
 * Copies values from the current row of dgV_Second1 into the current row of dgView1, spreads an
 * amount across the item rows of dgView1 in proportion to a chosen base column, and then
 * recomputes each row's taxable value, taxes and total along with the footer labels. Both
 * spreading methods make two passes over dgView1. The first pass counts the qualifying rows (item
 * id in cell 5 above zero and a positive base value) and sums their bases. The second pass gives
 * each row a rounded proportional share, and the last qualifying row takes the remainder, so the
 * written amounts add up exactly to the amount spread.
 */
using System;
using System.Windows.Forms;

namespace PRINOLIO
{
    public partial class MR_AddMod : Form
    {
        /// <summary>
        /// Fills the current dgView1 row from the current dgV_Second1 row only when source cells 1
        /// and 2 both convert to positive integers. Otherwise it clears those targets. Every source
        /// cell it copies must hold a value, because ToString is called on each one.
        /// </summary>
        void Get_Stock_From_PO()
        {
            // A null cell converts to 0 here and leads to the clearing branch. Text that is not an
            // integer makes Convert.ToInt32 throw, and nothing in this method catches it.
            if (Convert.ToInt32(dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[1].Value) > 0 && Convert.ToInt32(dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[2].Value) > 0)
            {
                // The column mapping is not contiguous: source 1→6 and 2→7, 5–10→19–24, 11→8, and
                // 12–14→16–18.
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[6].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[1].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[7].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[2].Value.ToString();

                dgView1.Rows[dgView1.CurrentRow.Index].Cells[19].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[5].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[20].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[6].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[21].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[7].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[22].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[8].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[23].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[9].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[24].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[10].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[8].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[11].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[16].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[12].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[17].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[13].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[18].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[14].Value.ToString();

                // Source 16 and 17 go to targets 29 and 30. Source column 15 is not copied.
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[29].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[16].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[30].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[17].Value.ToString();

                // Source 18–22 fill every other target column: 32, 34, 36, 38 and 42.
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[32].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[18].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[34].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[19].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[36].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[20].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[38].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[21].Value.ToString();
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[42].Value = dgV_Second1.Rows[dgV_Second1.CurrentRow.Index].Cells[22].Value.ToString();
            }
            else
            {
                // Targets 6 and 7 become empty strings, while every other copied target is set to
                // "0.00" through a single chained assignment.
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[6].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[7].Value = "";
                dgView1.Rows[dgView1.CurrentRow.Index].Cells[19].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[20].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[21].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[22].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[23].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[24].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[8].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[16].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[17].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[18].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[29].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[30].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[32].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[34].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[36].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[38].Value = dgView1.Rows[dgView1.CurrentRow.Index].Cells[42].Value = "0.00";
            }
            // Runs on both branches: it hides and disables the popup grid and hands input back to
            // the main panel and grid.
            dgV_Second1.Visible = dgV_Second1.Enabled = false;
            panel1.Enabled = dgView1.Enabled = true;
            dgView1.Focus();
        }
        /// <summary>
        /// Spreads VAL_AMOUNT over the qualifying rows in proportion to their onAMTcell values. It
        /// writes the shared multiplier into RAT_CELLS and each row's share into AMT_CELLS. For
        /// example, 10.00 over three rows with base 1 gives a multiplier of 3.3333. With two-place
        /// rounding, the first two rows get 3.33 each and the last gets 10 − 6.66 = 3.34.
        /// </summary>
        void SET_ItemWise_PerUnitValue(double VAL_AMOUNT, int RAT_CELLS, int AMT_CELLS, int onAMTcell)
        {
            int _itemId = 0;
            int _rowPos = 0;

            double _wAMT = 0.0;
            double _amtADD = 0.0;
            double _actamt = 0.0;
            double _tempAMTADD = 0.0;
            double _tempmulAMT = 0.0;

            // _rowscnt and _termsamt come from the first pass. They are the number of qualifying
            // rows and the denominator for the multiplier.
            int _rowscnt = 0;
            double _onAmt = 0.0;

            double _termsamt = 0.0;

            // First pass. A missing or non-numeric item id or base falls into a catch and becomes
            // zero, so that row is simply not counted.
            foreach (DataGridViewRow _row in dgView1.Rows)
            {
                try
                {
                    _itemId = Convert.ToInt32(_row.Cells[5].Value.ToString());
                }
                catch
                {
                    _itemId = 0;
                }
                try
                {
                    _onAmt = Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                }
                catch
                {
                    _onAmt = 0.0;
                }
                if (_itemId > 0 && _onAmt > 0.0)
                {
                    // Parses the cell again instead of using _onAmt. The value is the same one
                    // that just passed the check.
                    _termsamt += Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                    _rowscnt++;
                }
            }
            // A non-positive VAL_AMOUNT sets both cells to "0" on every qualifying row instead of
            // distributing anything.
            if (VAL_AMOUNT > 0.0)
            {
                _actamt = VAL_AMOUNT;

                // Resets the working state left over from the first pass before the distributing
                // pass begins.
                _rowPos = _itemId = 0;

                _wAMT = _amtADD = _tempmulAMT = _tempAMTADD = 0.0;

                // Each counted row has a positive base, so _termsamt is positive here and the
                // division cannot be by zero.
                if (_rowscnt > 1)
                {
                    // With exactly two rows, the first gets its rounded share and the second gets
                    // whatever is left of the total.
                    if (_rowscnt == 2)
                    {
                        _tempmulAMT = _actamt / _termsamt;
                        foreach (DataGridViewRow _row in dgView1.Rows)
                        {
                            try
                            {
                                _itemId = Convert.ToInt32(_row.Cells[5].Value.ToString());
                            }
                            catch
                            {
                                _itemId = 0;
                            }
                            try
                            {
                                _onAmt = Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                            }
                            catch
                            {
                                _onAmt = 0.0;
                            }
                            if (_itemId > 0 && _onAmt > 0.0)
                            {
                                // _rowPos records whether the first qualifying row has already
                                // been handled.
                                if (_rowPos == 0)
                                {
                                    _wAMT = _onAmt;
                                    // The rate cell receives the raw double multiplier,
                                    // unformatted, while the amount cell receives a formatted
                                    // string.
                                    _row.Cells[RAT_CELLS].Value = _tempmulAMT;
                                    _row.Cells[AMT_CELLS].Value = Math.Round(_wAMT * _tempmulAMT, TELNOLOR_MDIParent.SMS_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                    // Reads back the displayed string, so the remainder is
                                    // computed from exactly the amount the user sees.
                                    _tempAMTADD = Convert.ToDouble(_row.Cells[AMT_CELLS].Value.ToString());
                                    _rowPos++;
                                }
                                else
                                {
                                    _row.Cells[RAT_CELLS].Value = _tempmulAMT;
                                    // The remainder is only formatted, not passed through
                                    // Math.Round. It takes up all the rounding difference.
                                    _row.Cells[AMT_CELLS].Value = (_actamt - _tempAMTADD).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With three or more rows, _rowPos counts down from _rowscnt. For three
                        // rows it goes 3→2→1, so the third qualifying row is the one that sees 1
                        // and receives the remainder.
                        _rowPos = _rowscnt;
                        _amtADD = 0.0;
                        _tempmulAMT = _actamt / _termsamt;
                        foreach (DataGridViewRow _row in dgView1.Rows)
                        {
                            try
                            {
                                _itemId = Convert.ToInt32(_row.Cells[5].Value.ToString());
                            }
                            catch
                            {
                                _itemId = 0;
                            }
                            try
                            {
                                _onAmt = Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                            }
                            catch
                            {
                                _onAmt = 0.0;
                            }
                            if (_itemId > 0 && _onAmt > 0.0)
                            {
                                // This works because the second pass sees the same qualifying rows
                                // as the first, and the grid is not changed between the two
                                // passes.
                                if (_rowPos == 1)
                                {
                                    _row.Cells[RAT_CELLS].Value = _tempmulAMT;
                                    _row.Cells[AMT_CELLS].Value = (_actamt - _amtADD).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                }
                                else
                                {
                                    _wAMT = _onAmt;
                                    _row.Cells[RAT_CELLS].Value = _tempmulAMT;
                                    _row.Cells[AMT_CELLS].Value = Math.Round(_wAMT * _tempmulAMT, TELNOLOR_MDIParent.SMS_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                    // Accumulates the rounded displayed amounts of every row
                                    // except the last. That sum is subtracted from the total when
                                    // the last row is reached.
                                    _amtADD += Convert.ToDouble(_row.Cells[AMT_CELLS].Value);
                                    _rowPos--;
                                }
                            }
                        }
                    }
                }
                else if (_rowscnt != 0)
                {
                    // A single qualifying row receives the whole amount as a formatted string in
                    // both the rate and the amount cell. When no rows qualify, nothing is written.
                    foreach (DataGridViewRow _row in dgView1.Rows)
                    {
                        try
                        {
                            _itemId = Convert.ToInt32(_row.Cells[5].Value.ToString());
                        }
                        catch
                        {
                            _itemId = 0;
                        }
                        try
                        {
                            _onAmt = Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                        }
                        catch
                        {
                            _onAmt = 0.0;
                        }
                        if (_itemId > 0 && _onAmt > 0.0)
                        {
                            _row.Cells[RAT_CELLS].Value = _row.Cells[AMT_CELLS].Value = _actamt.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                        }
                    }
                }
            }
            else
            {
                // Non-positive amount: qualifying rows are zeroed in both target cells.
                foreach (DataGridViewRow _row in dgView1.Rows)
                {
                    try
                    {
                        _itemId = Convert.ToInt32(_row.Cells[5].Value.ToString());
                    }
                    catch
                    {
                        _itemId = 0;
                    }
                    try
                    {
                        _onAmt = Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                    }
                    catch
                    {
                        _onAmt = 0.0;
                    }
                    if (_itemId > 0 && _onAmt > 0.0)
                    {
                        _row.Cells[RAT_CELLS].Value = _row.Cells[AMT_CELLS].Value = "0";
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same two-pass proportional spread as SET_ItemWise_PerUnitValue, but writes only
        /// into column CELLS and has no rate column. It then recomputes taxable value, taxes and
        /// totals for every row with a positive cell 25 and refreshes the footer labels.
        /// </summary>
        void SET_BasicValue_TO_TaxableValue_WITH_ItemWise(double VAL_AMOUNT, int CELLS, int onAMTcell)
        {
            int _itemId = 0;
            int _rowPos = 0;

            double _wAMT = 0.0;
            double _amtADD = 0.0;
            double _actamt = 0.0;
            double _tempAMTADD = 0.0;
            double _tempmulAMT = 0.0;

            int _rowscnt = 0;
            double _onAmt = 0.0;

            // This is the denominator: the sum of the onAMTcell values of the rows counted in the
            // first pass.
            double _termsamt = 0.0;

            foreach (DataGridViewRow _row in dgView1.Rows)
            {
                try
                {
                    _itemId = Convert.ToInt32(_row.Cells[5].Value.ToString());
                }
                catch
                {
                    _itemId = 0;
                }
                try
                {
                    _onAmt = Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                }
                catch
                {
                    _onAmt = 0.0;
                }
                if (_itemId > 0 && _onAmt > 0.0)
                {
                    _termsamt += Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                    _rowscnt++;
                }
            }
            if (VAL_AMOUNT > 0.0)
            {
                _actamt = VAL_AMOUNT;

                _rowPos = _itemId = 0;

                _wAMT = _amtADD = _tempmulAMT = _tempAMTADD = 0.0;

                if (_rowscnt > 1)
                {
                    if (_rowscnt == 2)
                    {
                        // This is the amount per unit of base value. Each non-last row's share is
                        // its base times this value, rounded.
                        _tempmulAMT = _actamt / _termsamt;
                        foreach (DataGridViewRow _row in dgView1.Rows)
                        {
                            try
                            {
                                _itemId = Convert.ToInt32(_row.Cells[5].Value.ToString());
                            }
                            catch
                            {
                                _itemId = 0;
                            }
                            try
                            {
                                _onAmt = Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                            }
                            catch
                            {
                                _onAmt = 0.0;
                            }
                            if (_itemId > 0 && _onAmt > 0.0)
                            {
                                if (_rowPos == 0)
                                {
                                    _wAMT = _onAmt;
                                    _row.Cells[CELLS].Value = Math.Round(_wAMT * _tempmulAMT, TELNOLOR_MDIParent.SMS_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                    // Keeps the displayed first share so the second row can take
                                    // exactly total minus shown value.
                                    _tempAMTADD = Convert.ToDouble(_row.Cells[CELLS].Value.ToString());
                                    _rowPos++;
                                }
                                else
                                {
                                    _row.Cells[CELLS].Value = (_actamt - _tempAMTADD).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same countdown as before: rows before the last add their rounded shares
                        // to _amtADD, and the row where _rowPos is 1 gets the remainder.
                        _rowPos = _rowscnt;
                        _amtADD = 0.0;
                        _tempmulAMT = _actamt / _termsamt;
                        foreach (DataGridViewRow _row in dgView1.Rows)
                        {
                            try
                            {
                                _itemId = Convert.ToInt32(_row.Cells[5].Value.ToString());
                            }
                            catch
                            {
                                _itemId = 0;
                            }
                            try
                            {
                                _onAmt = Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                            }
                            catch
                            {
                                _onAmt = 0.0;
                            }
                            if (_itemId > 0 && _onAmt > 0.0)
                            {
                                if (_rowPos == 1)
                                {
                                    // The last qualifying row's value is total minus the sum of
                                    // the earlier rounded shares. It can differ from its own
                                    // proportional share by the accumulated rounding.
                                    _row.Cells[CELLS].Value = (_actamt - _amtADD).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                }
                                else
                                {
                                    _wAMT = _onAmt;
                                    _row.Cells[CELLS].Value = Math.Round(_wAMT * _tempmulAMT, TELNOLOR_MDIParent.SMS_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                                    _amtADD += Convert.ToDouble(_row.Cells[CELLS].Value);
                                    _rowPos--;
                                }
                            }
                        }
                    }
                }
                else if (_rowscnt != 0)
                {
                    foreach (DataGridViewRow _row in dgView1.Rows)
                    {
                        try
                        {
                            _itemId = Convert.ToInt32(_row.Cells[5].Value.ToString());
                        }
                        catch
                        {
                            _itemId = 0;
                        }
                        try
                        {
                            _onAmt = Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                        }
                        catch
                        {
                            _onAmt = 0.0;
                        }
                        if (_itemId > 0 && _onAmt > 0.0)
                        {
                            // With only one qualifying row, that row takes the full amount.
                            _row.Cells[CELLS].Value = _actamt.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                        }
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow _row in dgView1.Rows)
                {
                    try
                    {
                        _itemId = Convert.ToInt32(_row.Cells[5].Value.ToString());
                    }
                    catch
                    {
                        _itemId = 0;
                    }
                    try
                    {
                        _onAmt = Convert.ToDouble(_row.Cells[onAMTcell].Value.ToString());
                    }
                    catch
                    {
                        _onAmt = 0.0;
                    }
                    if (_itemId > 0 && _onAmt > 0.0)
                    {
                        // A non-positive amount writes "0" to CELLS on each qualifying row before
                        // taxes are recalculated from the cells.
                        _row.Cells[CELLS].Value = "0";
                    }
                }
            }
            // These totals are built only from rows that the recalculation loop below processes
            // completely.
            double _tottaxable = 0.0, _totigst = 0.0, _totcgst = 0.0, _totsgst = 0.0, _totcess1 = 0.0, _totcess2 = 0.0, _actinvamt = 0.0;

            foreach (DataGridViewRow _row in dgView1.Rows)
            {
                try
                {
                    // This step qualifies rows on cell 25 rather than on onAMTcell. The outer
                    // empty catch means a conversion error ends work on that row partway through.
                    // Cells already written stay written, and the row adds nothing to the totals.
                    if (Convert.ToInt32(_row.Cells[5].Value.ToString()) > 0 && Convert.ToDouble(_row.Cells[25].Value.ToString()) > 0)
                    {

                        // Cell 28 = cell 25 + cell 26 − cell 27. For example, 1000 + 50 − 20 gives
                        // 1030.00.
                        _row.Cells[28].Value = (Convert.ToDouble(_row.Cells[25].Value) + Convert.ToDouble(_row.Cells[26].Value) - Convert.ToDouble(_row.Cells[27].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

                        try
                        {
                            // When the party state code equals the company state code, cell 31 is
                            // zeroed and cells 33 and 35 each get cell 28 × cell 32 / 100. For
                            // example, 1030 at 9 gives 92.70 in each. Otherwise only cell 31 gets
                            // cell 28 × cell 30 / 100; for example, 1030 at 18 gives 185.40.
                            if (PartyState_Code == TELNOLOR_MDIParent.SMS_Company_StateCode)
                            {
                                _row.Cells[31].Value = "0";
                                _row.Cells[33].Value = _row.Cells[35].Value = Math.Round(Convert.ToDouble(_row.Cells[28].Value) * Convert.ToDouble(_row.Cells[32].Value) / 100.0, TELNOLOR_MDIParent.SMS_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                            }
                            else
                            {
                                _row.Cells[33].Value = _row.Cells[35].Value = "0";
                                _row.Cells[31].Value = Math.Round(Convert.ToDouble(_row.Cells[28].Value) * Convert.ToDouble(_row.Cells[30].Value) / 100.0, TELNOLOR_MDIParent.SMS_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
                            }
                        }
                        catch
                        {
                            // Any failure in the tax step, such as a blank rate cell, zeroes all
                            // three tax cells and lets the row continue.
                            _row.Cells[31].Value = _row.Cells[33].Value = _row.Cells[35].Value = "0";
                        }
                        // Cells 36–39 are forced to "0". This overwrites any values
                        // Get_Stock_From_PO copied into 36 and 38.
                        _row.Cells[36].Value = _row.Cells[37].Value = _row.Cells[38].Value = _row.Cells[39].Value = "0";

                        // The row total in cell 41 is the taxable value plus the cells 31, 33, 35,
                        // 37 and 39. Since 37 and 39 were just zeroed, it amounts to taxable value
                        // plus the tax cells.
                        _row.Cells[41].Value = (Convert.ToDouble(_row.Cells[28].Value) + Convert.ToDouble(_row.Cells[31].Value) + Convert.ToDouble(_row.Cells[33].Value) + Convert.ToDouble(_row.Cells[35].Value) + Convert.ToDouble(_row.Cells[37].Value) + Convert.ToDouble(_row.Cells[39].Value)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);

                        // Totals are parsed from the formatted cell strings, so each footer figure
                        // equals the sum of the row values shown.
                        _tottaxable += Convert.ToDouble(_row.Cells[28].Value);
                        _totigst += Convert.ToDouble(_row.Cells[31].Value);
                        _totcgst += Convert.ToDouble(_row.Cells[33].Value);
                        _totsgst += Convert.ToDouble(_row.Cells[35].Value);
                        _totcess1 += Convert.ToDouble(_row.Cells[37].Value);
                        _totcess2 += Convert.ToDouble(_row.Cells[39].Value);
                        _actinvamt += Convert.ToDouble(_row.Cells[41].Value);
                    }
                }
                catch { }
            }

            // Labels 25, 31, 27, 29, 33 and 35 show the totals of cells 28, 31, 33, 35, 37 and 39
            // respectively.
            label25.Text = _tottaxable.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label31.Text = _totigst.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label27.Text = _totcgst.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label29.Text = _totsgst.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label33.Text = _totcess1.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            label35.Text = _totcess2.ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
            // Label 17 adds the numbers in ntBox10 and ntBox12 to the summed row totals. These
            // parses are outside any catch, so empty or non-numeric text throws here after the
            // other labels have already been updated.
            label17.Text = (_actinvamt + Convert.ToDouble(ntBox10.Text) + Convert.ToDouble(ntBox12.Text)).ToString(TELNOLOR_MDIParent.SMS_StringRoundof_2Digit);
        }
    }
}
