using System;
using System.Collections.Generic;
using System.Linq;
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
        /// that the dialog holds (or closed when it holds none). Returns the messages of the
        /// message boxes among them (their lblMessage text) in the order they opened.
        /// </summary>
        public static List<string> Answer(Action action, params string[] buttonNames)
        {
            return Answer(action, form =>
            {
                Button button = buttonNames.SelectMany(name => form.Controls.Find(name, true)).OfType<Button>().FirstOrDefault();
                if (button != null) button.PerformClick();
                else form.Close();
            });
        }

        /// <summary>
        /// Runs action; each modal dialog it opens is handed to answer, which must close it.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> answer)
        {
            List<string> messages = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Modal || !form.Visible || !answered.Add(form)) continue;
                        Control[] label = form.Controls.Find("lblMessage", true);
                        if (label.Length > 0) messages.Add(label[0].Text);
                        // Answered after the tick returns, so a dialog that the answer opens in turn
                        // is answered by a later tick.
                        form.BeginInvoke(new Action(() => answer(form)));
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }
    }
}
