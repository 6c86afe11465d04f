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
        /// that the dialog holds (or closed when it holds none). Returns the dialogs' messages
        /// (their lblMessage text, else their title) in the order they opened.
        /// </summary>
        public static List<string> Answer(Action action, params string[] buttonNames)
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
                        messages.Add(label.Length > 0 ? label[0].Text : form.Text);
                        Button button = buttonNames.SelectMany(name => form.Controls.Find(name, true)).OfType<Button>().FirstOrDefault();
                        if (button != null) button.PerformClick();
                        else form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }
    }
}
