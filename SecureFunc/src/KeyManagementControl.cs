using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Controls;
using Controls.StepBar;

namespace SecureFunc
{
    /// <summary>
    /// The view of an open key file: the key-management steps in a step bar on the left, the
    /// shown step in the middle, and a bar of the step's actions with Save To EKF (administrator only) and Close below.
    /// </summary>
    public class KeyManagementControl : BaseFunctionControl
    {
        public delegate void closeEKFEvent();

        /// <summary>
        /// Raised when the file is closed, so the browse view comes back.
        /// </summary>
        public event closeEKFEvent closeEKFEventHandler = null;

        private const int actionBarHeight = 56;
        private const string stepFileName = "KeyManagementStepItem.xml";

        private FunctionStepBar m_stepBar = new FunctionStepBar();
        private Panel m_stepPanel = new Panel();
        private FunctionBar m_actionBar = new FunctionBar();
        private Dictionary<string, stepControl> m_steps = new Dictionary<string, stepControl>();
        private stepControl m_curStep = null;
        /// <summary>
        /// The tables as last opened or saved to an EKF file, as the key list keeps them; Close
        /// compares them with the tables now. Null until the first step of a new file is shown.
        /// </summary>
        private string m_savedData = null;

        public KeyManagementControl()
        {
            m_stepBar.Dock = DockStyle.Left;
            m_stepBar.Width = 200;
            m_actionBar.Dock = DockStyle.Bottom;
            m_actionBar.Height = actionBarHeight;
            m_stepPanel.Dock = DockStyle.Fill;
            // Docking is laid out from the last-added control back to the first. So the step bar
            // takes the full left edge, the action bar takes the bottom right of it, and the Fill
            // panel, added first, gets what is left.
            Controls.Add(m_stepPanel);
            Controls.Add(m_actionBar);
            Controls.Add(m_stepBar);
            m_stepBar.ParseAndLoadStep(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, stepFileName), false);
            m_stepBar.notifyList += stepBar_notifyList;
        }

        /// <summary>
        /// Reads the key file's text into the shared tables; the caller deletes the file next.
        /// </summary>
        public void initFileParam(string txtPath, bool isAdmin)
        {
            // The shared tables now hold the new file. Cached steps are disposed and rebuilt, so
            // none keeps state from the previous file, and the null baseline makes initStep take a
            // new one.
            SecurityDataController.Instance.getData(txtPath);
            Global.Environment.Instance.isAdmin = isAdmin;
            foreach (stepControl step in m_steps.Values)
            {
                step.Dispose();
            }
            m_steps.Clear();
            m_curStep = null;
            m_savedData = null;
        }

        /// <summary>
        /// Shows the first step.
        /// </summary>
        public void initStep()
        {
            // With no current step, the click handler saves nothing back and hides nothing before
            // the first step shows.
            m_curStep = null;
            m_stepBar.selectFirst();
            // The baseline is taken after the first step has been shown and saved once. Whatever
            // that step writes back on its own is then not reported as a change at Close.
            if (m_savedData == null)
            {
                saveData();
                m_savedData = tablesText();
            }
        }

        public override Rectangle initControl(Control parent, Rectangle rect)
        {
            // The panel must have its final size before the first step is laid out into its client
            // rectangle.
            resizeControl(parent, rect);
            initStep();
            return rect;
        }

        public override Rectangle resizeControl(Control parent, Rectangle rect)
        {
            this.Location = rect.Location;
            this.Size = rect.Size;
            parent.Controls.Add(this);
            this.BringToFront();
            this.Visible = true;
            return rect;
        }

        public override void saveData()
        {
            if (m_curStep != null)
            {
                m_curStep.save();
            }
        }

        private void stepBar_notifyList(object sender, FunctionStepBar.StepBarOnClickArgs e)
        {
            // The leaving step writes its edits into the shared tables before another step is
            // shown.
            saveData();
            if (m_curStep != null)
            {
                m_curStep.Visible = false;
            }
            stepControl step;
            // Each step is created once per file and reused, so it keeps its state across
            // switches; init still runs on every show.
            if (!m_steps.TryGetValue(e.CmdName, out step))
            {
                step = createStep(e.CmdName);
                m_steps.Add(e.CmdName, step);
            }
            m_curStep = step;
            step.initControl(m_stepPanel, m_stepPanel.ClientRectangle);
            step.Dock = DockStyle.Fill;
            step.init();
            step.Visible = true;
            step.BringToFront();
            showActions(e.CmdName, step);
        }

