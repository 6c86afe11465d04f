/*
 * Builds a top status bar showing the application title, version, a link label, the logged-in user
 * and, optionally, a device connection indicator. initControl places the bar at the given
 * rectangle and returns the space left below it, and resizeControl repeats that placement and
 * decides which scroll buttons to show. btnLeft and btnRight shift the inner mainPanel sideways in
 * 10-pixel steps. m_mainFormWidth and m_mainPanelLocationX keep the last width and scroll offset
 * so a resize can restore the position. Login-user and device-change events are moved onto the UI
 * thread before any label changes.
 */
using Controls;
using Global;
using Log;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace StatusBar
{
    public partial class StatusBarManager : BaseFunctionControl
    {
        /// <summary>
        /// Width of the rectangle from the last resizeControl call, against which mainPanel's right
        /// edge is tested; stays zero until the first resize.
        /// </summary>
        private int m_mainFormWidth = 0;

        /// <summary>
        /// mainPanel's X offset after the last scroll click, restored by resizeControl when the
        /// window keeps or reduces its width.
        /// </summary>
        private int m_mainPanelLocationX = 0;

        public StatusBarManager()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            Control.CheckForIllegalCrossThreadCalls = false;

            //主界面显示登录用户名
            Global.Environment.Instance.LoginUserChanegEventHandler += Instance_LoginUserChanegEventHandler;

            // Fill the user labels now rather than waiting for the first change event.
            showLoginUser();
            initConnectDevice();
        }

        private void Instance_LoginUserChanegEventHandler()
        {
            // The event may arrive on another thread; BeginInvoke runs this method again on the UI
            // thread without waiting, and this call returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { Instance_LoginUserChanegEventHandler(); }));
                return;
            }
            showLoginUser();
        }

        private void showLoginUser()
        {
            lbUsername.Text = Global.Environment.Instance.loginUserName;
            // A null or empty login name hides both the title and the name label.
            if(string.IsNullOrEmpty(lbUsername.Text))
            {
                lbUsertitle.Visible = false;
                lbUsername.Visible = false;
            } else
            {
                lbUsertitle.Visible = true;
                lbUsername.Visible = true;
            }
            
        }

        /// <summary>
        /// 初始化连接设备信息
        /// </summary>
        private void initConnectDevice()
        {
            // The handler is attached only when this flag is set, so with it off the device label
            // is never updated.
            if (Global.Environment.Instance.isShowDeviceInfoInStatusBar)
            {
                this.dbp_device.Visible = true;
                FenleRoController.Instance().DeviceInfoChangedEventHandler += StatusBarManager_DeviceInfoChangedEventHandler;
            }
            else
            {
                this.dbp_device.Visible = false;
            }

        }

        private void StatusBarManager_DeviceInfoChangedEventHandler()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { StatusBarManager_DeviceInfoChangedEventHandler(); }));
                return;
            }
            // Connected shows "1"; any other status shows "0".
            if (FenleRoController.Instance().ConnectStatus == Global.FenleRo.UniConnectStatus.UniConnectStatus_Connected)
            {
                this.lbl_device.Text = "1";
            }
            else
            {
                this.lbl_device.Text = "0";
            }
        }


        public override Rectangle initControl(Control parent, Rectangle rect)
        {
            this.lbConsoleTitle.Text = Global.Environment.Instance.appShowName;
            this.lbCompanyLink.Text = Global.Environment.Instance.companyLink;
            this.lbVersion.Text = Global.Environment.Instance.appVersion;
            this.Visible = false;
            parent.Controls.Add(this);
            this.BringToFront();
            this.Location = rect.Location;
            this.Visible = true;
            // The remaining area starts below the bar, and its height is clamped at zero, e.g. a
            // 20-pixel rectangle with a 30-pixel bar gives height 0.
            return new Rectangle(rect.X, rect.Y + this.Height, rect.Width, System.Math.Max(0, rect.Height - this.Height));
        }


        /// <summary>
        /// 重置窗口大小
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        public override Rectangle resizeControl(Control parent, Rectangle rect)
        {
            this.Visible = false;
            parent.Controls.Add(this);
            this.BringToFront();

            btnLeft.Visible = false;
            btnRight.Visible = false;
            
            //主界面最左边，但主界面大小没有超过屏幕宽度
            if (mainPanel.Location.X == btnLeft.Width)
            {
                if (rect.Width < (mainPanel.Location.X + mainPanel.Width))
                {
                    btnRight.Visible = true;
                }
                else
                {
                    btnRight.Visible = false;
                }
            }
            else if(mainPanel.Location.X < btnLeft.Width)
            {
                //主界面宽度变小或不变
                if (rect.Width <= m_mainFormWidth)
                {
                    Point mainPanelLocation = new System.Drawing.Point(m_mainPanelLocationX, mainPanel.Location.Y);
                    mainPanel.Location = mainPanelLocation;
                    btnLeft.Visible = true;
                }
                else
                {
                    Point mainPanelLocation = new System.Drawing.Point(btnLeft.Width, mainPanel.Location.Y);
                    mainPanel.Location = mainPanelLocation;
                    btnLeft.Visible = false;
                }

                if (rect.Width < (mainPanel.Location.X + mainPanel.Width))
                {
                    btnRight.Visible = true;
                }
                else
                {
                    btnRight.Visible = false;
                }
            }
            // Stored only after the checks above, because they compare against the previous width.
            m_mainFormWidth = rect.Width;
            this.Width = m_mainFormWidth;
            this.Visible = true;
            return new Rectangle(rect.X, rect.Y + this.Height, rect.Width, System.Math.Max(0, rect.Height - this.Height));
        }

        public override string getFunctionMenu()
        {
            return "";
        }



        private void labelCompanyLink_Click(object sender, EventArgs e)
        {
            String linkStr = "http://" + lbCompanyLink.Text;
            System.Diagnostics.Process.Start(linkStr);
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Moves right by 10 and clamps at btnLeft.Width; with btnLeft 20 pixels wide, X of -15
            // becomes -5, while X of 15 would become 25, is clamped to 20, and hides btnLeft.
            int offset = mainPanel.Location.X + 10;
            if(offset > btnLeft.Width)
            {
                offset = btnLeft.Width;
            }

            Point mainPanelLocation = new System.Drawing.Point(offset, mainPanel.Location.Y);
            mainPanel.Location = mainPanelLocation;

            m_mainPanelLocationX = mainPanel.Location.X;
            if (mainPanel.Location.X == btnLeft.Width)
            {
                btnLeft.Visible = false;
            }
            else
            {
                btnLeft.Visible = true;
            }

            // Uses the stored width, so before any resizeControl call (width 0) the right button
            // always shows.
            if (m_mainFormWidth < (mainPanel.Location.X + mainPanel.Width))
            {
                btnRight.Visible = true;
            }
            else
            {
                btnRight.Visible = false;
            }
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            // No lower bound; each click moves 10 pixels left until btnRight hides. With width 500
            // and a 600-pixel panel at X 20, twelve clicks give X -100, right edge 500, and
            // btnRight hides.
            Point mainPanelLocation = new System.Drawing.Point(mainPanel.Location.X - 10, mainPanel.Location.Y);
            mainPanel.Location = mainPanelLocation;

            m_mainPanelLocationX = mainPanel.Location.X;
            if (mainPanel.Location.X < btnLeft.Width)
            {
                btnLeft.Visible = true;
            }
            else
            {
                btnLeft.Visible = false;
            }

            if (m_mainFormWidth < (mainPanel.Location.X + mainPanel.Width))
            {
                btnRight.Visible = true;
            }
            else
            {
                btnRight.Visible = false;
            }
        }

        private void btn_device_Click(object sender, EventArgs e)
        {
            // Shows the controller's device info in a modal dialog and disposes it after it
            // closes.
            DeviceInfoFrom deviceInfoInFrom = new DeviceInfoFrom(FenleRoController.Instance().DeviceInfo);
            deviceInfoInFrom.StartPosition = FormStartPosition.CenterScreen;
            deviceInfoInFrom.ShowDialog();
            deviceInfoInFrom.Dispose();
            btn_device.Cursor = Cursors.Hand;
        }
    }
}
