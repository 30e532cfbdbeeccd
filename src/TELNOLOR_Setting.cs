using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PRINOLIO
{
    /// <summary>
    /// Common helpers for forms, dates and quantities.
    /// </summary>
    public class TELNOLOR_Setting
    {
        /// <summary>
        /// Gives every screen the same behaviour: keys reach the form first and it opens maximized.
        /// </summary>
        public void Form_Setting(Form frm)
        {
            frm.KeyPreview = true;
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The current date and time as MM/dd/yyyy HH:mm:ss text, the form the server reads for
        /// the modification stamps.
        /// </summary>
        public static string GetCD_MMddyyyyTime()
        {
            return DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A date shown in SMS_Company_Date_Format, as MM/dd/yyyy text: "14/12/2026" gives
        /// "12/14/2026" with dd/MM/yyyy.
        /// </summary>
        public static string MMddyyyy(string DATE)
        {
            return DateTime.ParseExact(DATE.Trim(), TELNOLOR_MDIParent.SMS_Company_Date_Format, CultureInfo.InvariantCulture).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A quantity with the item's number of decimal places: 2.5 with 3 gives "2.500".
        /// </summary>
        public static string ItemQuantity_Convert_With_Digit(double QTY, int DIGIT)
        {
            return QTY.ToString("F" + DIGIT.ToString());
        }

        /// <summary>
        /// A small modal dialog asking for one line of text; VALUE holds the text on return.
        /// </summary>
        public static DialogResult InputBoxSV(string TITLE, string PROMPT, ref string VALUE)
        {
            Form frm = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            frm.Text = TITLE;
            label.Text = PROMPT;
            textBox.Text = VALUE;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 10, 372, 13);
            // The label grows to its font's height; a fixed 13 px is too low for Mono to draw.
            label.AutoSize = true;
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            frm.ClientSize = new Size(396, 107);
            frm.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.MinimizeBox = frm.MaximizeBox = false;
            frm.AcceptButton = buttonOk;
            frm.CancelButton = buttonCancel;

            DialogResult dialogResult = frm.ShowDialog();
            VALUE = textBox.Text;
            return dialogResult;
        }
    }
}