        /// <summary>
        /// Command names come from the step file. A name there with no case here throws
        /// ArgumentException when it is clicked. One class serves program (true) and remove
        /// (false).
        /// </summary>
        private static stepControl createStep(string cmdName)
        {
            switch (cmdName)
            {
                case "Cmd_KeyList": return new EncryptionKeyList();
                case "Cmd_KeyGroup": return new KeyGroupList();
                case "Cmd_ProgramKey": return new ProgramKeyToRadio(true);
                case "Cmd_RemoveKey": return new ProgramKeyToRadio(false);
                case "Cmd_ProgramGroup": return new ProgramAKeyGroupToRadio(true);
                case "Cmd_RemoveGroup": return new ProgramAKeyGroupToRadio(false);
                case "Cmd_RemoveAllKeys": return new RemoveAllKeyDatafromRadio();
                case "Cmd_OTAUpdate": return new OTAUpdataKeyControl();
                case "Cmd_OperationLog": return new OperationLog();
                case "Cmd_ConnectionSetting": return new ConnectionSetting();
                default: throw new ArgumentException("Unknown step " + cmdName);
            }
        }

        /// <summary>
        /// Fills the action bar with the shown step's actions, then Save To EKF (administrator only) and Close.
        /// </summary>
        private void showActions(string cmdName, stepControl step)
        {
            // Removes the previous step's buttons, whose handlers belong to that step.
            m_actionBar.Controls.Clear();
            switch (cmdName)
            {
                case "Cmd_ProgramKey": addAction(Properties.Resources.P_Program, ((ProgramKeyToRadio)step).BtnProgram_Click); break;
                case "Cmd_RemoveKey": addAction(Properties.Resources.P_Remove, ((ProgramKeyToRadio)step).BtnProgram_Click); break;
                case "Cmd_ProgramGroup": addAction(Properties.Resources.P_Program, ((ProgramAKeyGroupToRadio)step).BtnProgram_Click); break;
                case "Cmd_RemoveGroup": addAction(Properties.Resources.P_Remove, ((ProgramAKeyGroupToRadio)step).BtnProgram_Click); break;
                case "Cmd_RemoveAllKeys": addAction(Properties.Resources.P_RemoveNow, ((RemoveAllKeyDatafromRadio)step).BtnRemove_Click); break;
                case "Cmd_OperationLog":
                    addAction(Properties.Resources.P_Export, ((OperationLog)step).BtnExport_Click);
                    addAction(Properties.Resources.P_ClearAll, ((OperationLog)step).BtnClearAll_Click);
                    break;
                case "Cmd_ConnectionSetting":
                    addAction(Properties.Resources.P_DefaultSetting, ((ConnectionSetting)step).BtnDefaultSetting_Click);
                    addAction(Properties.Resources.P_Save, () => ((ConnectionSetting)step).BtnSave_Click(true));
                    break;
            }
            if (Global.Environment.Instance.isAdmin)
            {
                addAction(Properties.Resources.P_SaveToEKF, saveToEKF);
            }
            addAction(Properties.Resources.P_Close, closeEKF);
        }

        private void addAction(string text, Action action)
        {
            FunctionButton button = new FunctionButton();
            button.Text = text;
            button.BackColor = Color.FromArgb(64, 64, 64);
            button.ForeColor = Color.White;
            button.Height = actionBarHeight - 10;
            // Buttons run left to right with 8 px gaps, assuming each is as wide as the new one.
            // With width 100: x = 8, 116, 224. Height 46 at top 5 leaves 5 px below in the 56 px
            // bar.
            button.Location = new Point(8 + m_actionBar.Controls.Count * (button.Width + 8), 5);
            button.Click += delegate { action(); };
            m_actionBar.Controls.Add(button);
        }

        public void saveToEKF()
        {
            // The shown step's latest edits must reach the tables before they are written out.
            saveData();
            using (SaveEKF saveForm = new SaveEKF() { CenterParent = this })
            {
                if (saveForm.ShowDialog() == DialogResult.OK)
                {
                    // The baseline moves only on OK, so a cancelled save still counts as unsaved
                    // at Close.
                    m_savedData = tablesText();
                }
            }
        }

        /// <summary>
        /// Offers to save a file with changes not yet in an EKF file, then closes it.
        /// </summary>
        public void closeEKF()
        {
            saveData();
            // The question is asked only when the tables differ from the baseline. Closing goes
            // ahead whether or not the file is then saved.
            if (tablesText() != m_savedData && VELLABEXMessageBox.Question(Properties.Resources.P_QuerySaveEKF) == DialogResult.OK)
            {
                saveToEKF();
            }
            // Leaves the parent before the event, so the browse view can take its place.
            this.Visible = false;
            if (this.Parent != null)
            {
                this.Parent.Controls.Remove(this);
            }
            if (closeEKFEventHandler != null)
            {
                closeEKFEventHandler();
            }
        }

        /// <summary>
        /// One comma-joined line per row and a blank line after each table, in row order. For
        /// example, a row {1, "A"} gives "1,A". A reordered row therefore counts as a change.
        /// </summary>
        private static string tablesText()
        {
            StringBuilder text = new StringBuilder();
            foreach (DataTable table in new[] { SecurityDataController.Instance.m_tabDataAllKeySetting,
                SecurityDataController.Instance.m_tabDataGroupSetting, SecurityDataController.Instance.m_tabDataGroupAndKey })
            {
                foreach (DataRow row in table.Rows)
                {
                    text.AppendLine(string.Join(",", row.ItemArray));
                }
                text.AppendLine();
            }
            return text.ToString();
        }
    }
}
