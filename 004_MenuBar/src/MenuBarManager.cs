using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ControlExtenders;

namespace MenuBar
{
    public partial class MenuBarManager : Controls.BaseFunctionControl
    {
        /// <summary>
        /// Holds the last button passed to setButtonSelected, runEntryFunction or
        /// execSpecialMenuBtnHandler. setButtonSelected updates it even when it deselects, so it is
        /// not always the highlighted button.
        /// </summary>
        private Button m_lastSelectedItem = null;
        private int m_maxWidth;
        private List<Panel> m_plMenuList = new List<Panel>();
        private Dictionary<string, Plugin> m_pluginDictionary = new Dictionary<string, Plugin>();
        /// <summary>
        /// Width of each menu column. The function panel starts after the columns, so with 2
        /// columns it sits at x = 280.
        /// </summary>
        private int m_oneMenuW = 140;
        private DockExtender dockExtender = null;
        public static int s_upDownButtonWidth = 132;
        public static int s_upDownButtonHeight = 25;
        /// <summary>
        /// Per-column scroll offset, 0 or negative. Like the two lists below, AddMenuBar appends
        /// one entry per column built, and lookups use the column's TabIndex minus one.
        /// </summary>
        private List<int> m_itemOffSetPosY = new List<int>();
        private List<int> m_itemOffSetHeight = new List<int>();
        private List<int> m_itemTotalHeight = new List<int>();
        private List<Button> m_upButtonList = new List<Button>();
        private List<Button> m_downButtonList = new List<Button>();
        private IFloaty floaty = null;
        private MenuButton m_defaultFunc = null;
        private Button m_curButton = null;
        public MenuBarManager()
        {
            // Double buffering with full painting in WM_PAINT reduces flicker while the
            // transparent columns are moved.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds everything while hidden. Controls.Clear also drops plFunction, which is
        /// re-added below after the top-level column exists, because its width depends on the
        /// column count.
        /// </summary>
        public override Rectangle initControl(Control parent, Rectangle rect)
        {
            Visible = false;
            this.Controls.Clear();
            this.m_plMenuList.Clear();
            this.m_itemOffSetHeight.Clear();
            this.m_itemTotalHeight.Clear();
            this.m_itemOffSetPosY.Clear();
            this.m_upButtonList.Clear();
            this.m_downButtonList.Clear();

            loadTopLevelStepList();

            adjustFunctionPanel();
           
            parent.Controls.Add(this);
            BringToFront();
            
            Location = rect.Location;
            
            plFunction.Visible = true;
            
            panelMain.Visible = true;

            Controls.Add(plFunction);
            
            dockExtender = new DockExtender(this);
            floaty = dockExtender.Attach(this.panelMain, this.labelMain, null);
            floaty.DockOnInside = false;
            floaty.Resize += new EventHandler(floaty_Resize);
            floaty.Docking += new EventHandler(floaty_Docking);
            
            if ( m_defaultFunc != null )
            {
                MenuBtn_Click(m_defaultFunc, new EventArgs());
            }

            Visible = true;

            // Without a configured default, this is the last button AddMenuBar styled. When the
            // default already ran, m_curButton equals it and runEntryFunction returns before
            // loading anything.
            if (m_lastSelectedItem != null)
            {
                runEntryFunction(m_lastSelectedItem);
            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// When floating, panelMain lives in the floaty's Form, so panelMainInner is looked up
        /// inside that form by name. Only modules already loaded are resized, and exceptions thrown
        /// by a module are ignored.
        /// </summary>
        void floaty_Resize(object sender, EventArgs e)
        {
            Form form  = (Form)sender;
            Control[] playerInterface = form.Controls.Find("panelMainInner", true);
            if (playerInterface.Length == 0)
            {
                return;
            }

            if (m_lastSelectedItem == null) 
            {
                return;
            }
            
            StepItem item = m_lastSelectedItem.Tag as StepItem;
            // The path is relative to the process working directory, not the executable's folder.
            String dllSearchPath = Environment.CurrentDirectory + Path.DirectorySeparatorChar + item.Entry.DLLPath;
            if (!File.Exists(dllSearchPath))
            {
                return;
            }

            if ( !this.m_pluginDictionary.ContainsKey(item.Name))
            {
                return;
            }
            
            object[] parameters = new object[] { playerInterface[0], new Rectangle(new Point(0, 0), playerInterface[0].Size) };
            Plugin plugin = this.m_pluginDictionary[item.Name];
            try
            {
                plugin.m_resizeControl.Invoke(plugin.m_object, parameters);
            }
            catch (System.Exception ex)
            {
            }
        }

        void floaty_Docking(object sender, EventArgs e)
        {
            if (m_lastSelectedItem == null)
            {
                return;
            }

            StepItem item = m_lastSelectedItem.Tag as StepItem;
            String dllSearchPath = Environment.CurrentDirectory + Path.DirectorySeparatorChar + item.Entry.DLLPath;

            if (!this.m_pluginDictionary.ContainsKey(item.Name))
            {
                return;
            }

            if ( !File.Exists(dllSearchPath))
            {
                return;
            }

            // Once docked back, panelMainInner is again a child of this control and is used
            // directly.
            object[] parameters = new object[] { panelMainInner, new Rectangle(new Point(0, 0), panelMainInner.Size) };
            Plugin plugin = this.m_pluginDictionary[item.Name];
            try
            {
                plugin.m_resizeControl.Invoke(plugin.m_object, parameters);
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// For example, with Width 500 and 2 columns, plFunction sits at x = 280 with width 220.
        /// </summary>
        void adjustFunctionPanel()
        {
            int plW = m_plMenuList.Count * this.m_oneMenuW;
            int plFunScopeW = this.Width - plW;
            this.plFunction.Location = new Point(plW, 0);
            this.plFunction.Width = plFunScopeW;
            this.plFunction.Height = this.Height;
        }

        /// <summary>
        /// Relays out each column. A column whose items overflow the height is shortened by two
        /// arrow heights and shifted down by one. For example, with Height 600 it is 550 tall at y
        /// = 25, and the down arrow sits at y = 575. The scroll offset resets to 0.
        /// </summary>
        public override Rectangle resizeControl(Control parent, Rectangle rect)
        {
            Visible = false;

            this.Location = rect.Location;
            this.Height = rect.Height;
            this.Width = rect.Width;
            
            ////////////////////////////////////
            Point loctionPanel = this.Location;
            int posX = loctionPanel.X;
            
            for (int i = 0; i < m_plMenuList.Count; ++i)
            {
                m_plMenuList[i].Width = m_oneMenuW;
                
                // 菜单
                // 超过一页
                if (m_itemTotalHeight[m_plMenuList[i].TabIndex - 1] > this.Height)
                {
                    m_plMenuList[i].Height = this.Height - s_upDownButtonHeight * 2;
                    m_plMenuList[i].Location = new Point(posX, s_upDownButtonHeight);
                    {
                        /*
                         *  向上、向下 按钮
                         *  
                         */
                        foreach (Control control in this.Controls.Find("UpButton" + m_plMenuList[i].TabIndex, false))
                        {
                            control.Visible = true;
                            control.Location = new Point(control.Location.X, 0);
                        }
                        foreach (Control control in this.Controls.Find("DownButton" + m_plMenuList[i].TabIndex, false))
                        {
                            control.Visible = true;
                            control.Location = new Point(control.Location.X, this.Height -  s_upDownButtonHeight);
                        }

                    }
                }
                else
                {
                    m_plMenuList[i].Height = this.Height;
                    m_plMenuList[i].Location = new Point(posX, 0);

                    /*
                     *  向上、向下 按钮
                     *  
                     */
                    foreach (Control control in this.Controls.Find("UpButton" + m_plMenuList[i].TabIndex, false))
                    {
                        control.Visible = false;
                        control.Location = new Point(control.Location.X, 0);
                    }
                    foreach (Control control in this.Controls.Find("DownButton" + m_plMenuList[i].TabIndex, false))
                    {
                        control.Visible = false;
                        control.Location = new Point(control.Location.X, this.Height - s_upDownButtonHeight);
                    }
                }
                int posY = 0; 
                this.m_itemOffSetPosY[m_plMenuList[i].TabIndex - 1] = 0;
                foreach (Control control in m_plMenuList[i].Controls)
                {
                    if (control.GetType().Name == "MenuButton")
                    {
                        control.Location = new Point(0, posY);
                        posY = posY + m_itemOffSetHeight[(m_plMenuList[i].TabIndex - 1)];
                    }
                }

                posX += this.m_oneMenuW;
            }
            
            adjustFunctionPanel();
            // The module is resized only after the columns and plFunction have their new sizes.
            runResizeFunction(m_lastSelectedItem);
            
            parent.Controls.Add(this);
            BringToFront();
            Visible = true; 
            return Rectangle.Empty;
        }

        public override String getFunctionMenu()
        {
            return "";
        }

        public void loadTopLevelStepList()
        {
            List<StepItem> stepItemList = StepItemManagement.getStepItemList(Global.Environment.Instance.stepItemXml);
            AddMenuBar(stepItemList);
        }


        /// <summary>
        /// Appends one column at x = Count * m_oneMenuW, with TabIndex = position + 1. The name
        /// suffix n in "mainPanelMenuBar", "UpButton" and "DownButton" must match that TabIndex,
        /// because resize and scroll find these controls by name. An empty list adds no column.
        /// </summary>
        private void AddMenuBar(List<StepItem> itemList)
        {
            if ( itemList.Count == 0)
            {
                return;
            }

            int saveSize = m_plMenuList.Count + 1;
            int posX = (m_plMenuList.Count) * m_oneMenuW;
            //////////////////////////////////////////////

            Panel plMenuBarGroup = new Panel();

            plMenuBarGroup.Visible = false;

            plMenuBarGroup.Name = "mainPanelMenuBar" + saveSize;
            plMenuBarGroup.Width = m_oneMenuW;
            plMenuBarGroup.BackgroundImage = MenuBar.Properties.Resources.Menu1Bg;

            plMenuBarGroup.TabIndex = saveSize;
            
            m_plMenuList.Add(plMenuBarGroup);

            //////////////////////////////////////////////

            Button buttonUp = new Button();

            buttonUp.Visible = false;
            
            buttonUp.Name = "UpButton" + saveSize;
            // This centres the arrow in its column: (140 - 132) / 2 = 4 px from the column's left
            // edge.
            buttonUp.Location = new Point((m_oneMenuW - s_upDownButtonWidth) / 2 + posX, 0);
            buttonUp.TabIndex = plMenuBarGroup.TabIndex;
            buttonUp.Image = MenuBar.Properties.Resources.ResourceManager.GetObject("ButtonUp") as Bitmap;

            buttonUp.BackColor = Color.Transparent;
            buttonUp.Size = new Size(s_upDownButtonWidth, s_upDownButtonHeight);

            m_upButtonList.Add(buttonUp);

            Button buttonDown = new Button();
 
            buttonDown.Visible = false;

            buttonDown.Name = "DownButton" + saveSize;
            buttonDown.Size = new Size(s_upDownButtonWidth, s_upDownButtonHeight);
            buttonDown.TabIndex = plMenuBarGroup.TabIndex;
            buttonDown.Image = MenuBar.Properties.Resources.ResourceManager.GetObject("ButtonDown") as Bitmap;
            buttonDown.BackColor = Color.Transparent;
            buttonDown.Location = new Point(
                        (m_oneMenuW - s_upDownButtonWidth) / 2 + posX, this.Height - s_upDownButtonHeight);

            m_downButtonList.Add(buttonDown);
            //////////////////////////////////////////////


            int posY = 0;
            int subId = 0;
            int oneItemHeight = 0;
            MenuButton button;
            foreach (StepItem item in itemList)
            {
                button = new MenuButton();

                button.Visible = false; 

                button.Name = plMenuBarGroup.Name + "_btn" + subId + "_" + item.Entry.EntryFuncName;
                button.Tag = item;

                button.Enabled = item.Enabled;
                // This sets button.Image, which the size below reads, so it must come first. The
                // resource named by the item must resolve to a bitmap.
                this.setButtonSelected(button, item.Selected);
                if (item.Selected)
                {
                    // If several items are marked Selected, the last one becomes the default.
                    this.m_defaultFunc = button;
                }

                button.MenuText = item.Name;
                button.Font = new Font("Trebuchet", 12.0f, FontStyle.Bold,
                    GraphicsUnit.Pixel, (byte)134); 
                button.Size = new Size(button.Image.Width, button.Image.Height);
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.BackColor = Color.Transparent;
                button.Location = new Point(0, posY);
                button.Cursor = Cursors.Hand;
                button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                button.FlatAppearance.MouseDownBackColor = Color.Transparent;

                // Special buttons act on press and release instead of Click. Removing before
                // adding keeps a handler from being attached twice.
                if (!item.IsSpecialMenuBtn)
                {
                    button.Click -= new EventHandler(MenuBtn_Click);
                    button.Click += new EventHandler(MenuBtn_Click);
                }
                else
                {
                    button.MouseDown -= new MouseEventHandler(SpecialMenuBtn_MouseDown);
                    button.MouseDown += new MouseEventHandler(SpecialMenuBtn_MouseDown);
                    button.MouseUp -= new MouseEventHandler(SpecialMenuBtn_MouseUp);
                    button.MouseUp += new MouseEventHandler(SpecialMenuBtn_MouseUp);
                }

                // The row pitch is the image height plus a 5 px gap. For example, ten 40 px images
                // give 45 px rows and a total of 450. Hidden items still advance posY, so they
                // leave a gap.
                posY += button.Image.Height  + 5;

                subId++;
                plMenuBarGroup.Controls.Add(button);
                
                button.Visible = item.Visible;

                oneItemHeight = button.Image.Height + 5;
            }
            // Only the last item's pitch is recorded, and the scroll and resize code spaces every
            // row by it.
            m_itemOffSetHeight.Add(oneItemHeight);
            m_itemTotalHeight.Add(posY);
            m_itemOffSetPosY.Add(0);
            //////////////////////////////////////////////

            this.Controls.Add(plMenuBarGroup);
            this.Controls.Add(buttonUp);
            this.Controls.Add(buttonDown);

            // For example, with a total of 450 and Height 400, the column is 350 tall at y = 25
            // and both arrows show.
            if (m_itemTotalHeight[saveSize - 1] > this.Height)
            {
                plMenuBarGroup.Height = this.Height - s_upDownButtonHeight * 2;
                plMenuBarGroup.Location = new Point(posX, s_upDownButtonHeight);

                buttonUp.Visible = true;
                buttonDown.Visible = true;
            }
            else
            {
                plMenuBarGroup.Height = this.Height;
                plMenuBarGroup.Location = new Point(posX, 0);

                buttonUp.Visible = false;
                buttonDown.Visible = false;
            }
            
            //////////////////////////////////////////////

            plMenuBarGroup.Visible = true;

            //////////////////////////////////////////////
            
            buttonUp.Click += new EventHandler(UpBtn_Click);
            buttonDown.Click += new EventHandler(DownBtn_Click);

            //////////////////////////////////////////////
        }

        /// <summary>
        /// Every BaseFunctionControl in the content panel saves its data before the panel is
        /// emptied, so this must stay ahead of the Clear. Then every menu column to the right of
        /// curPanel is removed. For example, with 3 columns and curPanel second, only the third
        /// goes. If curPanel is not in the list, nothing is removed.
        /// </summary>
        private void ClearMenuBar(Panel curPanel)
        {

            if (panelMainInner.Controls.Count > 0)
            {
                foreach (Control control in this.panelMainInner.Controls)
                {
                    if ( (control as Controls.BaseFunctionControl) != null ) 
                    {
                        (control as Controls.BaseFunctionControl).saveData();
                    }
                }
            }

            this.panelMainInner.Controls.Clear();

            List<Panel> removeMenuList = new List<Panel>();

            uint target = 0;
            for (uint i = 0; i < m_plMenuList.Count; ++i)
            {
                if (m_plMenuList[(int)i].Name == curPanel.Name)
                {
                    break;
                }
                target++;
            }

            for (uint i = target + 1; i < m_plMenuList.Count; ++i)
            {
                removeMenuList.Add(m_plMenuList[(int)i]);
            }

            foreach (Panel group in removeMenuList)
            {
                this.m_plMenuList.Remove(group);

                this.Controls.Remove(group);

                Button down = this.m_upButtonList.Find(f => f.TabIndex == group.TabIndex);
                Button up = this.m_downButtonList.Find(f => f.TabIndex == group.TabIndex);

                this.m_upButtonList.Remove(down);
                this.m_downButtonList.Remove(up);

                this.Controls.Remove(down);
                this.Controls.Remove(up);
            }
        }

        private void UpBtn_Click(object sender, EventArgs e)
        {
            Button buttonSender = sender as Button;
            // An offset of 0 is the top, so Up stops there. Each Up adds one row pitch and moves
            // the items down.
            if (m_itemOffSetPosY[buttonSender.TabIndex - 1] == 0)
            {
                return;
            }
            
            m_itemOffSetPosY[buttonSender.TabIndex - 1] += m_itemOffSetHeight[(buttonSender.TabIndex - 1)];

            String Name = "mainPanelMenuBar" + buttonSender.TabIndex;
            foreach ( Panel panel in buttonSender.Parent.Controls.Find(Name, false))
            {
                if (buttonSender.TabIndex == panel.TabIndex )
                {
                    int posY = 0;
                    foreach (Control control in panel.Controls)
                    {
                        if (control.GetType().Name == "MenuButton")
                        {
                            control.Location = new Point(0,  m_itemOffSetPosY[buttonSender.TabIndex - 1] + posY );
                            posY = posY + m_itemOffSetHeight[(buttonSender.TabIndex - 1)];
                        }
                    }
                }
            }
        }

        private void DownBtn_Click(object sender, EventArgs e)
        {
            Button buttonSender = sender as Button;
            
            // The lowest offset is -(total - pitch), which puts the last row at the top. For
            // example, total 450 and pitch 45 stop at -405.
            if ( m_itemOffSetPosY[buttonSender.TabIndex - 1] ==  -(m_itemTotalHeight[buttonSender.TabIndex - 1] - m_itemOffSetHeight[(buttonSender.TabIndex - 1)]))
            {
                return;
            }

            m_itemOffSetPosY[buttonSender.TabIndex - 1] -= m_itemOffSetHeight[(buttonSender.TabIndex - 1)];

            String Name = "mainPanelMenuBar" + buttonSender.TabIndex;
            foreach (Panel panel in buttonSender.Parent.Controls.Find(Name, false))
            {
                if (buttonSender.TabIndex == panel.TabIndex)
                {
                    int posY = 0;
                    foreach (Control control in panel.Controls)
                    {
                        if (control.GetType().Name == "MenuButton")
                        {
                            control.Location = new Point(0,  m_itemOffSetPosY[buttonSender.TabIndex - 1] + posY);
                            posY = posY + m_itemOffSetHeight[(buttonSender.TabIndex - 1)];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Siblings in the same column are deselected by Name. A false result can still follow
        /// ClearMenuBar removing columns, so the function panel is re-fitted to the remaining
        /// count.
        /// </summary>
        private void MenuBtn_Click(object sender, EventArgs e)
        {
            MenuButton curButton = sender as MenuButton;

            foreach (Control control in curButton.Parent.Controls)
            {
                if (control.GetType().Name == "MenuButton")
                {
                    MenuButton btn = control as MenuButton;
                    if (btn.Name != curButton.Name)
                    {
                        setButtonSelected(btn, false);
                    }
                }
            }

            setButtonSelected(curButton, true);

            if (!runEntryFunction(curButton))
            {
                adjustFunctionPanel();
            }
        }

        private void SpecialMenuBtn_MouseDown(object sender, MouseEventArgs e)
        {
            Console.Write("\r\n>>>>>>>> SpecialMenuBtn_MouseDown >>>>>>\r\n");
            MenuButton btn = sender as MenuButton;
            StepItem item = btn.Tag as StepItem;
            foreach (Control control in btn.Parent.Controls)
            {
                if (control.GetType().Name == "MenuButton")
                {
                    MenuButton temp = control as MenuButton;
                    if (temp.Name != btn.Name)
                    {
                        setButtonSelected(temp, false);
                    }
                }
            }

            btn.Image = MenuBar.Properties.Resources.ResourceManager.GetObject(item.HighlightImage) as Bitmap;
            btn.ForeColor = SystemColors.HighlightText;
        }

        /// <summary>
        /// Capture sends MouseUp to the pressed button even if the pointer left it, so the normal
        /// image is always restored.
        /// </summary>
        private void SpecialMenuBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Console.Write("\r\n>>>>>>>> SpecialMenuBtn_MouseUp >>>>>>\r\n");
            MenuButton btn = sender as MenuButton;
            StepItem item = btn.Tag as StepItem;
            {
                btn.Image = MenuBar.Properties.Resources.ResourceManager.GetObject(item.NormalImage) as Bitmap;
                btn.ForeColor = SystemColors.ControlText;
            }

            if (item.IsSpecialMenuBtn)
            {
                execSpecialMenuBtnHandler(btn);
            }
        }

        /// <summary>
        /// A new instance is created on every press and is never cached. It is shown modally only
        /// when its immediate base type is named Form; any other type is created and then dropped.
        /// </summary>
        private bool execSpecialMenuBtnHandler(MenuButton btn)
        {
            if (btn == null)
            {
                return false;
            }
            StepItem item = btn.Tag as StepItem;

            m_lastSelectedItem = btn;

            Panel parent = btn.Parent as Panel;

            ClearMenuBar(parent);


            String dllSearchPath = Environment.CurrentDirectory + Path.DirectorySeparatorChar + item.Entry.DLLPath;
            if (!File.Exists(dllSearchPath))
            {
                return false;
            }

            Assembly assemblyMain = Assembly.LoadFile(dllSearchPath);
            Type type = assemblyMain.GetType(item.Entry.ClassName);

            object objSpecialBtn = Activator.CreateInstance(type);

            if (type.BaseType.Name == "Form")
            {
                Form f = (Form)objSpecialBtn;
                f.ShowDialog();
            }

            return true;
        }

        private bool runResizeFunction(Button btn)
        {
            if (btn == null)
            {
                return false;
            }

            StepItem item = btn.Tag as StepItem;
            String dllSearchPath = Environment.CurrentDirectory + Path.DirectorySeparatorChar + item.Entry.DLLPath;

            if (!this.m_pluginDictionary.ContainsKey(item.Name))
            {
                return false;
            }

            if (!File.Exists(dllSearchPath))
            {
                return false;
            }

            int saveSize = m_plMenuList.Count;
            int posX = 0;
            int posY = 0;

            object[] parameters = new object[] { panelMainInner, new Rectangle(new Point(posX, posY), panelMainInner.Size) };
            Plugin plugin = this.m_pluginDictionary[item.Name];
            try
            {
                plugin.m_resizeControl.Invoke(plugin.m_object, parameters);
            }
            catch (System.Exception ex)
            {
            }
            return true;
        }

        /// <summary>
        /// Re-running the current button returns false at once, so re-clicking the active step does
        /// nothing. m_curButton is set before the load, so after a failed load the same button
        /// stays inert until another button runs. Plugins are cached by step Name, so two steps
        /// with the same Name share one instance.
        /// </summary>
        private bool runEntryFunction(Button btn)
        {
            if ( btn == null )
            {
                return false;
            }

            if ( m_curButton != null && m_curButton == btn )
            {
                return false; 
            }

            m_curButton = btn;

            StepItem item = btn.Tag as StepItem;

            m_lastSelectedItem = btn;
            
            Panel parent = btn.Parent as Panel;

            ClearMenuBar(parent);

            labelMain.Text = String.Format("      {0}", item.Name);
            floaty.Text = item.Name;

            String dllSearchPath = Environment.CurrentDirectory + Path.DirectorySeparatorChar + item.Entry.DLLPath;
            if (!File.Exists(dllSearchPath))
            {
                return false;
            }
            try
            {
                Assembly assemblyMain = Assembly.LoadFile(dllSearchPath);
                Type type = assemblyMain.GetType(item.Entry.ClassName);
                Plugin plugin;
                if (this.m_pluginDictionary.ContainsKey(item.Name))
                {
                    plugin = this.m_pluginDictionary[item.Name];
                }
                else
                {
                    plugin = new Plugin();
                    plugin.m_object = Activator.CreateInstance(type);
                    plugin.m_getFunctionMenu = type.GetMethod("getFunctionMenu");
                    plugin.m_entryFuncName = type.GetMethod(item.Entry.EntryFuncName);
                    plugin.m_resizeControl = type.GetMethod("resizeControl");
                }

                String strMenu = (String)plugin.m_getFunctionMenu.Invoke(plugin.m_object, null);
                
                List<StepItem> itemList = StepItemManagement.getStepItemList(strMenu);

                // The sub-menu column is added before the entry method runs, so
                // adjustFunctionPanel gives panelMainInner its final width before the module sizes
                // itself into it.
                AddMenuBar(itemList); 

                int saveSize = m_plMenuList.Count;

                adjustFunctionPanel();
                
                object[] parameters = new object[] { panelMainInner, new Rectangle(new Point(0, 0), panelMainInner.Size) };
                
                plugin.m_entryFuncName.Invoke(plugin.m_object, parameters);
                
                // The plugin is cached only after its entry method returns; if anything above
                // throws, the next click creates a fresh instance.
                if ( !this.m_pluginDictionary.ContainsKey(item.Name))
                {
                    this.m_pluginDictionary.Add(item.Name, plugin);
                }

                Global.Environment.Instance.activeUi = plugin.m_object;

            }
            catch (System.Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This writes Selected into the StepItem held in Tag. Special buttons always get the
        /// normal image, whatever the flag.
        /// </summary>
        private void setButtonSelected(MenuButton btn, bool selected)
        {
            this.m_lastSelectedItem = btn;
            StepItem item = (StepItem)btn.Tag;
            item.Selected = selected;
            btn.Tag = item;
            if (!item.IsSpecialMenuBtn)
            {
                if (item.Selected)
                {
                    btn.Image = MenuBar.Properties.Resources.ResourceManager.GetObject(item.HighlightImage) as Bitmap;
                    btn.ForeColor = SystemColors.HighlightText;
                }
                else
                {
                    btn.Image = MenuBar.Properties.Resources.ResourceManager.GetObject(item.NormalImage) as Bitmap;
                    btn.ForeColor = SystemColors.ControlText;
                }
            }
            else
            {
                btn.Image = MenuBar.Properties.Resources.ResourceManager.GetObject(item.NormalImage) as Bitmap;
                btn.ForeColor = SystemColors.ControlText;
            }
        }

        private List<StepItem> testLoadStepItem()
        {
            List<StepItem> itemList = new List<StepItem>();
            StepItem stepItem = new StepItem();
            stepItem.Index = 1;
            stepItem.Name = "Test1";
            stepItem.Entry.EntryFuncName = "";
            itemList.Add(stepItem);
            return itemList;
        }

        private void labelMain_MouseEnter(object sender, EventArgs e)
        {
        }

        private void labelMain_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// break leaves only the current column, so later columns are still searched. The EventArgs
        /// passed is null, which MenuBtn_Click does not read.
        /// </summary>
        public void getToStep(String stepName)
        {
            foreach (Panel panel in m_plMenuList)
            {
                if (panel != null)
                {
                    foreach (object control in panel.Controls)
                    {
                        if ( control is MenuButton )
                        {
                            MenuButton mButton = control as MenuButton;
                            if (mButton.Tag != null && mButton.Tag.GetType().Name == "StepItem")
                            {
                                StepItem item = mButton.Tag as StepItem;
                                if (item.Name == stepName)
                                {
                                    this.MenuBtn_Click(mButton, null);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
