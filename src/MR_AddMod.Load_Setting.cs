/*
 * Rebuilds the two item grids of the MR_AddMod form from scratch and, when label1 shows the
 * SMS_Entry_ADD text and the form was not opened directly, proposes the next entry number in
 * ntBox1. That number is a data-layer maximum plus one, and any failure falls back to 1. dgView1
 * becomes an editable sixty-column grid whose visible set depends on two settings read from
 * TELNOLOR_MDIParent: SMS_Company_Item_BARCode shows one extra column, and an SMS_User_Code of 1
 * shows twenty-one more. In SMS_Entry_MOD mode its two combo-box columns are filled from head-name
 * and item-name tables before any column is added. dgV_Second1 is then rebuilt the same way as a
 * hidden, read-only, full-row-select grid of twenty-three columns. The order of the Columns.Add
 * calls, not the order of declaration, fixes the index of every cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SSTools;
using PRINOLIO.BusinessLayer;
using PRINOLIO.DataLayer;
namespace PRINOLIO
{
    public partial class MR_AddMod : Form
    {
        /// <summary>
        /// Takes no parameters and returns nothing. It reads DirectOpen, label1.Text and the
        /// TELNOLOR_MDIParent settings, then writes ntBox1, PartyState_Code, dgView1 and
        /// dgV_Second1.
        /// </summary>
        private void Load_Setting()
        {
            // The number is proposed only when DirectOpen is false and label1 holds the
            // SMS_Entry_ADD text; in every other case ntBox1 keeps whatever it already holds.
            // Because the test uses &&, the label comparison is skipped whenever DirectOpen is
            // true.
            if ((DirectOpen == false) && this.label1.Text == TELNOLOR_MDIParent.SMS_Entry_ADD)
            {
                try
                {
                    // Queries the current maximum entry number with argument 1 and adds one, so a
                    // maximum of 41 shows 42. Convert.ToInt32 turns a null result into 0, so a
                    // missing maximum also shows 1.
                    ntBox1.Text = (Convert.ToInt32(DataLayer.DataProvider_Reporting.Get_MAX_MR_EntryNumber_inFY(1)) + 1).ToString();
                }
                catch
                {
                    // Any exception is swallowed here and the box restarts at 1 with no message.
                    // That covers a failure in the query itself and a value Convert.ToInt32 cannot
                    // convert, such as DBNull or non-numeric text.
                    ntBox1.Text = "1";
                }
            }
            // Set on every call, whatever the mode, so each reload puts PartyState_Code back to
            // the company's SMS_Company_StateCode value.
            PartyState_Code = TELNOLOR_MDIParent.SMS_Company_StateCode;

            // EditOnEnter puts a cell into edit mode as soon as it gets focus. A combo-box cell
            // then shows its editor, and a text cell takes typing, without a click or F2.
            this.dgView1.EditMode = DataGridViewEditMode.EditOnEnter;
            // Both flags are set to false together. With ReadOnly false at grid level, each
            // column's own ReadOnly setting decides which cells the user can edit.
            this.dgView1.Enabled = this.dgView1.ReadOnly = false;

            // Clearing rows and columns first lets Load_Setting run again on the same form without
            // appending a second set of columns after the first.
            dgView1.Rows.Clear();
            dgView1.Columns.Clear();
            // col1 ends up at index 0. It is hidden, but each row still holds a cell for it, so it
            // can carry a value without showing.
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col1.HeaderText = "SR.";
            col1.Visible = false;
            col1.Width = 50;
            col1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            DataGridViewTextBoxColumn col1_2 = new DataGridViewTextBoxColumn();
            // When SMS_Company_Item_BARCode equals 1, col1_2 becomes a visible, editable 50-pixel
            // column at index 1. Any other value leaves it hidden, so the visible width of dgView1
            // grows by 50 only in the first case.
            if (TELNOLOR_MDIParent.SMS_Company_Item_BARCode == 1)
            {
                col1_2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                col1_2.HeaderText = "SR.";
                col1_2.Width = 50;
                col1_2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                col1_2.Visible = false;
            }

            // col2, col2_2, col3, col4, col5 and col9 to col12 get no header, width or alignment.
            // They only keep per-row cells at fixed indices without showing them.
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();

            DataGridViewTextBoxColumn col2_2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col9 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col10 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col11 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col12 = new DataGridViewTextBoxColumn();
            // A single chained assignment hides all nine. Assignment is right-associative, so
            // col9.Visible is set to false first and that value flows left to every other column
            // in the chain.
            col2.Visible = col2_2.Visible = col3.Visible = col4.Visible = col5.Visible =
                col10.Visible = col11.Visible = col12.Visible = col9.Visible = false;

            // A combo-box column that ends up at index 2. Its drop-down list stays empty unless
            // the SMS_Entry_MOD branch below fills Items.
            DataGridViewComboBoxColumn col2_1 = new DataGridViewComboBoxColumn(); //-- Head Name
            col2_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col2_1.HeaderText = "Head Name";
            col2_1.Width = 250;
            col2_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Like the head-name column, this combo at index 4 gets list entries only in the
            // SMS_Entry_MOD branch.
            DataGridViewComboBoxColumn col3_1 = new DataGridViewComboBoxColumn(); //-- Item Name
            col3_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col3_1.HeaderText = "Products name";
            col3_1.Width = 250;
            col3_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // A button column headed Stock at index 15. Its cells are clickable buttons rather
            // than text, and the column is explicitly left editable.
            DataGridViewButtonColumn col0 = new DataGridViewButtonColumn();
            col0.HeaderText = "Stock";
            col0.ReadOnly = false;
            col0.Visible = true;
            col0.Width = 50;
            col0.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Quantity, at index 16, has no ReadOnly setting. That makes it one of the few visible
            // columns every user can type into.
            DataGridViewTextBoxColumn colx1 = new DataGridViewTextBoxColumn();
            colx1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colx1.HeaderText = "Quantity";
            colx1.Width = 120;
            colx1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // UNIT is read-only, so its cells can be filled only by code, never by typing.
            DataGridViewTextBoxColumn col2_3 = new DataGridViewTextBoxColumn();
            col2_3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col2_3.HeaderText = "UNIT";
            col2_3.ReadOnly = true;
            col2_3.Width = 100;
            col2_3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // These twenty-one columns are always created and added: col2_3_2, col3_3 to col3_7,
            // col6_1_2 and col14 to col27. Depending on SMS_User_Code, they are then either
            // labelled and sized or hidden.
            DataGridViewTextBoxColumn col2_3_2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3_3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3_4 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3_5 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3_6 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3_7 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col6_1_2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col14 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col15 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col16 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col17 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col18 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col19 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col20 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col21 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col22 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col23 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col24 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col25 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col26 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col27 = new DataGridViewTextBoxColumn();

            // Only an SMS_User_Code of exactly 1 shows these columns; any other value keeps them
            // hidden. All twenty-one are added either way, so column indices are the same for
            // every user and only visibility changes.
            if (TELNOLOR_MDIParent.SMS_User_Code == 1)
            {
                #region User Perspective
                // In this branch none of these columns is marked ReadOnly, so a user with code 1
                // can type into every one of them directly.
                col2_3_2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col2_3_2.HeaderText = "H-Code";
                col2_3_2.Width = 100;
                col2_3_2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col3_3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col3_3.HeaderText = "I-Code";
                col3_3.Width = 100;
                col3_3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col3_4.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col3_4.HeaderText = "Dg-Code";
                col3_4.Width = 100;
                col3_4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col3_5.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col3_5.HeaderText = "PerBox";
                col3_5.Width = 100;
                col3_5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col3_6.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col3_6.HeaderText = "Rfq_ID";
                col3_6.Width = 100;
                col3_6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col3_7.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col3_7.HeaderText = "Rfqi_ID";
                col3_7.Width = 100;
                col3_7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col6_1_2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col6_1_2.HeaderText = "UCode";
                col6_1_2.Width = 100;
                col6_1_2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // col14 to col26 each take width 125 and right alignment, which adds 1625 pixels
                // when shown. With the seven 100-pixel code columns and the 100-pixel HSN/SAC
                // column, this branch widens the visible grid by 2425 pixels.
                col14.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col14.HeaderText = "TCSc_PUnit";
                col14.Width = 125;
                col14.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col15.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col15.HeaderText = "TCSc_Value";
                col15.Width = 125;
                col15.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col16.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col16.HeaderText = "TCSh_PUnit";
                col16.Width = 125;
                col16.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col17.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col17.HeaderText = "TCSh_Value";
                col17.Width = 125;
                col17.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col18.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col18.HeaderText = "Fre_PUnit";
                col18.Width = 125;
                col18.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col19.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col19.HeaderText = "Fre_Value";
                col19.Width = 125;
                col19.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col20.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col20.HeaderText = "Lab_PUnit";
                col20.Width = 125;
                col20.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col21.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col21.HeaderText = "Lab_Value";
                col21.Width = 125;
                col21.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col22.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col22.HeaderText = "ADD_PUnit";
                col22.Width = 125;
                col22.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col23.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col23.HeaderText = "ADD_Value";
                col23.Width = 125;
                col23.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col24.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col24.HeaderText = "LESS_PUnit";
                col24.Width = 125;
                col24.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col25.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col25.HeaderText = "LESS_Value";
                col25.Width = 125;
                col25.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col26.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col26.HeaderText = "Final Rates";
                col26.Width = 125;
                col26.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // HSN/SAC is left-aligned in both header and cells, unlike the right-aligned
                // columns set up just before it.
                col27.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                col27.HeaderText = "HSN/SAC";
                col27.Width = 100;
                col27.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                #endregion
            }
            else
            {
                // Each of the twenty-one columns configured in the branch above is hidden here in
                // one chained assignment. A column added to that branch but left out of this chain
                // would show for all users.
                col2_3_2.Visible = col3_3.Visible = col3_4.Visible = col3_5.Visible = col3_6.Visible =
                    col3_7.Visible = col6_1_2.Visible = col14.Visible = col15.Visible = col16.Visible =
                    col17.Visible = col18.Visible = col19.Visible = col20.Visible = col21.Visible =
                    col22.Visible = col23.Visible = col24.Visible = col25.Visible = col26.Visible =
                    col27.Visible = false;
            }

            // Every column from here to Total is read-only, so its cells are written only by code.
            // These columns have the same Visible flag for every user.
            DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
            col6.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col6.HeaderText = "List Rate";
            col6.ReadOnly = true;
            col6.Width = 125;
            col6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();
            col7.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col7.HeaderText = "Add ?%";
            col7.ReadOnly = true;
            col7.Width = 125;
            col7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // col71 and col81 are hidden and sit right after the visible col7 and col8. The
            // visible pair takes indices 20 and 22, and the hidden pair takes 21 and 23.
            DataGridViewTextBoxColumn col71 = new DataGridViewTextBoxColumn();
            col71.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col71.HeaderText = "Add 2";
            col71.ReadOnly = true;
            col71.Visible = false;
            col71.Width = 125;
            col71.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col8 = new DataGridViewTextBoxColumn();
            col8.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col8.HeaderText = "Less ?%";
            col8.ReadOnly = true;
            col8.Width = 125;
            col8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col81 = new DataGridViewTextBoxColumn();
            col81.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col81.HeaderText = "Less 2";
            col81.ReadOnly = true;
            col81.Visible = false;
            col81.Width = 125;
            col81.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col19_1 = new DataGridViewTextBoxColumn();
            col19_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col19_1.HeaderText = "Rate";
            col19_1.ReadOnly = true;
            col19_1.Width = 125;
            col19_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col20_1 = new DataGridViewTextBoxColumn();
            col20_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col20_1.HeaderText = "Basic Value";
            col20_1.ReadOnly = true;
            col20_1.Width = 140;
            col20_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Addition and Discount, at indices 26 and 27, are followed by Taxable at 28. All
            // three are read-only and visible.
            DataGridViewTextBoxColumn col13_1 = new DataGridViewTextBoxColumn();
            col13_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col13_1.HeaderText = "Addition";
            col13_1.ReadOnly = true;
            col13_1.Width = 100;
            col13_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col12_1 = new DataGridViewTextBoxColumn();
            col12_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col12_1.HeaderText = "Discount";
            col12_1.ReadOnly = true;
            col12_1.Width = 100;
            col12_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col10_1 = new DataGridViewTextBoxColumn();
            col10_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col10_1.HeaderText = "Taxable";
            col10_1.ReadOnly = true;
            col10_1.Width = 100;
            col10_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The tax columns alternate a hidden R/o column with a visible amount column. R/o GST
            // shows at 29, and the IGST, CGST and SGST amounts show at 31, 33 and 35. The rate
            // columns 30, 32 and 34 and both CESS pairs, 36 to 39, stay hidden.
            DataGridViewTextBoxColumn col11_1 = new DataGridViewTextBoxColumn();
            col11_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col11_1.HeaderText = "R/o GST";
            col11_1.ReadOnly = true;
            col11_1.Width = 100;
            col11_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col11_1_2 = new DataGridViewTextBoxColumn();
            col11_1_2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col11_1_2.HeaderText = "R/o IGST";
            col11_1_2.ReadOnly = true;
            col11_1_2.Visible = false;
            col11_1_2.Width = 125;
            col11_1_2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col11_1_3 = new DataGridViewTextBoxColumn();
            col11_1_3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col11_1_3.HeaderText = "IGST Amt";
            col11_1_3.ReadOnly = true;
            col11_1_3.Width = 125;
            col11_1_3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col11_1_4 = new DataGridViewTextBoxColumn();
            col11_1_4.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col11_1_4.HeaderText = "R/o CGST";
            col11_1_4.ReadOnly = true;
            col11_1_4.Visible = false;
            col11_1_4.Width = 125;
            col11_1_4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col11_1_5 = new DataGridViewTextBoxColumn();
            col11_1_5.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col11_1_5.HeaderText = "CGST Amt";
            col11_1_5.ReadOnly = true;
            col11_1_5.Width = 125;
            col11_1_5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col11_1_6 = new DataGridViewTextBoxColumn();
            col11_1_6.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col11_1_6.HeaderText = "R/o SGST";
            col11_1_6.ReadOnly = true;
            col11_1_6.Visible = false;
            col11_1_6.Width = 125;
            col11_1_6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col11_1_7 = new DataGridViewTextBoxColumn();
            col11_1_7.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col11_1_7.HeaderText = "SGST Amt";
            col11_1_7.ReadOnly = true;
            col11_1_7.Width = 125;
            col11_1_7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Both columns of each CESS pair are hidden, unlike the IGST, CGST and SGST pairs,
            // where the amount column shows.
            DataGridViewTextBoxColumn col11_1_8 = new DataGridViewTextBoxColumn();
            col11_1_8.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col11_1_8.HeaderText = "R/o CESS1";
            col11_1_8.ReadOnly = true;
            col11_1_8.Visible = false;
            col11_1_8.Width = 125;
            col11_1_8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col11_1_9 = new DataGridViewTextBoxColumn();
            col11_1_9.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col11_1_9.HeaderText = "CESS1 Amt";
            col11_1_9.ReadOnly = true;
            col11_1_9.Visible = false;
            col11_1_9.Width = 125;
            col11_1_9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col11_1_10 = new DataGridViewTextBoxColumn();
            col11_1_10.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col11_1_10.HeaderText = "R/o CESS2";
            col11_1_10.ReadOnly = true;
            col11_1_10.Visible = false;
            col11_1_10.Width = 125;
            col11_1_10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col11_1_11 = new DataGridViewTextBoxColumn();
            col11_1_11.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col11_1_11.HeaderText = "CESS2 Amt";
            col11_1_11.ReadOnly = true;
            col11_1_11.Visible = false;
            col11_1_11.Width = 125;
            col11_1_11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Total lands at index 41, right after the hidden col9 at 40.
            DataGridViewTextBoxColumn col12_2 = new DataGridViewTextBoxColumn();
            col12_2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col12_2.HeaderText = "Total";
            col12_2.ReadOnly = true;
            col12_2.Width = 125;
            col12_2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Remarks is neither read-only nor hidden, so like Quantity it stays editable for
            // every user. It lands at index 42.
            DataGridViewTextBoxColumn col28 = new DataGridViewTextBoxColumn();
            col28.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col28.HeaderText = "Remarks";
            col28.Width = 250;
            col28.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // The combo lists are filled only when label1 holds the SMS_Entry_MOD text; in any
            // other mode both drop-downs start empty. A combo cell whose value is not among its
            // Items raises the grid's DataError event, so a value shown in these columns needs a
            // matching list entry.
            if (label1.Text == TELNOLOR_MDIParent.SMS_Entry_MOD)
            {
                // A fresh DataObject, with nothing set on it here, is passed to both queries.
                BusinessLayer.DataObject ItemProfile_BO_DataObject = new BusinessLayer.DataObject();
                DataTable dt2 = DataLayer.DataProvider_Reporting.List_ALL_ItemHeadName_From_ItemHeadProfile(ItemProfile_BO_DataObject);

                // Each row adds its ih_name text in table order. A repeated name is added again,
                // an empty table leaves the list empty, and a table without an ih_name column
                // makes the indexer throw ArgumentException.
                foreach (DataRow dr2 in dt2.Rows)
                {
                    col2_1.Items.Add(dr2["ih_name"].ToString());
                }
                // The same DataObject is reused for the item-name query, and each row's ii_name
                // fills the Products name column the same way.
                DataTable dt3 = DataLayer.DataProvider_Reporting.GET_ALL_ItemName_From_Profile(ItemProfile_BO_DataObject);
                foreach (DataRow dr2 in dt3.Rows)
                {
                    col3_1.Items.Add(dr2["ii_name"].ToString());
                }
            }
            // The add order sets each column's index: col1 is 0, Head Name 2, Products name 4,
            // Stock 15, Quantity 16, UNIT 17, List Rate 19, Rate 24 and Taxable 28. Cells read or
            // written by index rely on this order, so inserting or moving a column shifts every
            // later index.
            dgView1.Columns.Add(col1);
            dgView1.Columns.Add(col1_2);
            dgView1.Columns.Add(col2_1);
            dgView1.Columns.Add(col2_3_2);
            dgView1.Columns.Add(col3_1);
            dgView1.Columns.Add(col3_3);
            dgView1.Columns.Add(col3_6);
            dgView1.Columns.Add(col3_7);
            dgView1.Columns.Add(col3_4);
            dgView1.Columns.Add(col3_5);
            dgView1.Columns.Add(col2);
            dgView1.Columns.Add(col2_2);
            dgView1.Columns.Add(col3);
            dgView1.Columns.Add(col4);
            dgView1.Columns.Add(col5);
            dgView1.Columns.Add(col0);
            dgView1.Columns.Add(colx1);
            dgView1.Columns.Add(col2_3);
            dgView1.Columns.Add(col6_1_2);
            dgView1.Columns.Add(col6);
            dgView1.Columns.Add(col7);
            dgView1.Columns.Add(col71);
            dgView1.Columns.Add(col8);
            dgView1.Columns.Add(col81);
            dgView1.Columns.Add(col19_1);
            dgView1.Columns.Add(col20_1);
            dgView1.Columns.Add(col13_1);
            dgView1.Columns.Add(col12_1);
            dgView1.Columns.Add(col10_1);
            dgView1.Columns.Add(col11_1);
            dgView1.Columns.Add(col11_1_2);
            dgView1.Columns.Add(col11_1_3);
            dgView1.Columns.Add(col11_1_4);
            dgView1.Columns.Add(col11_1_5);
            dgView1.Columns.Add(col11_1_6);
            dgView1.Columns.Add(col11_1_7);
            dgView1.Columns.Add(col11_1_8);
            dgView1.Columns.Add(col11_1_9);
            dgView1.Columns.Add(col11_1_10);
            dgView1.Columns.Add(col11_1_11);
            dgView1.Columns.Add(col9);
            dgView1.Columns.Add(col12_2);
            dgView1.Columns.Add(col28);
            dgView1.Columns.Add(col10);
            dgView1.Columns.Add(col11);
            dgView1.Columns.Add(col12);

            // col14 to col27 are appended last, at indices 46 to 59, for sixty columns in all.
            // They sit after Remarks and the hidden col10 to col12, even though they were
            // configured earlier.
            dgView1.Columns.Add(col14);
            dgView1.Columns.Add(col15);
            dgView1.Columns.Add(col16);
            dgView1.Columns.Add(col17);
            dgView1.Columns.Add(col18);
            dgView1.Columns.Add(col19);
            dgView1.Columns.Add(col20);
            dgView1.Columns.Add(col21);
            dgView1.Columns.Add(col22);
            dgView1.Columns.Add(col23);
            dgView1.Columns.Add(col24);
            dgView1.Columns.Add(col25);
            dgView1.Columns.Add(col26);
            dgView1.Columns.Add(col27);
            // With SMS_User_Code not 1 and the barcode setting off, nineteen columns show, summing
            // 250+250+50+120+100+125*4+140+100*4+125*3+125+250 = 2560 pixels. The barcode setting
            // adds 50, and user code 1 adds 2425.
            dgView1.Refresh();

            // DGV_Second Settings:
            dgV_Second1.EditMode = DataGridViewEditMode.EditProgrammatically;
            // The second grid is for display only. EditProgrammatically together with ReadOnly
            // keeps the user from editing cells, and FullRowSelect makes a click select the whole
            // row.
            dgV_Second1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The chained assignment sets both AllowUserToAddRows and Visible to false. The grid
            // therefore starts hidden and without the blank new-row line.
            dgV_Second1.Visible = dgV_Second1.AllowUserToAddRows = false;
            dgV_Second1.ReadOnly = true;
            // Here columns are cleared before rows, the reverse of dgView1. Either way the grid is
            // empty before the new columns go in, so repeated calls do not duplicate them.
            dgV_Second1.Columns.Clear();
            dgV_Second1.Rows.Clear();
            // col_1 is hidden and takes index 0, like col1 in the main grid.
            DataGridViewTextBoxColumn col_1 = new DataGridViewTextBoxColumn();
            col_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_1.HeaderText = "SR.";
            col_1.Visible = false;
            col_1.Width = 50;
            col_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Eight columns follow the same SMS_User_Code rule as the main grid: col_2, col_3,
            // col_3_1, col_9, col_11, col_15, col_20 and col_24. They are labelled and sized when
            // the code is 1 and hidden otherwise, but always added.
            DataGridViewTextBoxColumn col_2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_3_1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_9 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_11 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_15 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_20 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_24 = new DataGridViewTextBoxColumn();

            if (TELNOLOR_MDIParent.SMS_User_Code == 1)
            {
                #region User Perspective
                col_2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_2.HeaderText = "PO ID";
                col_2.Width = 100;
                col_2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col_3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_3.HeaderText = "POi ID";
                col_3.Width = 100;
                col_3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // qDigit:
                col_3_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                // qDigit ends up at index 11, between Rate and Qty, rather than next to the PO
                // columns it is declared with.
                col_3_1.HeaderText = "qDigit";
                col_3_1.Width = 125;
                col_3_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col_9.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_9.HeaderText = "PGI2_Add2";
                col_9.Width = 125;
                col_9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col_11.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_11.HeaderText = "PGI2_Less2";
                col_11.Width = 125;
                col_11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col_15.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_15.HeaderText = "UnitCode";
                col_15.Width = 125;
                col_15.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col_20.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_20.HeaderText = "CESS1";
                col_20.Width = 100;
                col_20.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                col_24.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col_24.HeaderText = "CESS2";
                col_24.Width = 100;
                col_24.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                #endregion
            }
            else
            {
                // All eight are hidden in one chain. A column added to the branch above but not to
                // this chain would show for every user.
                col_2.Visible = col_3.Visible = col_3_1.Visible =
                    col_9.Visible = col_11.Visible = col_15.Visible = col_20.Visible = col_24.Visible = false;
            }

            // Every column from here on is visible for every user except Taxable. None needs its
            // own ReadOnly flag, because grid-level ReadOnly true already blocks editing.
            DataGridViewTextBoxColumn col_6 = new DataGridViewTextBoxColumn();
            col_6.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_6.HeaderText = "PO No";
            col_6.Width = 80;
            col_6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn col_7 = new DataGridViewTextBoxColumn();
            col_7.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_7.HeaderText = "PO Date";
            col_7.Width = 100;
            col_7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn col_8 = new DataGridViewTextBoxColumn();
            col_8.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_8.HeaderText = "List Rate";
            col_8.Width = 100;
            col_8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_9_1 = new DataGridViewTextBoxColumn();
            col_9_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_9_1.HeaderText = "Add.%";
            col_9_1.Width = 100;
            col_9_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_11_1 = new DataGridViewTextBoxColumn();
            col_11_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_11_1.HeaderText = "Less.%";
            col_11_1.Width = 100;
            col_11_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_13 = new DataGridViewTextBoxColumn();
            col_13.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_13.HeaderText = "Rate";
            col_13.Width = 100;
            col_13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_14 = new DataGridViewTextBoxColumn();
            col_14.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_14.HeaderText = "Qty";
            col_14.Width = 90;
            col_14.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_15_1 = new DataGridViewTextBoxColumn();
            col_15_1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_15_1.HeaderText = "UNIT";
            col_15_1.Width = 100;
            col_15_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Taxable is the only column in this block created hidden. It still takes index 15, so
            // the GST columns after it keep fixed positions.
            DataGridViewTextBoxColumn col_16 = new DataGridViewTextBoxColumn();
            col_16.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_16.HeaderText = "Taxable";
            col_16.Width = 100;
            col_16.Visible = false;
            col_16.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_17 = new DataGridViewTextBoxColumn();
            col_17.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_17.HeaderText = "GST";
            col_17.Width = 75;
            col_17.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_18 = new DataGridViewTextBoxColumn();
            col_18.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_18.HeaderText = "IGST";
            col_18.Width = 75;
            col_18.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_19 = new DataGridViewTextBoxColumn();
            col_19.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_19.HeaderText = "CGST";
            col_19.Width = 75;
            col_19.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_21 = new DataGridViewTextBoxColumn();
            col_21.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_21.HeaderText = "SGST";
            col_21.Width = 75;
            col_21.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_25 = new DataGridViewTextBoxColumn();
            col_25.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col_25.HeaderText = "Remark";
            col_25.Width = 250;
            col_25.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // The add order gives the indices: PO No 3, PO Date 4, List Rate 5, Add.% 6, Less.% 8,
            // Rate 10, Qty 12, UNIT 13, GST 16, IGST 17, CGST 18, SGST 19 and Remark 22. That
            // makes twenty-three columns in all.
            dgV_Second1.Columns.Add(col_1);
            dgV_Second1.Columns.Add(col_2);
            dgV_Second1.Columns.Add(col_3);
            dgV_Second1.Columns.Add(col_6);
            dgV_Second1.Columns.Add(col_7);
            dgV_Second1.Columns.Add(col_8);
            dgV_Second1.Columns.Add(col_9_1);
            dgV_Second1.Columns.Add(col_9);
            dgV_Second1.Columns.Add(col_11_1);
            dgV_Second1.Columns.Add(col_11);
            dgV_Second1.Columns.Add(col_13);
            dgV_Second1.Columns.Add(col_3_1);
            dgV_Second1.Columns.Add(col_14);
            dgV_Second1.Columns.Add(col_15_1); // UNIT
            dgV_Second1.Columns.Add(col_15);
            dgV_Second1.Columns.Add(col_16);
            dgV_Second1.Columns.Add(col_17);
            dgV_Second1.Columns.Add(col_18);
            dgV_Second1.Columns.Add(col_19);
            dgV_Second1.Columns.Add(col_21);
            // CESS1 (col_20) and CESS2 (col_24) go in after SGST, at indices 20 and 21, not in
            // their declaration order.
            dgV_Second1.Columns.Add(col_20);
            dgV_Second1.Columns.Add(col_24);
            dgV_Second1.Columns.Add(col_25);
            // With SMS_User_Code not 1, thirteen columns show, summing 80+100*5+90+100+75*4+250 =
            // 1320 pixels. User code 1 adds eight columns worth 900 pixels, for 2220 in all.
            dgV_Second1.Refresh();
        }

    }
}
