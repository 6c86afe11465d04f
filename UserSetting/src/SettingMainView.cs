/*
 * Hosts a step bar on the left panel and shows one page at a time in the right panel. The step
 * items are read from SettingStepItem.xml in the current working directory. Each step click passes
 * a command name to OnStepBarClick, which swaps the content panel's child. A page control is built
 * the first time its command is clicked and cached in m_controlMap, so later clicks reuse the same
 * instance and keep its state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Controls.StepBar;
using System.Collections.Generic;

namespace UserSetting
{
    public partial class SettingMainView : Controls.BaseFunctionControl
    {

        #region Initializing

        public SettingMainView()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it fills dbpnlStepBar, which
            // InitializeComponent creates.
            initStepBar();
        }
        /// <summary>
        /// Keyed by command name. Entries are only added, never removed, so each page lives as long
        /// as this view.
        /// </summary>
        Dictionary<string, UserControl> m_controlMap = new Dictionary<string,UserControl>();
        #endregion
        #region Overrides

        public override Rectangle initControl(Control parent, Rectangle rect)
        {
            this.Visible = false;

            this.Location = rect.Location;
            this.Height = rect.Height;
            this.Width = rect.Width;
            parent.Controls.Add(this);
            this.BringToFront();
            this.Visible = true;
            // Only initControl selects the first step; resizeControl repositions without changing
            // the shown page.
            m_stepBar.selectFirst();
            return Rectangle.Empty;
        }

        public override Rectangle resizeControl(Control parent, Rectangle rect)
        {
            this.Visible = false;

            this.Location = rect.Location;
            this.Height = rect.Height;
            this.Width = rect.Width;
            parent.Controls.Add(this);
            this.BringToFront();
            this.Visible = true;
            return Rectangle.Empty;
        }

        public override string getFunctionMenu()
        {
            return "";
        }
        
        /// <summary>
        /// 画面初始化
        /// </summary>
        public void initStepBar()
        {
            dbpnlStepBar.Controls.Clear();
            // The path is built from the process's current working directory, not from the
            // executable's folder.
            m_stepBar.ParseAndLoadStep(Environment.CurrentDirectory + @"\SettingStepItem.xml", true);
            // Each call adds another subscription to the same m_stepBar, so initStepBar is meant
            // to run once, from the constructor.
            m_stepBar.notifyList += new FunctionStepBar.StepBarOnClickHandler(OnStepBarClick);
            m_stepBar.Dock = DockStyle.Fill;
            dbpnlStepBar.Controls.Add(m_stepBar);

        }
        /// <summary>
        /// 点击step事件
        /// </summary>
        /// <param name="sender">事件发送源</param>
        /// <param name="e">点击的CommandName</param>
        private void OnStepBarClick(object sender, FunctionStepBar.StepBarOnClickArgs e)
        {
            string commandName = e.CmdName;
            // Controls.Clear detaches controls without disposing them, so the cached pages stay
            // usable for the next click.
            Controlpnl.Controls.Clear();
            UserControl ctrl = null;
            if (m_controlMap.ContainsKey(commandName))
            {
                ctrl = m_controlMap[commandName];
                Controlpnl.Controls.Add(ctrl);
                // The cached password page is cleared on every revisit, so input typed on an
                // earlier visit is not shown again.
                if (commandName == "Cmd_UserPwd")
                {
                    UserPwdSettingForm userPwdSetting = (ctrl) as UserPwdSettingForm;
                    if (userPwdSetting != null)
                        userPwdSetting.clearForm();
                }
                return;
            }
            else
            {
                // An unrecognised command leaves ctrl null, so the panel stays empty and nothing
                // is cached; a later click tries again.
                if (commandName == "Cmd_UserList")
                {
                    ctrl = new UserSettingFormC();
                }
                else if (commandName == "Cmd_UserPwd")
                {
                    ctrl = new UserPwdSettingForm();
                }
                else if (commandName == "Cmd_BackupPwd")
                {
                    ctrl = new BackupPwdSettingForm();
                }

                if (ctrl != null)
                {
                    ctrl.Dock = DockStyle.Fill;
                    // Add cannot hit a duplicate key, because this branch runs only when
                    // ContainsKey was false.
                    m_controlMap.Add(commandName, ctrl);
                    Controlpnl.Controls.Add(ctrl);
                }
            }
        }
        #endregion



    }
}
