using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Controls.StepBar
{
    /// <summary>
    /// Side bar of steps, one button per step from a step file, top to bottom. Clicking a step
    /// makes it the active one and raises notifyList with its command name and description.
    /// </summary>
    public class FunctionStepBar : UserControl
    {
        public delegate void StepBarOnClickHandler(object sender, StepBarOnClickArgs e);

        public class StepBarOnClickArgs : EventArgs
        {
            public string CmdName;
            public string Desc;
        }

        /// <summary>
        /// Raised when a step is selected, by a click or by selectFirst.
        /// </summary>
        public event StepBarOnClickHandler notifyList;

        private static readonly Color StepBackColor = Color.FromArgb(64, 64, 64);
        private static readonly Color ActiveStepBackColor = Color.FromArgb(0, 115, 229);

        private FunctionBar bar;

        public FunctionStepBar()
            : base()
        {
            bar = new FunctionBar();
            bar.Dock = DockStyle.Fill;
            this.Controls.Add(bar);
        }

        /// <summary>
        /// Replaces the steps with those of the step file at path. The file is XML: one Step
        /// element per step under the root element, in display order, with the command name
        /// raised in notifyList and the text shown on the step:
        /// <code>
        /// &lt;Steps&gt;
        ///   &lt;Step CmdName="Cmd_UserList" Desc="User List" /&gt;
        ///   &lt;Step CmdName="Cmd_UserPwd" Desc="User Password" /&gt;
        /// &lt;/Steps&gt;
        /// </code>
        /// A missing file leaves the bar empty. With isSelectFirst the first step is selected at
        /// once (see selectFirst).
        /// </summary>
        public void ParseAndLoadStep(string path, bool isSelectFirst)
        {
            Control[] oldSteps = new Control[bar.Controls.Count];
            bar.Controls.CopyTo(oldSteps, 0);
            bar.Controls.Clear();
            foreach (Control old in oldSteps)
            {
                old.Dispose();
            }

            if (!File.Exists(path))
                return;

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            int top = 0;
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                XmlElement step = node as XmlElement;
                if (step == null || step.Name != "Step")
                    continue;

                FunctionButton btn = new FunctionButton();
                btn.Name = step.GetAttribute("CmdName");
                btn.Tag = step.GetAttribute("CmdName");
                btn.Text = step.GetAttribute("Desc");
                btn.Location = new Point(0, top);
                btn.Width = bar.ClientSize.Width;
                btn.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                btn.BackColor = StepBackColor;
                btn.ForeColor = Color.White;
                btn.ActivedForeColor = Color.White;
                btn.Font = new Font("Trebuchet MS", 10.5f, FontStyle.Regular);
                btn.ButtonStatusChanged += new EventHandler(Step_ButtonStatusChanged);
                btn.Click += new EventHandler(Step_Click);
                bar.Controls.Add(btn);
                top += btn.Height + 1;
            }

            if (isSelectFirst)
            {
                selectFirst();
            }
        }

        /// <summary>
        /// Selects the first step and raises notifyList for it, also when it is already the
        /// active one. Does nothing when there are no steps.
        /// </summary>
        public void selectFirst()
        {
            if (bar.Controls.Count > 0)
            {
                selectStep((FunctionButton)bar.Controls[0]);
            }
        }

        private void Step_Click(object sender, EventArgs e)
        {
            selectStep((FunctionButton)sender);
        }

        private void selectStep(FunctionButton btn)
        {
            // The bar sets the previously active step back to Normal.
            btn.ButtonStatus = ButtonStatus.Active;
            if (btn.ButtonStatus != ButtonStatus.Active)
                return;

            if (notifyList != null)
            {
                StepBarOnClickArgs args = new StepBarOnClickArgs();
                args.CmdName = (string)btn.Tag;
                args.Desc = btn.Text;
                notifyList(this, args);
            }
        }

        private void Step_ButtonStatusChanged(object sender, EventArgs e)
        {
            FunctionButton btn = (FunctionButton)sender;
            btn.BackColor = (btn.ButtonStatus == ButtonStatus.Active) ? ActiveStepBackColor : StepBackColor;
        }
    }
}
