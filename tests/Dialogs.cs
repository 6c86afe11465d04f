using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EKF.Tests
{
    /// <summary>
    /// Answers the program's modal dialogs from a timer that ticks inside their modal loops.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Runs action; each modal dialog it opens is answered by clicking the first of buttonNames
        /// that the dialog shows (once it shows one), or closed when it holds none. Returns the
        /// messages of the message boxes among them in the order they opened.
        /// </summary>
        public static List<string> Answer(Action action, params string[] buttonNames)
        {
            return Answer(action, form =>
            {
                Control[] found = buttonNames.SelectMany(name => form.Controls.Find(name, true)).ToArray();
                Button button = found.OfType<Button>().FirstOrDefault(b => b.Visible && b.Enabled);
                if (button != null) button.PerformClick();
                else if (found.Length == 0) form.Close();
                return button != null || found.Length == 0;
            });
        }

        /// <summary>
        /// The text of a message box: VELLABEXMessageBox's lblMessage, or the text that Mono's
        /// MessageBox form (MessageBox.Show) draws itself and keeps in no control; null for other forms.
        /// </summary>
        private static string Message(Form form)
        {
            Control[] label = form.Controls.Find("lblMessage", true);
            if (label.Length > 0) return label[0].Text;
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? null : (string)text.GetValue(form);
        }

        /// <summary>
        /// Runs action; each modal dialog it opens is handed to answer, which returns true when done
        /// with it, or false to have it handed over again at a later tick while it is still up.
        /// </summary>
        public static List<string> Answer(Action action, Func<Form, bool> answer)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            HashSet<Form> busy = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Modal || !form.Visible || !busy.Add(form)) continue;
                        string message = Message(form);
                        if (seen.Add(form) && message != null) messages.Add(message);
                        // Answered after the tick returns, so a dialog that the answer opens in turn
                        // is answered by a later tick.
                        form.BeginInvoke(new Action(() => { if (!answer(form)) busy.Remove(form); }));
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }
    }
}
