using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PRINOLIO.Tests
{
    /// <summary>
    /// Drives forms as a user would: answers their modal dialogs from a timer, in order, and
    /// raises their private event handlers.
    /// </summary>
    static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        static object[] answers = new object[0];
        static Form waiting;
        static Timer timer;

        /// <summary>
        /// Answers each dialog with the result (or the text to type) given after the first text it
        /// contains, any other with OK. A dialog is answered once it has stood a whole tick: one opened over it in the
        /// meantime is answered first. The timer belongs to the calling thread's message loop.
        /// </summary>
        public static void Answer(params object[] textsAndResults)
        {
            Messages.Clear();
            answers = textsAndResults;
            waiting = null;
            if (timer != null) timer.Dispose();
            timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog != waiting)
                {
                    waiting = dialog;
                    return;
                }
                if (dialog == null) return;
                FieldInfo field = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                string text = field != null ? (string)field.GetValue(dialog) : dialog.Text;
                Messages.Add(text);
                object result = DialogResult.OK;
                for (int i = answers.Length - 2; i >= 0; i -= 2)
                {
                    if (text.Contains((string)answers[i])) result = answers[i + 1];
                }
                // A text answer is typed into the dialog's box and confirmed.
                if (result is string)
                {
                    dialog.Controls.OfType<TextBox>().First().Text = (string)result;
                    result = DialogResult.OK;
                }
                waiting = null;
                // OK goes through the dialog's own button, which a print dialog needs to print.
                Button accept = dialog.AcceptButton as Button;
                if ((DialogResult)result == DialogResult.OK && accept != null) accept.PerformClick();
                else dialog.DialogResult = (DialogResult)result;
            };
            timer.Start();
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }
    }
}
