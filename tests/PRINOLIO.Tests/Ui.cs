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
        static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        static Timer timer;

        /// <summary>
        /// Answers the next dialogs with these results, then any further ones with OK. The timer
        /// belongs to the calling thread, whose message loop runs it.
        /// </summary>
        public static void Answer(params DialogResult[] results)
        {
            Messages.Clear();
            Answers.Clear();
            foreach (DialogResult result in results) Answers.Enqueue(result);
            if (timer != null) timer.Dispose();
            timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
                    dialog.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                }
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
