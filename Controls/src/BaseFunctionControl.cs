/*
 * Serves as the common base for function views: a double-buffered UserControl that a host places
 * with initControl or resizeControl, and that links its child fields to an HTML help page.
 * BindHelpTextEvent loads the page named by HelpPageName into the Wbr_Help browser. Only when that
 * file exists does it walk the child tree, so that a click on, or focus into, a field carrying a
 * HelpKey jumps to the page element with that id. helpKeyEvent reaches the same jump directly from
 * a key string. SetHelpText does nothing until LoadHelpPage has found the page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Global;
using System.Runtime.InteropServices;

namespace Controls
{
    [ComVisible(true)]
    public partial class BaseFunctionControl : UserControl, IBaseFunctionControl
    {
        #region 是否指定锚点
        /// <summary>
        /// Gate for SetHelpText; it is set only in LoadHelpPage once the help file is found, so
        /// binding attempted before that, or with the file missing, attaches nothing.
        /// </summary>
        private bool CanAttachHelpLink = false;
        /// <summary>
        /// 解决双缓冲加载问题，如控件可以使用此函数。
        /// </summary>
        /// <param name="control">控件</param>
        public static void SetDoubleBuffered(Control control)
        {
            // DoubleBuffered is protected on Control, so it is set through reflection with
            // NonPublic and Instance; this lets outside code turn it on for any control, not only
            // subclasses.
            typeof(Control).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.SetProperty | BindingFlags.Instance, null, control, new object[] { true });
        }

        #region ① VARIABLES - components

        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseFunctionControl()
            : base()
        {
            this.InitializeComponent();

            // Turned on after InitializeComponent, so the control paints through an off-screen
            // buffer and flickers less on redraw.
            SetDoubleBuffered(this);
        }
        #endregion

        #region 视图算法
        /// <summary>
        /// Places the view in the parent: added to parent.Controls, moved and sized to rect. Returns
        /// rect, the area the view now takes.
        /// </summary>
        public virtual Rectangle initControl(Control parent, Rectangle rect)
        {
            // The view is added before its bounds are set, so Location and Size are relative to
            // the parent's client area; rect comes back unchanged so that overrides can report a
            // different area.
            parent.Controls.Add(this);
            this.Location = rect.Location;
            this.Size = rect.Size;
            return rect;
        }

        /// <summary>
        /// Places the view again after the parent's size changed, in the same way as initControl.
        /// </summary>
        public virtual Rectangle resizeControl(Control parent, Rectangle rect)
        {
            parent.Controls.Add(this);
            this.Location = rect.Location;
            this.Size = rect.Size;
            return rect;
        }

        /// <summary>
        /// The step list of the next menu column; empty when the view has none.
        /// </summary>
        public virtual string getFunctionMenu()
        {
            return "";
        }

        /// <summary>
        /// Empty hook; the base has nothing to save, and overrides supply the work.
        /// </summary>
        public virtual void saveData()
        {

        }
        #endregion

        #region [HELPTEXT]

        private string helpPageName;
        /// <summary>
        /// HTML页面名称
        /// </summary>
        protected virtual string HelpPageName
        {
            get { return helpPageName; }
            set { helpPageName = value; }
        }
        private WebBrowser wbrHelp;
        /// <summary>
        /// 浏览器
        /// </summary>
        protected virtual WebBrowser Wbr_Help
        {
            get { return wbrHelp; }
            private set { wbrHelp = value; }
        }
        /// <summary>
        /// 绑定帮助文本
        /// </summary>
        public void BindHelpTextEvent()
        {
            LoadHelpPage();
        }
        private void LoadHelpPage()
        {
            if (string.IsNullOrEmpty(HelpPageName)) { return; }

            // HelpPageName is appended directly to helpPagePath with no separator added, so the
            // path must already end with one.
            string Path = Global.Environment.Instance.helpPagePath + HelpPageName;
            if (System.IO.File.Exists(Path))
            {
                Wbr_Help.Navigate(Path);
                CanAttachHelpLink = true;
                // Binding starts from this control's direct children; SetHelpText recurses into
                // containers, so nested fields are reached too.
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if (this.Controls[i] != null)
                    {
                        SetHelpText(this.Controls[i]);
                    }
                }
            }
            else
            {
                // Without the file the browser shows a placeholder page, and no field is bound in
                // this call.
                Wbr_Help.DocumentText = "<html><body>None</body></html>";
            }
        }

        /// <summary>
        /// 用于帮助链接绑定
        /// </summary>
        /// <param name="ctrl">当前自定义控件</param>
        public void SetHelpText(Control ctrl)
        {
            // 是否可以进行帮助链接
            if (CanAttachHelpLink)
            {
                // Types are matched exactly, so a subclass of one of these falls through to the
                // container branch. Clickable fields react to MouseClick, and the entry fields
                // below react to Enter, so keyboard focus also shows their help.
                if (ctrl.GetType() == typeof(VELLABEXLabel)
                    || ctrl.GetType() == typeof(VELLABEXCheckBox)
                    || ctrl.GetType() == typeof(VELLABEXRadio))
                {
                    Type type = ctrl.GetType();
                    PropertyInfo pro = type.GetProperty("HelpKey");
                    object helpKey = pro.GetValue(ctrl, null);
                    if (helpKey != null)
                    {
                        //绑定HTML
                        ctrl.MouseClick -= new MouseEventHandler(this.VELLABEXControl_MouseClick);
                        // Removing the handler first keeps it attached once when binding runs
                        // again; a null HelpKey leaves the field unbound.
                        ctrl.MouseClick += new MouseEventHandler(this.VELLABEXControl_MouseClick);
                    }
                }
                else if (ctrl.GetType() == typeof(VELLABEXTextBox)
                     || ctrl.GetType() == typeof(VELLABEXNumericUpDown)
                     || ctrl.GetType() == typeof(NewVELLABEXNumericUpDown)
                     || ctrl.GetType() == typeof(VELLABEXComboBox))
                {
                    Type type = ctrl.GetType();
                    PropertyInfo pro = type.GetProperty("HelpKey");
                    object helpKey = pro.GetValue(ctrl, null);
                    if (helpKey != null)
                    {
                        //绑定HTML
                        ctrl.Enter -= new EventHandler(this.VELLABEXControl_MouseClick);
                        ctrl.Enter += new EventHandler(this.VELLABEXControl_MouseClick);
                    }
                }
                else if (ctrl.HasChildren)
                {
                    // Only controls that matched none of the types above are searched for
                    // children; a matched field's own children are never visited.
                    for (int i = 0; i < ctrl.Controls.Count; i++)
                    {
                        SetHelpText(ctrl.Controls[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 按帮助键直接跳转帮助内容
        /// </summary>
        /// <param name="helpKey"></param>
        public void helpKeyEvent(string helpKey)
        {
            // The key is wrapped in a new VELLABEXLabel so the reflection path in VELLABEXControl_MouseClick
            // reads it like a real field.
            VELLABEXLabel keyLabel = new VELLABEXLabel();
            keyLabel.HelpKey = helpKey;
            this.VELLABEXControl_MouseClick(keyLabel, new EventArgs());
        }

        /// <summary>
        /// 帮助链接响应.
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件触发条件</param>
        public virtual void VELLABEXControl_MouseClick(object sender, EventArgs e)
        {
            // The method fits both the MouseEventHandler and EventHandler subscriptions because it
            // takes EventArgs. HelpKey is read through reflection, so any sender with a public
            // HelpKey property works.
            if (sender == null) { return; }
            Type type = sender.GetType();
            PropertyInfo pro = type.GetProperty("HelpKey");
            object helpKey = pro.GetValue(sender, null);
           
            if (helpKey!=null)
            {
                // GetElementById returns null when no element has that id; InvokeMember then
                // throws and the empty catch drops the exception, so an unknown key does nothing.
                HtmlElement html = this.Wbr_Help.Document.GetElementById(helpKey.ToString());
                try { html.InvokeMember("Click"); }
                catch { }
            }
        }
        #endregion

        #region ③ CONTROLS and MEMBERS - Dispose/InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseFunctionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "BaseFunctionControl";
            this.Size = new System.Drawing.Size(747, 464);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
