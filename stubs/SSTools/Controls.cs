// Stand-in for the maker's SSTools control library, which can't be had: the project's forms use
// these controls only as the plain Windows Forms controls they extend.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SSTools
{
    public class CBBox : ComboBox { }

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

        void Fit_Row_Height()
        {
            Font font = DefaultCellStyle.Font ?? Font;
            RowTemplate.Height = Math.Max(RowTemplate.Height, font.Height + 9);
        }
    }

    // Number entry box.
    public class NTBox : TextBox { }

    public class CTBox : TextBox { }
}
