// Stand-in for the maker's SSTools control library, which can't be had: the project's forms use
// these controls only as the plain Windows Forms controls they extend.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SSTools
{
    public class CBBox : ComboBox
    {
        // Text that names an item selects it, as on Windows; Mono leaves a bound box on its old
        // selection and shows that item's text.
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                int index = string.IsNullOrEmpty(value) ? -1 : FindStringExact(value);
                if (index >= 0 && index != SelectedIndex) SelectedIndex = index;
            }
        }
    }

    public class DTPicker : DateTimePicker
    {
        // Date text is read as the Windows control reads it, in any form the culture parses; Mono's
        // own control accepts only text in its CustomFormat.
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (string.IsNullOrEmpty(value)) base.Text = value;
                else Value = DateTime.Parse(value, CultureInfo.CurrentCulture);
            }
        }
    }

    public class DGView : DataGridView
    {
        // Rows are as tall as the cell font needs, as the Windows grid makes them; Mono keeps its
        // fixed row height and then draws no text in a row too low for the font.
        protected override void OnDefaultCellStyleChanged(EventArgs e)
        {
            base.OnDefaultCellStyleChanged(e);
            Fit_Row_Height();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Fit_Row_Height();
        }

        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            // Mono keeps an edit of the new-record row apart from the grid's rows until it ends, so
            // handlers can't reach it; a real row is made for it at once, as Windows does on the
            // first keystroke.
            if (AllowUserToAddRows && e.RowIndex == NewRowIndex)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    if (CurrentCell == null || CurrentCell.RowIndex != NewRowIndex) return;
                    int column = CurrentCell.ColumnIndex;
                    Rows.Add();
                    CurrentCell = Rows[NewRowIndex - 1].Cells[column];
                });
            }
            base.OnCellEnter(e);
        }

        // The Windows grid stores an edited value before it raises CellValidated; Mono stores it
        // after, so the handler would read the cell's old value.
        protected override void OnCellValidated(DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = CurrentCell;
            if (IsCurrentCellInEditMode && cell.ColumnIndex == e.ColumnIndex && cell.RowIndex == e.RowIndex)
            {
                // A combo box's edited value is its text, as on Windows. Mono blanks that text
                // when a handler refills the items, and the cell then keeps its value.
                object edited = EditingControl is ComboBox ? EditingControl.Text : cell.EditedFormattedValue;
                if (!(EditingControl is ComboBox) || EditingControl.Text.Length > 0)
                {
                    cell.Value = cell.ParseFormattedValue(edited, cell.InheritedStyle, null, null);
                }
            }
            base.OnCellValidated(e);
        }

        // Windows begins an edit on entering a cell only while the grid has the focus; Mono begins
        // one whenever the current cell moves, also while rows are added and before their values
        // are in, and then shows an empty editor over the first cell of a loaded grid.
        public override bool BeginEdit(bool selectAll)
        {
            if (EditMode == DataGridViewEditMode.EditOnEnter && !ContainsFocus) return false;
            return base.BeginEdit(selectAll);
        }

        // Mono fits rows lower than the font needs; they keep at least the height the font needs.
        public new void AutoResizeRows()
        {
            base.AutoResizeRows();
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Height < RowTemplate.Height) row.Height = RowTemplate.Height;
            }
        }

        void Fit_Row_Height()
        {
            Font font = DefaultCellStyle.Font ?? Font;
            RowTemplate.Height = Math.Max(RowTemplate.Height, font.Height + 9);
        }
    }

    // Number entry box.
    public class NTBox : TextBox
    {
        // Mono raises Leave again whenever it selects the box anew without the user's doing, as
        // each time it activates the MDI child or a grid edit ends; Leave is raised only for a
        // text the box has not yet been left with, so a number is looked up once.
        string leftWith;

        protected override void OnLeave(EventArgs e)
        {
            if (Text == leftWith) return;
            leftWith = Text;
            base.OnLeave(e);
        }
    }

    public class CTBox : TextBox { }
}
