/*
 * Extends DataGridView with three behaviours for grids bound to a DataTable: a right-click header
 * menu that sorts the data, left or right mirrored placement inside the parent, and drag-and-drop
 * row reordering. Sorting follows this path: OnColumnHeaderMouseClick builds the menu, asc_Click
 * or desc_Click calls sort, and sort runs getSortDataPropertyName, the two key getters,
 * sortAndSelect and then selectRowAndCol. While the data is rebound or rows are moved, the shared
 * isSorting flag makes the overridden cell, selection and binding handlers return without raising
 * their events. Dragging passes state through moveIndex (the dragged row) and dIndex (the target
 * row) across mouse-move, drag-over, paint, drop and mouse-up handling. Sorting and dragging only
 * act when the runtime type name of DataSource contains "DataTable".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Controls.Properties;
using System.ComponentModel;
using System.Drawing;

namespace Controls
{
    public class VELLABEXDataGridView : DataGridView
    {
        private string m_languagekey;

        #region [***** v.2.2.3 加入隨視窗左右配置的功能 *****]
        /// <summary>
        /// The first location assigned through the Location property declared here, used as the
        /// left-hand reference for LeftLayout and RightLayout. Point.Empty means "not recorded
        /// yet", so a first location of (0,0) is not kept.
        /// </summary>
        private Point preLocation = Point.Empty;

        private bool setLocation = true;
        #endregion
        #region 排序修改
        /// <summary>
        /// Column indices whose header right-click opens the sort menu. Right-clicks on other
        /// columns get the base behaviour.
        /// </summary>
        public List<int> SortColumnIndexList = new List<int>();
        /// <summary>
        /// 需要進行排序轉換欄位的Map
        /// </summary>
        public Dictionary<int, int> SortColumnIndexsConvertMap = new Dictionary<int, int>();
        /// <summary>
        /// 強制用整數轉型排序的欄位
        /// </summary>
        public List<int> SortColumnIndexConvertToIntList = new List<int>();
        /// <summary>
        /// Column whose bound value identifies the selected row, so that row can be selected again
        /// after sorting. A negative value turns that lookup off and the first row is selected
        /// instead.
        /// </summary>
        public int PrimaryKeyColumnIndex = -1;
        /// <summary>
        /// An optional second column, compared only when the selected row has a non-empty value in
        /// it. It tells apart rows that share the same primary key text.
        /// </summary>
        public int SecondPrimaryKeyColumnIndex = -1;
        #endregion 排序修改
        /// <summary>
        /// True while sort or setDragDrop rebuilds the data. During that time the overridden On*
        /// handlers below return early, so subscribers do not see intermediate states.
        /// </summary>
        private bool isSorting = false;
        /// <summary>
        /// Holds the most recent header menu so it can be disposed when the next one is built.
        /// </summary>
        private ContextMenuStrip sortMenu = null;

        public VELLABEXDataGridView()
        {
        }
        /// <summary>
        /// 此為原生 Style
        /// </summary>
        public void userStype1()
        {
            // Row template settings only affect rows created after this call. With
            // AutoGenerateColumns off, columns must be defined explicitly before binding.
            this.AutoGenerateColumns = false;
            this.MultiSelect = false;
            this.RowTemplate.DefaultCellStyle.BackColor = SystemColors.Window;
            this.RowTemplate.DefaultCellStyle.Font = new Font("Trebuchet MS", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.RowTemplate.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            this.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(192, 255, 255);
            this.RowTemplate.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            this.RowTemplate.Height = 40;
            this.BorderStyle = BorderStyle.None;
        }
        /// <summary>
        /// Same colours as userStype1 but with a point-sized font. Row height and border are left
        /// unchanged.
        /// </summary>
        public void userStype2()
        {
            this.AutoGenerateColumns = false;
            this.MultiSelect = false;
            this.RowTemplate.DefaultCellStyle.BackColor = SystemColors.Window;
            this.RowTemplate.DefaultCellStyle.Font = new Font("Trebuchet MS", 10.5F, FontStyle.Regular, GraphicsUnit.Point,((byte ) (134 ) ));
            this.RowTemplate.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            this.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(192, 255, 255);
            this.RowTemplate.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
        }
        /// <summary>
        /// Same as userStype1 except that several rows may be selected at once.
        /// </summary>
        public void userStype3()
        {
            this.AutoGenerateColumns = false;
            this.MultiSelect = true;
            this.RowTemplate.DefaultCellStyle.BackColor = SystemColors.Window;
            this.RowTemplate.DefaultCellStyle.Font = new Font("Trebuchet MS", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.RowTemplate.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            this.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(192, 255, 255);
            this.RowTemplate.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            this.RowTemplate.Height = 40;
            this.BorderStyle = BorderStyle.None;
        }
        /// <summary>
        /// Compares the trimmed cell text in column colIndexOfName of every row except editRowIndex
        /// with the trimmed input and returns the first matching row, or -1. For example, with rows
        /// "A", "B ", "C" and input " B", it returns 1 when editRowIndex is 0 and -1 when
        /// editRowIndex is 1.
        /// </summary>
        public static int FindRowIndexWithSameName(string inputName, int editRowIndex, DataGridView dgv, int colIndexOfName)
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (i != editRowIndex)
                {
                    if (dgv.Rows[i].Cells[colIndexOfName].Value.ToString().Trim() == inputName.Trim())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// The value is only stored and returned here. The attributes set how it appears in the
        /// designer property grid.
        /// </summary>
        [DefaultValue("")]
		[Description("設定多語言的Key")]
		[Category("Localization Key")]
		public string LanguageKey
		{
			get
			{
				return m_languagekey;
			}
			set
			{
				m_languagekey = value;
			}
		}

        /// <summary>
        /// These three overrides only forward to the base class.
        /// </summary>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {         
            base.OnColumnAdded(e);
        }
        protected override void OnColumnNameChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnNameChanged(e);
        }
        protected override void OnColumnHeaderCellChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnHeaderCellChanged(e);
        }

        #region [***** v.2.2.3 加入隨視窗左右配置的功能 *****]
        public bool SetLocation
        {
            get { return setLocation; }
            set { setLocation = value; }
        }

        private Point PreLocation
        {
            get { return preLocation; }
            set { preLocation = value; }
        }

        /// <summary>
        /// Hides rather than overrides base Location, so only assignments made through a
        /// VELLABEXDataGridView reference record PreLocation. The first non-empty value is kept and
        /// later moves do not replace it.
        /// </summary>
        public new Point Location
        {
            get { return base.Location; }
            set
            {
                if (PreLocation.Equals(Point.Empty))
                {
                    PreLocation = value;
                }
                base.Location = value;
            }
        }

        /// <summary>
        /// Returns the grid to its recorded position and left-to-right reading order. It does
        /// nothing until a location has been recorded and the grid has a parent.
        /// </summary>
        public void LeftLayout()
        {
            if (!PreLocation.Equals(Point.Empty) && this.Parent != null)
            {
                this.Location = new Point(PreLocation.X, PreLocation.Y);
                this.RightToLeft = RightToLeft.No;
            }
        }

        /// <summary>
        /// Mirrors the recorded X inside the parent: X = parent width - recorded X - grid width.
        /// For example, with a parent 800 wide, a recorded X of 20 and a width of 300, the new X is
        /// 480. Parents of exact type FlowLayoutPanel are skipped because that panel positions its
        /// children itself.
        /// </summary>
        public void RightLayout()
        {
            if (!PreLocation.Equals(Point.Empty) && this.Parent != null && this.Parent.GetType() != typeof(FlowLayoutPanel))
            {
                this.Location = new Point(this.Parent.Size.Width - PreLocation.X - this.Width, PreLocation.Y);
                this.RightToLeft = RightToLeft.Yes;
            }
        }
        #endregion

        #region 排序修改
        /// <summary>
        /// 列頭中右鍵點擊 DoSort
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // Only a right-click on a column listed in SortColumnIndexList, with at least one row
            // present, opens the menu and skips the base handler. Every other click falls through
            // to base.
            if (e.Button == MouseButtons.Right)
            {
                if (SortColumnIndexList.Contains(e.ColumnIndex) && RowCount > 0)
                {
                    if (CurrentCell != null)
                    {
                        // Raises end-edit for the current cell through the override, while
                        // isSorting is still false, so listeners finish their edit handling before
                        // the data is reordered.
                        this.OnCellEndEdit( new DataGridViewCellEventArgs( CurrentCell.ColumnIndex, CurrentCell.RowIndex  ) ); 
                    }

                    string HeaderText = this.Columns[e.ColumnIndex].HeaderText;

                    // The previous sort menu is released when a new one is built.
                    if (sortMenu != null) sortMenu.Dispose();
                    ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                    sortMenu = contextMenuStrip;

                    ToolStripMenuItem asc = new ToolStripMenuItem(string.Format(LKey.SortByAscending, HeaderText)); 
                    // The original header-click args travel in Tag, so the menu handlers know
                    // which column to sort.
                    asc.Tag = e;
                    asc.Click += new EventHandler(asc_Click);
                    contextMenuStrip.Items.Add(asc);

                    ToolStripMenuItem desc = new ToolStripMenuItem(string.Format(LKey.SortByDescending, HeaderText)); 
                    desc.Tag = e;
                    desc.Click += new EventHandler(desc_Click);
                    contextMenuStrip.Items.Add(desc);

                    Rectangle rect = this.GetColumnDisplayRectangle(e.ColumnIndex, true);
                    // Places the menu under the click, or at the column's middle when the click X
                    // (relative to the cell) lies past the visible column width. For example, with
                    // rect.X 100 and width 80, e.X 30 gives 130 and e.X 90 gives 140.
                    int newX = (e.X >= rect.Width) ? (rect.X + rect.Width / 2) : (rect.X + e.X);
                    contextMenuStrip.Show(this, new Point(newX, e.Y));
                    return;
                }
            }

            base.OnColumnHeaderMouseClick(e);
        }

        #region  Sorting的時候不發動任何和編輯有關的Event
        /// <summary>
        /// Like each override in this region, it drops the event while isSorting is true. Rebinding
        /// and reselecting rows therefore trigger no edit, validation, click, selection, binding or
        /// formatting handlers.
        /// </summary>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            if (isSorting == true)
                return;
            base.OnCellEndEdit(e);
        }
        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            if (isSorting == true)
                return;
            base.OnCellEnter(e);
        }
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (isSorting == true)
                return;
            base.OnCellValidating(e);
        }
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            if (isSorting == true)
                return;
            base.OnCellClick(e);
        }
        protected override void OnSelectionChanged(EventArgs e)
        {
            if (isSorting == true)
                return;
            base.OnSelectionChanged(e);
        }
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            if (isSorting == true)
                return;
            base.OnDataBindingComplete(e);
        }
        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            if (isSorting == true)
                return;
            base.OnCellLeave(e);
        }
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (isSorting == true)
                return;
            base.OnCellFormatting(e);
        }
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (isSorting == true)
                return;
            base.OnCellValueChanged(e);
        }
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            if (isSorting == true)
                return;
            base.OnEditingControlShowing(e);
        }
        #endregion


        /// <summary>
        /// Returns the DataPropertyName of the mapped column when this column appears in
        /// SortColumnIndexsConvertMap, so a displayed column can sort by another column's data. For
        /// example, the map {3: 5} sorts clicks on column 3 by column 5's field.
        /// </summary>
        private string getSortDataPropertyName(int columnIndex)
        {
            if (SortColumnIndexsConvertMap.ContainsKey(columnIndex))
            {
                return this.Columns[SortColumnIndexsConvertMap[columnIndex]].DataPropertyName;
            }
            else
            {
                return this.Columns[columnIndex].DataPropertyName;
            }
        }

        /// <summary>
        /// Reads the key from the DataRow bound to the selected grid row, so rows deleted but not
        /// yet accepted in the table do not shift it. Returns empty when nothing is selected or
        /// PrimaryKeyColumnIndex is negative.
        /// </summary>
        private string getFocusKeyKeyValue(System.Data.DataTable DataSourceDataTable)
        {
            string keyValue = string.Empty;
            if (this.SelectedRows != null && this.SelectedRows.Count > 0 && this.PrimaryKeyColumnIndex >= 0)
            {
                DataRowView rowView = (DataRowView)this.SelectedRows[0].DataBoundItem;
                string DataPropertyName = this.Columns[this.PrimaryKeyColumnIndex].DataPropertyName;
                keyValue = rowView[DataPropertyName].ToString();
            }
            return keyValue;
        }
        /// <summary>
        /// Works like getFocusKeyKeyValue but reads SecondPrimaryKeyColumnIndex. It returns empty
        /// when that index is negative or no row is selected.
        /// </summary>
        private string getFocusKeySecondKeyValue(System.Data.DataTable DataSourceDataTable)
        {
            string keyValue = string.Empty;
            if (this.SelectedRows != null && this.SelectedRows.Count > 0 && this.SecondPrimaryKeyColumnIndex >= 0)
            {
                DataRowView rowView = (DataRowView)this.SelectedRows[0].DataBoundItem;
                string DataPropertyName = this.Columns[this.SecondPrimaryKeyColumnIndex].DataPropertyName;
                keyValue = rowView[DataPropertyName].ToString();
            }
            return keyValue;
        }

        /// <summary>
        /// Mono never fills DataGridView.FirstDisplayedCell (it stays null), while the sort and the
        /// row drag read its ColumnIndex. When the base has none, this gives the cell of the first
        /// displayed row in the first displayed (else first visible) column.
        /// </summary>
        public new DataGridViewCell FirstDisplayedCell
        {
            get
            {
                if (base.FirstDisplayedCell != null || this.Rows.Count == 0)
                    return base.FirstDisplayedCell;
                int col = this.FirstDisplayedScrollingColumnIndex;
                if (col < 0 || col >= this.Columns.Count || !this.Columns[col].Visible)
                {
                    DataGridViewColumn first = this.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                    if (first == null)
                        return null;
                    col = first.Index;
                }
                int row = this.FirstDisplayedScrollingRowIndex;
                // An out-of-range first scrolling row falls back to row 0. Rows.Count is known to
                // be non-zero at this point.
                if (row < 0 || row >= this.Rows.Count)
                    row = 0;
                return this.Rows[row].Cells[col];
            }
            set { base.FirstDisplayedCell = value; }
        }

        /// <summary>
        /// Clears every row selection, selects rowIndex, and puts the current cell in that row at
        /// the column returned by FirstDisplayedCell. rowIndex must be a valid row.
        /// </summary>
        private void selectRowAndCol(int rowIndex, int colIndex)
        {
            for (int i = 0; i < this.Rows.Count; i++)
            {
                this.Rows[i].Selected = false;
            }
            Rows[rowIndex].Selected = true;
            this.CurrentCell = Rows[rowIndex].Cells[this.FirstDisplayedCell.ColumnIndex];
        }

        /// <summary>
        /// Indices out of range are ignored. Only the selection changes and the current cell stays
        /// where it is.
        /// </summary>
        public void SelectRow(int selectIndex)
        {
            if (selectIndex < 0 || selectIndex >= this.Rows.Count) return;
            for (int i = 0; i < this.Rows.Count; i++)
            {
                this.Rows[i].Selected = false;
            }
            this.Rows[selectIndex].Selected = true;

        }

        /// <summary>
        /// Sorts a copy of the bound table, binds the grid to that copy, and returns the position
        /// in the new order of the row whose key or keys match. It returns 0 when no key was given,
        /// no row matches, or any step throws.
        /// </summary>
        private int sortAndSelect(System.Data.DataTable DataSourceDataTable, int colIndex, string keyValue, string secondKeyValue, string DataPropertyName, bool isASC)
        {
            int result = 0;

            try
            {
                bool isFindKeyValue = false;
                // Commits pending changes first, so rows marked deleted are dropped and the copy
                // holds only current rows in their present state.
                DataSourceDataTable.AcceptChanges();
                System.Data.DataTable copy = DataSourceDataTable.Copy();

                string primaryKey = string.Empty;
                if (!string.IsNullOrEmpty(keyValue))
                {
                    primaryKey = this.Columns[this.PrimaryKeyColumnIndex].DataPropertyName;
                }
                string secondPrimaryKey = string.Empty;
                if (!string.IsNullOrEmpty(secondKeyValue))
                {
                    secondPrimaryKey = this.Columns[this.SecondPrimaryKeyColumnIndex].DataPropertyName;
                }

                // Columns not listed for integer conversion are sorted by DataView using the
                // column's own type comparison.
                if (!this.SortColumnIndexConvertToIntList.Contains(colIndex))
                {
                    if (isASC)
                        copy.DefaultView.Sort = string.Format("{0} ASC", DataPropertyName);
                    else
                        copy.DefaultView.Sort = string.Format("{0} DESC", DataPropertyName);

                    copy = copy.DefaultView.ToTable();

                    // Records the first row whose primary key text equals keyValue and, when a
                    // second key is given, whose second key also matches. Once a match is found,
                    // later rows are ignored.
                    for (int j = 0; j < copy.Rows.Count; j++)
                    {
                        if (!isFindKeyValue && !string.IsNullOrEmpty(keyValue) )
                        {
                            if (keyValue == copy.Rows[j][primaryKey].ToString() )
                            {
                                if (!string.IsNullOrEmpty(secondKeyValue) && secondKeyValue != copy.Rows[j][secondPrimaryKey].ToString() ) continue;
                                isFindKeyValue = true;
                                result = j;
                            }
                        }
                    }
                }
                else
                {
                    List<DataRow> rowsList = null;
                    // Values that are empty or fail the pattern sort as 0. LINQ ordering is
                    // stable, so ties keep their table order. For example, ascending "10", "abc",
                    // "-3", "" gives "-3", "abc", "", "10".
                    Regex regex = new System.Text.RegularExpressions.Regex(@"^[+-]?\d*$");
                    if (isASC)
                        rowsList = copy.Rows.Cast<DataRow>().OrderBy(r => string.IsNullOrEmpty(r[DataPropertyName].ToString()) ? 0 : (regex.IsMatch(r[DataPropertyName].ToString()) ? Convert.ToInt32(r[DataPropertyName]) : 0)).ToList<DataRow>();
                    else
                        rowsList = copy.Rows.Cast<DataRow>().OrderByDescending(r => string.IsNullOrEmpty(r[DataPropertyName].ToString()) ? 0 : (regex.IsMatch(r[DataPropertyName].ToString()) ? Convert.ToInt32(r[DataPropertyName]) : 0)).ToList<DataRow>();
                    for (int j = 0; j < rowsList.Count; j++)
                    {
                        if (!isFindKeyValue && !string.IsNullOrEmpty(keyValue))
                        {
                            if (keyValue == rowsList[j][primaryKey].ToString())
                            {
                                if (!string.IsNullOrEmpty(secondKeyValue) && secondKeyValue != rowsList[j][secondPrimaryKey].ToString()) continue;
                                isFindKeyValue = true;
                                result = j;
                            }
                        }
                    }
                    // Clone copies only the schema. ImportRow then adds rows in sorted order, so
                    // row positions in the new table match the computed result index.
                    System.Data.DataTable sorted = copy.Clone();
                    foreach (DataRow row in rowsList)
                        sorted.ImportRow(row);
                    copy = sorted;
                }
                // The grid now shows the copy, and the table passed in is no longer its
                // DataSource. Later sorts and drags act on this copy.
                this.DataSource = copy;
            }
            catch (Exception)
            {
                // On failure the DataSource may still be the original table, although
                // AcceptChanges may already have run on it.
                return 0;
            }
            return result;
        }

        private void sort(DataGridViewCellMouseEventArgs e, bool isAsc)
        {
            // Commits any cell being edited, so the sorted copy and the key lookup see the edited
            // value.
            this.EndEdit();

            // The flag covers both the rebind and the reselection. The finally clears it even when
            // sorting throws.
            isSorting = true;
            try
            {
                Type dataSourceType = this.DataSource.GetType();
                // The type-name test also accepts classes derived from DataTable whose names
                // contain that text.
                if (dataSourceType.Name.Contains("DataTable"))
                {
                    System.Data.DataTable DataSourceDataTable = (System.Data.DataTable)this.DataSource;

                    if( DataSourceDataTable != null)
                    {
                        string columnName = getSortDataPropertyName(e.ColumnIndex);
                        string keyValue = getFocusKeyKeyValue(DataSourceDataTable);
                        string secondKeyValue  =getFocusKeySecondKeyValue(DataSourceDataTable);
                        int sortAndSelectIndex = sortAndSelect(DataSourceDataTable, e.ColumnIndex, keyValue,secondKeyValue, columnName, isAsc);
                        selectRowAndCol(sortAndSelectIndex, e.ColumnIndex);
                    }
                }
            }
            finally
            {
                isSorting = false;
            }
            // Raised once after isSorting is cleared, so Sorted and DataBindingComplete
            // subscribers see the final order and selection.
            this.OnSorted(e);
            this.OnDataBindingComplete(new DataGridViewBindingCompleteEventArgs(ListChangedType.Reset));
        }

        /// <summary>
        /// Recovers the header-click args stored in Tag and sorts ascending. desc_Click does the
        /// same for descending.
        /// </summary>
        private void asc_Click(object sender , EventArgs e)
        {
            if (sender != null)
            {
                ToolStripMenuItem toolsMenuItem = sender as ToolStripMenuItem;
                if (toolsMenuItem != null && toolsMenuItem.Tag != null)
                {
                    DataGridViewCellMouseEventArgs me = toolsMenuItem.Tag as DataGridViewCellMouseEventArgs;
                    if (me != null)
                    {
                        this.sort(me, true);
                    }
                }
            }
        }
        private void desc_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                ToolStripMenuItem toolsMenuItem = sender as ToolStripMenuItem;
                if (toolsMenuItem != null && toolsMenuItem.Tag != null)
                {
                    DataGridViewCellMouseEventArgs me = toolsMenuItem.Tag as DataGridViewCellMouseEventArgs;
                    if (me != null)
                    {
                        this.sort(me, false);
                    }
                }
            }
        }
        #endregion 排序修改

        /// <summary>
        /// Out-of-range indices are ignored. For a DataTable source, AcceptChanges makes the
        /// deletion permanent, so later index-based moves in setDragDrop line up with the grid
        /// rows.
        /// </summary>
        public void DeleteRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= this.Rows.Count) return;
            this.Rows.RemoveAt(rowIndex) ;
            if (this.DataSource == null) return;

            Type dataSourceType = this.DataSource.GetType();
            if (dataSourceType.Name.Contains("DataTable"))
            {
                System.Data.DataTable DataSourceDataTable = (System.Data.DataTable)this.DataSource;
                DataSourceDataTable.AcceptChanges();
            }

        }

        #region 拉曳排序
        /// <summary>
        /// Every drag entering the grid is offered a Move effect, whatever it carries.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            drgevent.Effect = DragDropEffects.Move;
            base.OnDragEnter(drgevent);
        }

        /// <summary>
        /// A left-button move with fewer than two clicks over a row cell in the first displayed
        /// column starts a row drag. moveIndex is recorded before DoDragDrop, which blocks until
        /// the drag ends.
        /// </summary>
        protected override void OnCellMouseMove(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks < 2)
            {
                if (e.RowIndex > -1 && e.ColumnIndex == this.FirstDisplayedCell.ColumnIndex)
                {
                    moveIndex = e.RowIndex;
                    // The subscription to MouseMonitor's mouse-up event is removed only inside
                    // setDragDrop's valid-range branch.
                    MouseMonitor.Instance.MouseUpEvent += Instance_MouseUpEvent;
                    MouseMonitor.Instance.SetHook();
                    this.DoDragDrop(this.Rows[e.RowIndex], DragDropEffects.Move);
                }
            }
            base.OnCellMouseMove(e);
        }

        /// <summary>
        /// When a drag is pending, tries to move the dragged row to the current target row.
        /// setDragDrop ignores the call if either index is out of range.
        /// </summary>
        void Instance_MouseUpEvent(object sender, MouseEventArgs e)
        {
            if (moveIndex > -1)
            {
                setDragDrop(moveIndex, dIndex);
            }
        }
        /// <summary>
        /// dIndex is the target row marked by the insertion line, or -1 when there is none.
        /// moveIndex is the dragged row, or -1 when no drag is pending.
        /// </summary>
        int dIndex = -1;
        int moveIndex = -1;

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 2-pixel blue line at the top of the target row when the dragged row comes
            // from below, and at its bottom otherwise. For example, moveIndex 5 with dIndex 2
            // draws on top of row 2.
            if (e.RowIndex == dIndex)
                if(moveIndex>dIndex)
                    e.Graphics.FillRectangle(Brushes.Blue, e.RowBounds.X, e.RowBounds.Y, e.RowBounds.Width, 2);
                else 
                    e.Graphics.FillRectangle(Brushes.Blue, e.RowBounds.X, e.RowBounds.Y+e.RowBounds.Height-2, e.RowBounds.Width, 2);

            base.OnRowPostPaint(e);
        }

        /// <summary>
        /// Moves the table row at index to newIndex by copying its values, removing it and
        /// inserting the copy. For rows A, B, C, D, moving 0 to 2 gives B, C, A, D, and moving 3 to
        /// 1 gives A, D, B, C, which matches where the line was drawn.
        /// </summary>
        private void setDragDrop(int index, int newIndex)
        {
            if (newIndex >= 0 && newIndex < this.RowCount && index >= 0 && index < this.RowCount)
            {
                Type dataSourceType = this.DataSource.GetType();
                if (dataSourceType.Name.Contains("DataTable"))
                {
                    System.Data.DataTable DataSourceDataTable = (System.Data.DataTable)this.DataSource;

                    if (DataSourceDataTable != null)
                    {
                        isSorting = true;
                        // Rows deleted but not yet accepted would shift the table's indices away
                        // from the grid's.
                        DataSourceDataTable.AcceptChanges();
                        DataRow dr = DataSourceDataTable.NewRow();
                        // ItemArray is copied before RemoveAt, while the source row is still part
                        // of the table.
                        dr.ItemArray = DataSourceDataTable.Rows[index].ItemArray;
                        DataSourceDataTable.Rows.RemoveAt(index);
                        DataSourceDataTable.Rows.InsertAt(dr, newIndex);
                        DataSourceDataTable.AcceptChanges();
                        selectRowAndCol(newIndex, this.FirstDisplayedCell.ColumnIndex);
                        isSorting = false;
                        this.OnDataBindingComplete(new DataGridViewBindingCompleteEventArgs(ListChangedType.Reset));
                    }
                }
                // Ends the drag: removes the hook, then OnRowDragOver(-99) sets dIndex to -99 and
                // repaints the old target so the line disappears, and finally clears moveIndex.
                MouseMonitor.Instance.MouseUpEvent -= Instance_MouseUpEvent;
                MouseMonitor.Instance.UnHook();
                OnRowDragOver(-99);
                moveIndex = -1;
            }
        }
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            // Without both a target and a dragged row, the drop is left to the base class.
            if (dIndex < 0 || moveIndex < 0)
            {
                base.OnDragDrop(drgevent);
                return;
            }

            this.setDragDrop(moveIndex, dIndex);

            base.OnDragDrop(drgevent);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            // Only payloads carrying a DataGridViewRow update the target. The hit test gives -1
            // when the pointer is not over a row.
            if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                drgevent.Effect = DragDropEffects.Move;
                Point clientPoint = this.PointToClient(new Point(drgevent.X, drgevent.Y));

                
                int direction = ShouldScroll(clientPoint);
                int rowIndex = this.HitTest(clientPoint.X, clientPoint.Y).RowIndex;  
                OnRowDragOver(rowIndex, direction);
            }
            base.OnDragOver(drgevent);
        }

        /// <summary>
        /// Set while SetScrollBar changes the first displayed row, so a re-entrant call does
        /// nothing.
        /// </summary>
        bool scrolling = false ;
        /// <summary>
        /// Scrolls first, even when no drag is pending, then updates dIndex. Off the rows near the
        /// top, the target becomes the first displayed row (or dIndex - 1, or 0); off the rows
        /// elsewhere, dIndex is kept. Only the old and new target rows are repainted.
        /// </summary>
        private void OnRowDragOver(int rowIndex,int direction = 0 )
        {
            int newRowIndex = rowIndex;
            if (direction != 0)
                SetScrollBar(direction);

            //一般拉曳
            if (this.moveIndex == -1) return;

            if (direction == -1 && newRowIndex == -1)
            {
                newRowIndex = this.FirstDisplayedScrollingRowIndex;
                if (newRowIndex == -1)
                    if (dIndex > 0)
                        newRowIndex = dIndex - 1;
                    else
                        newRowIndex = 0;                    
            }
            if (direction > -1 && newRowIndex == -1)
            {
                newRowIndex = dIndex;
            }
            if (dIndex == newRowIndex)
            {
                return;
            }
            else
            {
                int oldIndex = dIndex;
                dIndex = newRowIndex;
                if (oldIndex > -1)
                    this.InvalidateRow(oldIndex);
                if (newRowIndex > -1)
                    this.InvalidateRow(dIndex);
            }
        }

        /// <summary>
        /// Returns 1 in the band from half a row above the bottom edge to one row below it, and -1
        /// between the top edge and half a row below the header, in both cases within the grid's
        /// width. Otherwise it returns 0. For example, with height 400, row height 40 and header
        /// 30, Y 385 gives 1, Y 40 gives -1 and Y 200 gives 0.
        /// </summary>
        private int ShouldScroll(Point location)
        {
            if (location.Y > this.Bounds.Height - this.RowTemplate.Height/ 2 && location.Y < this.Bounds.Height + this.RowTemplate.Height && location.X>=0 && location.X <=this.Bounds.Width)
                return 1;
            else if (location.Y >0 && location.Y < this.ColumnHeadersHeight + this.RowTemplate.Height / 2 && location.X>=0 && location.X <= this.Bounds.Width)
                return -1;
            else return 0;
        }

        /// <summary>
        /// Moves the first displayed row by one per call, within 0 and the last row index, and
        /// marshals to the UI thread through Invoke when needed.
        /// </summary>
        private void SetScrollBar(int direction)
        {
            if (scrolling) return;
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(SetScrollBar), direction);
            }
            else
            {
                scrolling = true;
                if (direction > 0)
                {
                    if (this.FirstDisplayedScrollingRowIndex < this.Rows.Count - 1)
                    {
                        this.FirstDisplayedScrollingRowIndex++;
                    }
                }
                else
                {
                    if (this.FirstDisplayedScrollingRowIndex > 0)
                    {
                        this.FirstDisplayedScrollingRowIndex--;
                    }
                }
                scrolling = false;
            }
        }
        #endregion
    }
}
