/*
 * Builds a row of side-by-side menu columns from step-item data and hosts the UI of the step a
 * user picks in a panel to their right. The first column comes from the global step XML. Picking a
 * step clears every column to its right, loads the step's library by reflection, adds a column
 * from the menu text that library returns, and calls its entry method to fill panelMainInner.
 * Columns, their up/down arrows and three per-column integer lists stay in step, with each
 * column's data at index TabIndex - 1; columns are removed only from the right end, or all at once
 * by initControl. Loaded plugin instances are cached by step name and reused for later entry,
 * resize, float and dock calls. initControl must run before any step is picked, since it creates
 * the floaty that runEntryFunction retitles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Controls;
using ControlExtenders;
using MenuBar.Properties;
using System.IO;
using System.Reflection;
using Global;

namespace MenuBar
{
    public partial class MenuBarManager : BaseFunctionControl
    {
        /// <summary>
        /// Size of the scroll arrows placed above and below a column whose buttons do not fit. The
        /// height is also the space kept free at the top and bottom of such a column, so its panel
        /// is Height - 50 tall.
        /// </summary>
        public static int s_upDownButtonWidth = 132;
        public static int s_upDownButtonHeight = 25;

        public MenuBarManager()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);//防止抖动
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            InitializeComponent();
        }

        /// <summary>
        /// One loaded step library: the instance created from the step's class and the reflected
        /// methods called on it. m_entryFunc and m_resizeControl are invoked with a Control and a
        /// Rectangle; m_getFunctionMenu is invoked with no arguments and its result is cast to
        /// string.
        /// </summary>
        private class Plugin
        {
            public object m_object;
            public MethodInfo m_getFunctionMenu;
            public MethodInfo m_entryFunc;
            public MethodInfo m_resizeControl;
        }

        /// <summary>
        /// Plugins keyed by step name, so steps sharing a Name share one instance. An entry is
        /// added only after its entry method has run without throwing, and floaty_Resize,
        /// floaty_Docking and runResizeFunction do nothing for a step that is absent here.
        /// </summary>
        private Dictionary<string, Plugin> m_pluginDictionary = new Dictionary<string, Plugin>();

        /// <summary>
        /// Width in pixels of every menu column; column i starts at x = i * 140, and the host panel
        /// starts right after the last one.
        /// </summary>
        private int m_oneMenuW = 140;
        /// <summary>
        /// Columns from left to right; the panel at position i has TabIndex i + 1 and is named
        /// mainPanelMenuBar followed by that TabIndex.
        /// </summary>
        private List<Panel> m_plMenuList = new List<Panel>();
        /// <summary>
        /// Button whose step the plugin resize calls target. setButtonSelected moves it to every
        /// button it styles, selected or not, so it is not always the running step's button.
        /// </summary>
        private Button m_lastSelectedItem = null;
        /// <summary>
        /// Per-column scroll offset: 0 at the top, and a negative multiple of the column's button
        /// step once scrolled down.
        /// </summary>
        private List<int> m_itemOffSetPosY = new List<int>();
        /// <summary>
        /// Per-column vertical step between buttons, taken as the last button's image height plus
        /// 5.
        /// </summary>
        private List<int> m_itemOffSetHeight = new List<int>();
        /// <summary>
        /// Per-column sum of every button's image height plus 5, hidden buttons included; compared
        /// with Height to decide whether the column needs scroll arrows.
        /// </summary>
        private List<int> m_itemTotalHeight = new List<int>();
        /// <summary>
        /// Scroll arrows, one per column, matched to their column by TabIndex when ClearMenuBar
        /// removes them.
        /// </summary>
        List<Button> m_upButtonList = new List<Button>();
        List<Button> m_downButtonList = new List<Button>();
        /// <summary>
        /// Lets panelMain be dragged out by labelMain into a floating form and docked again; floaty
        /// is that attachment, and its Resize and Docking events refit the hosted plugin UI.
        /// </summary>
        private DockExtender dockExtender;
        private IFloaty floaty;

        /// <summary>
        /// Button of the last item marked Selected in any column AddMenuBar built; initControl
        /// clicks it to open that step.
        /// </summary>
        private MenuButton m_defaultFunc = null;
        /// <summary>
        /// Button whose step runEntryFunction last started; a second request for the same button is
        /// ignored until another button runs.
        /// </summary>
        private Button m_curButton = null;

        /// <summary>
        /// Rebuilds the whole menu: it clears all columns and their lists, builds the first column
        /// from the global step XML, and puts this control into parent at rect's location. It
        /// always returns Rectangle.Empty.
        /// </summary>
        public override Rectangle initControl(Control parent, Rectangle rect)
        {
            Visible = false;
            Controls.Clear();
            m_plMenuList.Clear();
            m_itemOffSetHeight.Clear();
            m_itemTotalHeight.Clear();
            m_itemOffSetPosY.Clear();
            m_upButtonList.Clear();
            m_downButtonList.Clear();
            loadTopLevelStepList();
            adjustFunctionPanel();

            parent.Controls.Add(this);
            BringToFront();
            Location = rect.Location;
            plFunction.Visible = true;
            panelMain.Visible = true;
            // Controls.Clear at the top removed plFunction along with the old columns, so it is
            // put back here before the floaty is attached to panelMain inside it.
            Controls.Add(plFunction);
            dockExtender = new DockExtender(this);
            this.floaty = dockExtender.Attach(panelMain, labelMain, null);
            this.floaty.DockOnInside = false;
            this.floaty.Resize += floaty_Resize;
            this.floaty.Docking += floaty_Docking;
            // Clicking the default button selects it and runs its step, which makes it both
            // m_curButton and m_lastSelectedItem.
            if (m_defaultFunc != null)
            {
                this.MenuBtn_Click(this.m_defaultFunc,new EventArgs());
            }

            Visible = true;

            // After a default step has run, m_lastSelectedItem equals m_curButton, so this call
            // returns false at once. With no default, m_lastSelectedItem still holds the last
            // top-level button AddMenuBar styled, so that step runs unless it is already
            // m_curButton.
            if (m_lastSelectedItem != null)
            {
                runEntryFunction(m_lastSelectedItem);
            }

            return Rectangle.Empty;
        }

        /// <summary>
        /// Runs while panelMain floats in its own form. It finds panelMainInner inside that form
        /// and asks the current step's cached plugin to lay itself out to the panel's full size. It
        /// returns silently when there is no selected step, no cached plugin or no library file,
        /// and any exception from the plugin is discarded.
        /// </summary>
        private void floaty_Resize(object sender, EventArgs e)
        {
            // The sender is cast to Form, so this handler expects the floaty to raise Resize from
            // its floating form.
            Form floatingForm = (Form)sender;
            var controls = floatingForm.Controls.Find("panelMainInner", true);
            if (controls.Length > 0 && m_lastSelectedItem != null && m_lastSelectedItem.Tag != null)
            {
 
                StepItem tag = m_lastSelectedItem.Tag as StepItem;
                if (tag != null && tag.Entry != null)
                {
                    string strDLLPath = System.Environment.CurrentDirectory + Path.DirectorySeparatorChar + tag.Entry.DLLPath;
                    if (!File.Exists(strDLLPath))
                        return;
                    if (!m_pluginDictionary.ContainsKey(tag.Name))
                        return;
                    object[] paramArray = new object[2];
                    paramArray[0]=controls[0];
                    paramArray[1]=new Rectangle(new Point(0,0),controls[0].Size);
                    Plugin plugin = m_pluginDictionary[tag.Name];
                    try
                    {
                        plugin.m_resizeControl.Invoke(plugin.m_object, paramArray);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Makes the same resize call as floaty_Resize when panelMain docks back, but targets this
        /// control's own panelMainInner instead of searching a floating form.
        /// </summary>
        private void floaty_Docking(object sender, EventArgs e)
        {
            if (m_lastSelectedItem == null)
            {
                return;
            }
            if (m_lastSelectedItem != null && m_lastSelectedItem.Tag != null)
            {

                StepItem tag = m_lastSelectedItem.Tag as StepItem;
                if (tag != null && tag.Entry != null)
                {
                    string strDLLPath = System.Environment.CurrentDirectory + Path.DirectorySeparatorChar + tag.Entry.DLLPath;
                    if (!m_pluginDictionary.ContainsKey(tag.Name))
                        return;
                    if (!File.Exists(strDLLPath))
                        return;
                    object[] paramArray = new object[2];
                    paramArray[0] = panelMainInner;
                    paramArray[1] = new Rectangle(new Point(0, 0), panelMainInner.Size);
                    Plugin plugin = m_pluginDictionary[tag.Name];
                    try
                    {
                        plugin.m_resizeControl.Invoke(plugin.m_object, paramArray);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Fits plFunction into the width left over to the right of the columns. Example: Width 500
        /// with two columns gives x = 280 and width 220; with one column it gives x = 140 and width
        /// 360. It runs after columns are added or removed, so the host panel moves with them.
        /// </summary>
        private void adjustFunctionPanel()
        {
            int plMenusWidth = m_plMenuList.Count * m_oneMenuW;
            int plFunctionWidth = Width - plMenusWidth;

            plFunction.Location = new Point(plMenusWidth, 0);
            plFunction.Width = plFunctionWidth;
            plFunction.Height = Height;
        }

        /// <summary>
        /// Moves and resizes this control to rect, then lays out every column again. Each column
        /// gets scroll arrows only if its total button height exceeds the new Height, and its
        /// scroll offset is reset so the list starts at the top. The host panel and the current
        /// plugin are resized last, and Rectangle.Empty is returned.
        /// </summary>
        public override Rectangle resizeControl(Control parent, Rectangle rect)
        {
            Visible = false;
            Location = rect.Location;
            Height = rect.Height;
            Width = rect.Width;

            int curPlLocationX = 0;

            for (int index = 0; index < m_plMenuList.Count; index++)
            {
                m_plMenuList[index].Width = m_oneMenuW;
                // Example with Height 676: twenty buttons 40 pixels tall give a step of 45 and a
                // total of 900, so the panel shrinks to 626 at y = 25, the up arrow sits at y = 0
                // and the down arrow at y = 651. Ten such buttons total 450 and keep the full
                // height with no arrows.
                if (m_itemTotalHeight[m_plMenuList[index].TabIndex - 1] > Height)
                {
                    m_plMenuList[index].Height = Height - s_upDownButtonHeight * 2;
                    m_plMenuList[index].Location = new Point(curPlLocationX, s_upDownButtonHeight);
                    // Arrows are searched only among this control's direct children, because
                    // AddMenuBar adds them here and not to the column panel.
                    foreach (Control c in Controls.Find("UpButton" + m_plMenuList[index].TabIndex, false))
                    {
                        c.Visible = true;
                        c.Location = new Point(c.Location.X, 0);
                    }
                    foreach (Control c in Controls.Find("DownButton" + m_plMenuList[index].TabIndex, false))
                    {
                        c.Visible = true;
                        c.Location = new Point(c.Location.X, Height - s_upDownButtonHeight);
                    }
                }
                else
                {
                    m_plMenuList[index].Height = Height;
                    m_plMenuList[index].Location = new Point(curPlLocationX, 0);
                    foreach (Control c in Controls.Find("UpButton" + m_plMenuList[index].TabIndex, false))
                    {
                        c.Visible = false;
                        c.Location = new Point(c.Location.X, 0);
                    }
                    foreach (Control c in Controls.Find("DownButton" + m_plMenuList[index].TabIndex, false))
                    {
                        c.Visible = false;
                        c.Location = new Point(c.Location.X, Height - s_upDownButtonHeight);
                    }
                }
                // Resetting the offset and placing buttons at y = k * step undoes any scrolling
                // done with the arrows; only controls whose runtime type is named MenuButton are
                // moved.
                int curLocationY = 0;
                m_itemOffSetPosY[m_plMenuList[index].TabIndex - 1] = 0;
                foreach (var ctrl in m_plMenuList[index].Controls)
                {
                    Control ctrl1 = ctrl as Control;
                    if (ctrl1.GetType().Name == "MenuButton")
                    {
                        ctrl1.Location = new Point(0, curLocationY);
                        curLocationY += m_itemOffSetHeight[m_plMenuList[index].TabIndex - 1];
                    }
                }
                curPlLocationX += m_oneMenuW;
            }

            adjustFunctionPanel();
            runResizeFunction(m_lastSelectedItem);
            parent.Controls.Add(this);
            BringToFront();
            Visible = true;

            return Rectangle.Empty;
        }

        /// <summary>
        /// This control offers no submenu of its own, so its menu string is empty.
        /// </summary>
        public override string getFunctionMenu()
        {
            return "";
        }

        /// <summary>
        /// Builds the first column from the step list in the global environment's stepItemXml. It
        /// expects empty column lists, as initControl leaves them.
        /// </summary>
        public void loadTopLevelStepList()
        {
            List<StepItem> stepItemList = StepItemManagement.getStepItemList(Global.Environment.Instance.stepItemXml);
            AddMenuBar(stepItemList);
        }

        /// <summary>
        /// Appends one column to the right of the existing ones for itemList. It creates the column
        /// panel with one MenuButton per item, an up and a down arrow, and one new entry in each
        /// per-column list, all sharing TabIndex = column count + 1. An empty list adds nothing, so
        /// no column or list entry appears.
        /// </summary>
        private void AddMenuBar(List<StepItem> itemList)
        {
            if (itemList.Count == 0)
            {
                return;
            }

            string plName;
            // Example: with two columns already present, plIndex is 3, the panel is named
            // mainPanelMenuBar3 and it starts at x = 280.
            int plIndex = m_plMenuList.Count + 1;
            int curPlLocationX = m_plMenuList.Count * m_oneMenuW;
            plName = "mainPanelMenuBar" + plIndex;

            Panel pl = new Panel();
            pl.Visible = false;
            pl.Name = plName;
            pl.Width = m_oneMenuW;
            pl.BackgroundImage = Resources.Menu1Bg;
            pl.TabIndex = plIndex;

            m_plMenuList.Add(pl);

            Button upBtn = new Button();
            upBtn.Visible = false;
            upBtn.Name = "UpButton" + plIndex;
            // The 132-pixel arrow is centred in the 140-pixel column, 4 pixels in from the
            // column's left edge.
            upBtn.Location = new Point((m_oneMenuW - s_upDownButtonWidth)/2+ curPlLocationX, 0);
            upBtn.TabIndex = pl.TabIndex;
            upBtn.Image = Resources.ResourceManager.GetObject("ButtonUp") as Bitmap;
            upBtn.BackColor = Color.Transparent;
            upBtn.Size = new Size(s_upDownButtonWidth, s_upDownButtonHeight);
            m_upButtonList.Add(upBtn);

            Button downBtn = new Button();
            downBtn.Visible = false;
            downBtn.Name = "DownButton" + plIndex;
            downBtn.Size = new Size(s_upDownButtonWidth,s_upDownButtonHeight);
            downBtn.TabIndex = pl.TabIndex;
            downBtn.Image = Resources.ResourceManager.GetObject("ButtonDown") as Bitmap;
            downBtn.BackColor = Color.Transparent;
            // The down arrow's y uses Height at the time the column is built; resizeControl moves
            // the arrow when Height changes.
            downBtn.Location = new Point((m_oneMenuW - s_upDownButtonWidth)/2 + curPlLocationX, Height - s_upDownButtonHeight);
            m_downButtonList.Add(downBtn);

            int curLocationY = 0;
            int btnIndex = 0;
            int offsetHeight = 0;
            foreach (StepItem item in itemList)
            {
                MenuButton menuBtn = new MenuButton();
                menuBtn.Visible = false;
                // The name joins column name, position and entry function name, so MenuBtn_Click
                // can tell the buttons of one column apart by Name; item.Entry must be non-null
                // here.
                menuBtn.Name = pl.Name + "_btn" + btnIndex + "_" + item.Entry.EntryFuncName;
                menuBtn.Tag = item;
                menuBtn.Enabled = item.Enabled;
                // Styling comes before sizing because the button's size is taken from the image
                // setButtonSelected assigns. This call also moves m_lastSelectedItem to this
                // button.
                setButtonSelected(menuBtn, item.Selected);
                if (item.Selected)
                {
                    // A later Selected item, in this column or a later one, replaces an earlier
                    // one as the default.
                    this.m_defaultFunc = menuBtn;
                }

                menuBtn.MenuText = item.Name;
                menuBtn.Font =new Font("Trebuchet", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
                menuBtn.Size = new Size(menuBtn.Image.Width, menuBtn.Image.Height);
                menuBtn.FlatStyle = FlatStyle.Flat;
                menuBtn.FlatAppearance.BorderSize = 0;
                menuBtn.BackColor = Color.Transparent;

                menuBtn.Location = new Point(0, curLocationY);
                menuBtn.Cursor = Cursors.Hand;
                menuBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
                menuBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;

                // Ordinary steps run on Click. Special ones act on press and release instead, so
                // their highlight shows only while the mouse is down.
                if (!item.IsSpecialMenuBtn)
                {
                    menuBtn.Click -= MenuBtn_Click;
                    menuBtn.Click += MenuBtn_Click;
                }
                else//Menu Top button which need to special   handled 
                {
                    menuBtn.MouseDown -= SpecialMenuBtn_MouseDown;
                    menuBtn.MouseDown += SpecialMenuBtn_MouseDown;
                    menuBtn.MouseUp -= SpecialMenuBtn_MouseUp;
                    menuBtn.MouseUp += SpecialMenuBtn_MouseUp;
                }
                // Hidden items still advance curLocationY, so they leave a gap and count toward
                // the total height. Only the last item's step is kept in m_itemOffSetHeight, and
                // later layouts space every button of the column by that value.
                offsetHeight = menuBtn.Image.Height + 5; 
                curLocationY += offsetHeight;
                btnIndex++;
                pl.Controls.Add(menuBtn);
                menuBtn.Visible = item.Visible;
            }

            m_itemOffSetHeight.Add(offsetHeight);
            m_itemTotalHeight.Add(curLocationY);
            m_itemOffSetPosY.Add(0);
            Controls.Add(pl);
            Controls.Add(upBtn);
            Controls.Add(downBtn);
            // plIndex - 1 is the index of the entry just added above.
            if (m_itemTotalHeight[plIndex - 1] > Height)//Exist vertical scroll bar
            {
                // Example: Height 676 gives a 626-pixel panel starting at y = 25, between the two
                // 25-pixel arrows.
                pl.Height = Height - s_upDownButtonHeight*2;
                pl.Location = new Point(curPlLocationX, s_upDownButtonHeight);
                upBtn.Visible = true;
                downBtn.Visible = true;
            }
            else
            {
                pl.Height = Height;
                pl.Location = new Point(curPlLocationX, 0);
                upBtn.Visible = false;
                downBtn.Visible = false;
            }
            pl.Visible = true;
            upBtn.Click += UpBtn_Click;
            downBtn.Click += DownBtn_Click;
        }

        /// <summary>
        /// Saves the data of every BaseFunctionControl hosted in panelMainInner and empties it. It
        /// then removes and disposes every column to the right of curPanel, with its arrows, and
        /// trims the per-column lists to the remaining count. Example: with three columns and a
        /// click in the first, columns 2 and 3 go and each list keeps one entry. Panels are matched
        /// by Name; if curPanel is not found, no column is removed.
        /// </summary>
        private void ClearMenuBar(Panel curPanel)
        {
            if (panelMainInner.Controls.Count > 0)
            {
                foreach (var ctrl in panelMainInner.Controls)
                {
                    if (ctrl is BaseFunctionControl)
                        (ctrl as BaseFunctionControl).saveData();
                }
            }

            panelMainInner.Controls.Clear();
            List<Panel> plTempList = new List<Panel>();
            uint plIndex = 0;
            uint oriPlLength = (uint)m_plMenuList.Count;
            for (uint index = 0; index < oriPlLength; index++)
            {
                // plIndex ends as the position of curPanel, or as the column count when no name
                // matches.
                if (m_plMenuList[(int)index].Name == curPanel.Name)
                {
                    break;
                }
                plIndex++;
            }
            for (uint indexTemp = plIndex + 1; indexTemp < m_plMenuList.Count; indexTemp++)
            {
                plTempList.Add(m_plMenuList[(int)indexTemp]);
            }

            // The panels to drop are collected first so that the index loop above reads
            // m_plMenuList before any of it shifts.
            foreach (Panel p in plTempList)
            {
                m_plMenuList.Remove(p);
                Controls.Remove(p);
            }

            foreach (var pl in plTempList)
            {
                // Arrows share their column's TabIndex, which is how each pair is found for the
                // panel being removed.
                Button upBtn = m_upButtonList.Find(f => f.TabIndex == pl.TabIndex);
                Button downBtn = m_downButtonList.Find(f => f.TabIndex == pl.TabIndex);
                m_upButtonList.Remove(upBtn);
                m_downButtonList.Remove(downBtn);
                Controls.Remove(upBtn);
                Controls.Remove(downBtn);
                upBtn.Dispose();
                downBtn.Dispose();
                pl.Dispose();
            }

            // The per-column lists are indexed by TabIndex - 1, so they drop the removed columns too.
            m_itemOffSetHeight.RemoveRange(m_plMenuList.Count, m_itemOffSetHeight.Count - m_plMenuList.Count);
            m_itemTotalHeight.RemoveRange(m_plMenuList.Count, m_itemTotalHeight.Count - m_plMenuList.Count);
            m_itemOffSetPosY.RemoveRange(m_plMenuList.Count, m_itemOffSetPosY.Count - m_plMenuList.Count);
        }

        /// <summary>
        /// Scrolls one column up by one button step. The arrow's TabIndex picks the column's list
        /// entries and its panel, and every MenuButton in it is placed at offset + k * step. At
        /// offset 0 the first button is already at the top and nothing moves.
        /// </summary>
        private void UpBtn_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (m_itemOffSetPosY[btn.TabIndex-1] == 0)//already the first
            {
                return;
            }

            m_itemOffSetPosY[btn.TabIndex - 1] += m_itemOffSetHeight[btn.TabIndex - 1];
            string panelName = "mainPanelMenuBar" + btn.TabIndex;
            // btn.Parent is this control, where the arrows and the column panels are all direct
            // children.
            var ctls = btn.Parent.Controls.Find(panelName, false);
            foreach (var ctrl in ctls)
            {
                if (btn.TabIndex == ctrl.TabIndex)
                {
                    int curLocationY = 0;
                    foreach (var ctl in ctrl.Controls)
                    {
                        Control ctl1 = ctl as Control;
                        if (ctl1.GetType().Name == "MenuButton")
                        {
                            ctl1.Location = new Point(0, m_itemOffSetPosY[btn.TabIndex - 1] + curLocationY);
                            curLocationY += m_itemOffSetHeight[btn.TabIndex - 1];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scrolls one column down by one step, stopping once the offset reaches -(total - step),
        /// where the last button's row is at the top. Example: total 900 and step 45 stop at -855,
        /// after 19 clicks from the top.
        /// </summary>
        private void DownBtn_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if(m_itemOffSetPosY[btn.TabIndex - 1]== -(m_itemTotalHeight[btn.TabIndex - 1] - m_itemOffSetHeight[btn.TabIndex - 1]))//already the last
            {
                return;
            }

            m_itemOffSetPosY[btn.TabIndex - 1] -= m_itemOffSetHeight[btn.TabIndex - 1];

            string panelName = "mainPanelMenuBar" + btn.TabIndex;
            var ctls = btn.Parent.Controls.Find(panelName, false);
            foreach (var ctrl in ctls)
            {
                if (btn.TabIndex == ctrl.TabIndex)
                {
                    int curLocationY = 0;
                    foreach (var ctl in ctrl.Controls)
                    {
                        Control ctl1 = ctl as Control;
                        if (ctl1.GetType().Name == "MenuButton")
                        {
                            ctl1.Location = new Point(0, m_itemOffSetPosY[btn.TabIndex - 1] + curLocationY);
                            curLocationY += m_itemOffSetHeight[btn.TabIndex - 1];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the clicked button selected and the others in its column unselected, then runs its
        /// step. When the step fails or is already running, the host panel is refitted, since
        /// ClearMenuBar may have removed columns before a load failed. getToStep calls this with
        /// null event args, which this method does not read.
        /// </summary>
        private void MenuBtn_Click(object sender, EventArgs e)
        {
            MenuButton menuBtn = sender as MenuButton;

            foreach (Control ctl in menuBtn.Parent.Controls)
            {
                if (ctl.GetType().Name == "MenuButton")
                {
                    MenuButton curButton = ctl as MenuButton;
                    if (curButton.Name != menuBtn.Name)
                    {
                        setButtonSelected(curButton, false);
                    }
                }
            }

            setButtonSelected(menuBtn, true);
            bool ret = runEntryFunction(menuBtn);
            if (!ret)
            {
                adjustFunctionPanel();
            }
        }


        //For the Top Menu button
        //Pros: Used to Handle some special functionality: Eg TOP MENU Exit(Quit) button 
        private void SpecialMenuBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing a special button unselects its siblings and shows its highlight image until
            // release. Styling the siblings moves m_lastSelectedItem to the last of them, not to
            // this button.
            Console.Write("\r\n>>>>>>>> SpecialMenuBtn_MouseDown >>>>>>\r\n");
            if (sender != null)
            {
                MenuButton menuBtn = sender as MenuButton;
                StepItem stepItem = menuBtn.Tag as StepItem;

                foreach (Control ctl in menuBtn.Parent.Controls)
                {
                    if (ctl.GetType().Name == "MenuButton")
                    {
                        MenuButton curButton = ctl as MenuButton;
                        if (curButton.Name != menuBtn.Name)
                        {
                            setButtonSelected(curButton, false);
                        }
                    }
                }

                // The highlight is set directly instead of through setButtonSelected, which always
                // gives special buttons their normal image.
                menuBtn.Image = Resources.ResourceManager.GetObject(stepItem.HighlightImage) as Bitmap;
                menuBtn.ForeColor = SystemColors.HighlightText;
            }
        }

        /// <summary>
        /// Restores the normal image and text colour on release, then runs the special handler; the
        /// checks skip any sender or Tag of another type.
        /// </summary>
        private void SpecialMenuBtn_MouseUp(object sender, MouseEventArgs e)
        {
            Console.Write("\r\n>>>>>>>> SpecialMenuBtn_MouseUp >>>>>>\r\n");
            if (sender != null)
            {
                MenuButton curMB = sender as MenuButton;
                if (curMB != null)
                {
                    if (curMB.Tag != null)
                    {
                        StepItem stepItem = curMB.Tag as StepItem;
                        if (stepItem != null)
                        {
                            curMB.Image = Resources.ResourceManager.GetObject(stepItem.NormalImage) as Bitmap;
                            curMB.ForeColor = SystemColors.ControlText;
                            if (stepItem.IsSpecialMenuBtn)
                                this.execSpecialMenuBtnHandler(curMB);
                        }
                    }
                }
            }
        }


        #region SPECIAL MENU HANDLER  eg(Quit/Exit 按钮)
        /// <summary>
        /// Runs a special step: it marks the step as last selected, clears the columns right of its
        /// column, loads its library and creates its class. When that class derives directly from
        /// Form, it is shown as a modal dialog and disposed on close. The instance is not cached,
        /// no entry method is called and m_curButton is unchanged. True is returned once the
        /// library file exists, whatever the class's base.
        /// </summary>
        private bool execSpecialMenuBtnHandler(MenuButton btn)
        {
            if (btn != null && btn.Tag != null)
            {
                StepItem tag = btn.Tag as StepItem;
                if (tag != null)
                {
                    m_lastSelectedItem = btn;
                    Panel p = btn.Parent as Panel;

                    ClearMenuBar(p);

                    string strDLLPath = System.Environment.CurrentDirectory + Path.DirectorySeparatorChar + tag.Entry.DLLPath;
                    if (!File.Exists(strDLLPath))
                        return false;

                    Assembly asm = Assembly.LoadFile(strDLLPath);
                    Type t = asm.GetType(tag.Entry.ClassName);
                    object curObj = Activator.CreateInstance(t);
                    // Only the direct base type's name is checked, so a class deriving from a Form
                    // subclass is created but not shown.
                    if (t.BaseType.Name == "Form")//判断是否是窗口启动项目
                    {
                        using (Form form = (Form)curObj)
                        {
                            form.ShowDialog();
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Asks the cached plugin of btn's step to fit panelMainInner's current size. Returns false
        /// when there is no step, no cached plugin or no library file, and true once the call was
        /// made, even if the plugin threw.
        /// </summary>
        private bool runResizeFunction(Button btn)
        {
            if (btn != null && btn.Tag != null)
            {
                StepItem tag = btn.Tag as StepItem;
                if (tag != null)
                {
                    string strDLLPath = System.Environment.CurrentDirectory + Path.DirectorySeparatorChar + tag.Entry.DLLPath;
                    if (!m_pluginDictionary.ContainsKey(tag.Name))
                        return false;
                    if (!File.Exists(strDLLPath))
                        return false;

                    object[] paramArray = new object[2];
                    paramArray[0] = panelMainInner;
                    paramArray[1] = new Rectangle(new Point(0, 0), panelMainInner.Size);
                    Plugin plugin = m_pluginDictionary[tag.Name];
                    try
                    {
                        plugin.m_resizeControl.Invoke(plugin.m_object, paramArray);
                    }
                    catch (Exception)
                    {
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Selecting a step clears every column to the right of its own column, retitles the view,
        /// loads the step's library, appends the column the plugin describes, and then calls the
        /// plugin's entry method to fill panelMainInner. Returns false if the library file is
        /// missing or any step throws; the trailing columns stay removed either way. The step
        /// already shown is not run again (false at once): m_curButton is set before the load, so
        /// after a failed load the same button stays inert until another button runs.
        /// </summary>
        private bool runEntryFunction(Button btn)
        {
            if (btn != null && btn.Tag != null)
            {
                if (m_curButton == btn)
                {
                    return false;
                }
                m_curButton = btn;

                StepItem tag = btn.Tag as StepItem;
                if (tag != null)
                {
                    m_lastSelectedItem = btn;
                    Panel p = btn.Parent as Panel;

                    ClearMenuBar(p);
                    labelMain.Text = string.Format("      {0}", tag.Name);
                    floaty.Text = tag.Name;

                    string strDLLPath = System.Environment.CurrentDirectory + Path.DirectorySeparatorChar + tag.Entry.DLLPath;
                    if (!File.Exists(strDLLPath))
                        return false;

                    try
                    {
                        Assembly asm = Assembly.LoadFile(strDLLPath);
                        Type t = asm.GetType(tag.Entry.ClassName);
                        Plugin plugin;
                        // A cached plugin is reused as it is. Otherwise the class is created and
                        // its three methods are looked up by name, the entry method's name coming
                        // from the step item.
                        if (m_pluginDictionary.ContainsKey(tag.Name))
                        {
                            plugin = m_pluginDictionary[tag.Name];
                        }
                        else
                        {
                            plugin = new Plugin();
                            plugin.m_object = Activator.CreateInstance(t);
                            plugin.m_getFunctionMenu = t.GetMethod("getFunctionMenu");
                            plugin.m_entryFunc = t.GetMethod(tag.Entry.EntryFuncName);
                            plugin.m_resizeControl = t.GetMethod("resizeControl");

                        }
                        // The plugin's menu text is parsed by the same StepItemManagement reader
                        // used for the global XML, and the resulting items become the next column;
                        // an empty menu adds no column.
                        string funcMenu = (string)plugin.m_getFunctionMenu.Invoke(plugin.m_object, null);

                        List<StepItem> stepItemList = StepItemManagement.getStepItemList(funcMenu);

                        AddMenuBar(stepItemList);
                        // AddMenuBar styles the new column's buttons through setButtonSelected,
                        // which moves m_lastSelectedItem, so it is set back to the step that runs.
                        m_lastSelectedItem = btn;

                        adjustFunctionPanel();

                        object[] paramArray = new object[2];
                        paramArray[0] = panelMainInner;
                        paramArray[1] = new Rectangle(new Point(0, 0), panelMainInner.Size);
                        // The entry method gets panelMainInner and a rectangle at 0,0 of its size,
                        // after adjustFunctionPanel has fitted the panel to the new column count.
                        plugin.m_entryFunc.Invoke(plugin.m_object, paramArray);

                        // Because caching happens only here, a plugin whose menu or entry call
                        // threw is created afresh the next time its step runs.
                        if (!m_pluginDictionary.ContainsKey(tag.Name))
                        {
                            m_pluginDictionary.Add(tag.Name, plugin);
                        }

                        // The running plugin instance is published as the active UI in the shared
                        // environment.
                        Global.Environment.Instance.activeUi = plugin.m_object;
                        return true;
                    }
                    catch (Exception exp)
                    {
                        Log.Log.exceptionToLog(exp);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes selected into the step item and sets the image and text colour from its resource
        /// names. Ordinary steps get HighlightImage when selected and NormalImage otherwise;
        /// special steps always get NormalImage here. Every call also makes btn the
        /// m_lastSelectedItem, whatever selected is.
        /// </summary>
        private void setButtonSelected(MenuButton btn, bool selected)
        {
            if (btn != null && btn.Tag != null)
            {
                m_lastSelectedItem = btn;
                StepItem tag = btn.Tag as StepItem;
                if (tag != null)
                {
                    tag.Selected = selected;
                    btn.Tag = tag;

                    #region v1
                    if (!tag.IsSpecialMenuBtn)
                    {
                        if (tag.Selected)
                        {
                            btn.Image = Resources.ResourceManager.GetObject(tag.HighlightImage) as Bitmap;
                            btn.ForeColor = SystemColors.HighlightText;
                        }
                        else
                        {
                            btn.Image = Resources.ResourceManager.GetObject(tag.NormalImage) as Bitmap;
                            btn.ForeColor = SystemColors.ControlText;
                        }
                    }
                    else//special menu like Exit button
                    {
                        btn.Image = Resources.ResourceManager.GetObject(tag.NormalImage) as Bitmap;
                        btn.ForeColor = SystemColors.ControlText;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Builds a one-item list holding a step named Test1 at index 1 with an empty entry
        /// function name.
        /// </summary>
        private List<StepItem> testLoadStepItem()
        {

            List<StepItem> stepItemList = new List<StepItem>();

            StepItem stepItem = new StepItem();

            stepItem.Index = 1;
            stepItem.Name = "Test1";
            stepItem.Entry.EntryFuncName = "";

            stepItemList.Add(stepItem);

            return stepItemList;
        }

        private void labelMain_MouseEnter(object sender, EventArgs e)
        {
        }

        private void labelMain_MouseLeave(object sender, EventArgs e)
        {
        }

        //用于控制菜单跳转
        public void getToStep(string stepName)
        {
            // Searches the columns left to right, and each column top to bottom, for a button
            // whose StepItem has the given name, then clicks the first match as a user would. The
            // return right after the click matters: the click can remove columns from
            // m_plMenuList, which would break this foreach if it went on. With no match, nothing
            // changes.
            foreach (Panel p in m_plMenuList)//子菜单列表
            {
                if (p == null)
                    continue;
                foreach (var item in p.Controls)//遍历看是否有名字相同的
                {
                    if (item is MenuButton)
                    {
                        MenuButton md = item as MenuButton;
                        // The Tag's type is checked by name, so only tags whose runtime type is
                        // named exactly StepItem qualify.
                        if (md.Tag != null && md.Tag.GetType().Name == "StepItem")
                        {
                            StepItem sItem = md.Tag as StepItem;
                            if (sItem.Name == stepName)
                            {
                                MenuBtn_Click(md, null);
                                return;
                            }
                        }
                    }
                }
            }
        }
    }
}
