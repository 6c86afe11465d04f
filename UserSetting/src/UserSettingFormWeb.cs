/*
 * Shows a local HTML page in an embedded browser control that fills the whole control. The page
 * path is the current working directory followed by Fun\UserSetting\UserSetting.html.
 * setUserInfoList can be called from any thread: it hands itself over to the browser's UI thread
 * before calling a script in the loaded document.
 */
using System;
using System.Windows.Forms;
using Controls;

using Global;

using ConsoleDBAccess;

namespace UserSetting
{
    public partial class UserSettingFormWeb : BaseFunctionControl
    {
        /// <summary>
        /// This name is appended to the folder path that initForm builds.
        /// </summary>
        private static string PAGEPATH = "UserSetting.html";

        /// <summary>
        /// Its signature matches setUserInfoList, so that method can be passed to Control.Invoke.
        /// </summary>
        public delegate object WebHandler(object param);
        #region Constructors and Destructor
        public UserSettingFormWeb() : base()
        {
            InitializeComponent();
            initForm();
        }
        #endregion

        #region Public Methods
        #region 覆盖方法BaseFunctionControl
        public override System.Drawing.Rectangle initControl(Control parent, System.Drawing.Rectangle rect)
        {
            this.Visible = false;

            this.Location = rect.Location;
            this.Height = rect.Height;
            this.Width = rect.Width;
            parent.Controls.Add(this);
            this.BringToFront();
            this.Visible = true;
            return System.Drawing.Rectangle.Empty;
        }

        public override System.Drawing.Rectangle resizeControl(Control parent, System.Drawing.Rectangle rect)
        {
            this.Visible = false;

            this.Location = rect.Location;
            this.Height = rect.Height;
            this.Width = rect.Width;
            parent.Controls.Add(this);
            this.BringToFront();
            this.Visible = true;
            return System.Drawing.Rectangle.Empty;
        }


        /// <summary>
        /// 得到实现按钮
        /// </summary>
        /// <returns></returns>
        public override string getFunctionMenu()
        {
            return "";
        }
        #endregion
        #endregion

        #region Function Methods
        /// <summary>
        /// 画面初始化 
        /// </summary>
        public void initForm()
        {
            UserSettingDBAccess.Instance.GetUserSystemSetting(UserType.Engineer);
            // The path is relative to the current working directory, giving <working
            // directory>\Fun\UserSetting\UserSetting.html.
            string strPath = System.Environment.CurrentDirectory + @"\" + @"Fun" + @"\" + @"UserSetting" + @"\";
            uniweb.Navigate(strPath + PAGEPATH);
        }

        /// <summary>
        /// Initialize setting information
        /// </summary>
        /// <param name="param">information text</param>
        /// <returns>a string type result</returns>
        public object setUserInfoList(object param)
        {
            if (uniweb.InvokeRequired)
            {
                // Invoke blocks until the call finishes on the UI thread, where InvokeRequired is
                // false and the else branch runs.
                uniweb.Invoke(new WebHandler(setUserInfoList), param);
            }
            else
            {
                object[] arrobj = new object[1];
                // The script receives a one-element array whose only item is null; param itself
                // goes no further than Invoke.
                uniweb.Document.InvokeScript("", arrobj);

            }
            // Both branches return an empty string.
            return string.Empty;
        }


        #endregion
    }
}
