// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView: rows, columns, find, sort, editing and menus on a virtual-mode DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        const string CheckColumnName = "\u0001check";
        readonly List<GridColumn> visibleOrder = new List<GridColumn>();
        List<object> rows = new List<object>();
        readonly HashSet<object> checkedRows = new HashSet<object>();
        readonly HashSet<object> addedRows = new HashSet<object>();
        readonly Dictionary<GridColumn, string> columnFilters = new Dictionary<GridColumn, string>();
        /// <summary>
        /// One sort column and one group column at most: a new SortBy or GroupBy replaces the old
        /// one, whereas DevExpress views sort and group by several columns at once.
        /// </summary>
        GridColumn sortColumn; bool sortDescending;
        string findText = "";
        DataGridView dgv; BindingSource boundSource; IBindingList boundList;
        bool building, syncingPosition, wired;
        int focused = GridControl.InvalidRowHandle;
        BaseEdit inplaceEditor; Timer findTimer;

        static GridLocalizer L => GridLocalizer.Active;

        #region Columns order

        internal override void OnColumnVisibilityChanged(GridColumn c, int index)
        {
            visibleOrder.Remove(c);
            if (index < 0) c.SetVisibleIndex(-1);
            else if (IsLoading) c.SetVisibleIndex(index);
            else visibleOrder.Insert(Math.Min(index, visibleOrder.Count), c);
            if (IsLoading) return;
            Renumber();
            RebuildColumns();
        }

        /// <summary>Puts the visible columns in the order of their VisibleIndex (after loading from the designer).</summary>
        void NormalizeOrder()
        {
            var order = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => c.AbsoluteIndex).ToList();
            visibleOrder.Clear(); visibleOrder.AddRange(order);
            Renumber();
        }

        void Renumber()
        {
            visibleOrder.RemoveAll(c => c.View != this);
            for (int i = 0; i < visibleOrder.Count; i++) visibleOrder[i].SetVisibleIndex(i);
        }

        internal override void OnColumnRemoved(GridColumn c)
        {
            visibleOrder.Remove(c); columnFilters.Remove(c);
            if (sortColumn == c) sortColumn = null;
            if (groupColumn == c) groupColumn = null;
        }

        internal override void OnColumnChanged(GridColumn c, bool structure)
        {
            if (IsLoading || building || dgv == null) return;
            if (structure || c == null) { RebuildColumns(); return; }
            var dc = dgv.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == c);
            if (dc == null) return;
            if (dc.Frozen != (c.Fixed == FixedStyle.Left)) { RebuildColumns(); return; }
            building = true;
            dc.HeaderText = c.GetCaption();
            dc.MinimumWidth = Math.Max(2, c.MinWidth);
            if (OptionsView.ColumnAutoWidth) dc.FillWeight = Math.Max(1, c.Width); else dc.Width = c.Width;
            building = false;
        }

        /// <summary>The columns shown, left to right (left-fixed first, right-fixed last).</summary>
        internal List<GridColumn> VisibleColumns => visibleOrder.Where(c => c.Fixed == FixedStyle.Left)
            .Concat(visibleOrder.Where(c => c.Fixed == FixedStyle.None)).Concat(visibleOrder.Where(c => c.Fixed == FixedStyle.Right)).ToList();

        /// <summary>Adds a visible column for each simple property of the rows.</summary>
        internal void PopulateColumns()
        {
            PropertyDescriptorCollection props;
            try { props = ListBindingHelper.GetListItemProperties(DataList); } catch { return; }
            foreach (PropertyDescriptor pd in props)
            {
                var t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                if (!(t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(TimeSpan) || t == typeof(byte[]))) continue;
                if (Columns.Any(c => c.FieldName == pd.Name)) continue;
                Columns.Add(new GridColumn { FieldName = pd.Name, Caption = pd.DisplayName, Name = "col" + pd.Name, Visible = true });
            }
        }

        #endregion

        #region Attach to the control

        protected override void OnEndInit() { NormalizeOrder(); if (GridControl != null && !GridControl.IsInitializing) Attach(GridControl); }

        protected internal override void Attach(GridControl control)
        {
            if (IsLoading || control.MainView != this) return;
            dgv = control.Grid;
            ((GridDataGridView)dgv).View = this;
            if (!wired) Wire(control);
            NormalizeOrder();
            DataSourceChanged();
        }

        void Wire(GridControl gc)
        {
            wired = true;
            dgv.VirtualMode = true;
            dgv.AllowUserToAddRows = dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.AllowUserToResizeRows = false;
            dgv.BackgroundColor = SystemColors.Window;
            dgv.BorderStyle = BorderStyle.None;
            dgv.RowHeadersWidth = 24;
            dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dgv.CellValueNeeded += OnCellValueNeeded;
            dgv.CellValuePushed += OnCellValuePushed;
            dgv.CellFormatting += OnCellFormatting;
            dgv.CellPainting += (_, e) =>
            {
                // A group row is one band across the row: its cells paint only the background, the text comes after.
                if (e.RowIndex < 0 || e.RowIndex >= rows.Count || e.ColumnIndex < 0 || !(rows[e.RowIndex] is GroupRow)) return;
                using (var b = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(b, e.CellBounds);
                e.Handled = true;
            };
            dgv.RowPostPaint += (_, e) =>
            {
                if (e.RowIndex >= rows.Count || !(rows[e.RowIndex] is GroupRow g)) return;
                var r = e.RowBounds; int left = dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0;
                r = Rectangle.FromLTRB(r.Left + left + 4, r.Top, r.Right, r.Bottom - 1);
                using (var bold = new Font(dgv.Font, FontStyle.Bold))
                    TextRenderer.DrawText(e.Graphics, g.Text, bold, r, SystemColors.ControlText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                e.Graphics.DrawLine(SystemPens.ControlDark, r.Left - 4, r.Bottom, r.Right, r.Bottom);
            };
            dgv.CellBeginEdit += OnCellBeginEdit;
            dgv.CellMouseDown += (_, e) => clickedCurrent = e.Button == MouseButtons.Left && e.RowIndex >= 0 && dgv.CurrentCell != null && dgv.CurrentCell.RowIndex == e.RowIndex && dgv.CurrentCell.ColumnIndex == e.ColumnIndex;
            dgv.CellClick += (_, e) => { if (clickedCurrent && e.RowIndex >= 0 && CanEdit(ColumnAt(e.ColumnIndex))) dgv.BeginEdit(true); };
            dgv.CellMouseClick += (_, e) => { if (e.Button == MouseButtons.Left) ToggleCheck(e.RowIndex, e.ColumnIndex); };
            dgv.DataError += (_, e) => { e.ThrowException = false; MessageBox.Show(e.Exception?.Message ?? L.GetLocalizedString(GridStringId.InvalidValue)); };
            dgv.CurrentCellChanged += (_, _) => OnCurrentCellChanged();
            dgv.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            dgv.ColumnWidthChanged += (_, e) =>
            {
                if (building || !(e.Column.Tag is GridColumn c) || (OptionsView.ColumnAutoWidth && !dgv.Capture)) return;
                building = true;
                if (!OptionsView.ColumnAutoWidth) c.Width = e.Column.Width;
                // A border dragged in auto width (the mouse still captured): Fill mode sizes the columns by FillWeight, so the
                // new width goes into the weights, the next column giving or taking the difference (the last column keeps
                // filling); setting AutoSizeMode (Fill either way) makes Mono lay the columns out again. The laid-out widths go
                // back into the GridColumns, which a rebuild turns into the weights again and a saved layout keeps.
                else
                {
                    if (e.Column.Index + 1 < dgv.ColumnCount)
                    {
                        var next = dgv.Columns[e.Column.Index + 1];
                        float perWeight = next.Width / next.FillWeight, d = Math.Min(e.Column.Width - e.Column.FillWeight * perWeight, next.Width - next.MinimumWidth) / perWeight;
                        e.Column.FillWeight += d; next.FillWeight -= d;
                    }
                    e.Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; e.Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                    foreach (DataGridViewColumn x in dgv.Columns) if (x.Tag is GridColumn g) g.Width = x.Width;
                }
                building = false;
            };
            dgv.MouseMove += (_, e) =>
            {
                if (dragColumn == null || e.Button != MouseButtons.Left || Math.Abs(e.X - lastMouseDown.X) < 8) return;
                dragging = true; dgv.Cursor = Cursors.SizeWE;
            };
            dgv.MouseUp += (_, e) => { if (dragging) DropColumn(e.Location); dragColumn = null; dgv.Cursor = Cursors.Default; };
            dgv.Scroll += (_, _) => CloseInplaceEditor(true);
            dgv.MouseUp += OnGridMouseUp;
            dgv.DoubleClick += (_, e) => { if (!EditsAt(lastMouseDown)) RaiseDoubleClick(e); };
            dgv.MouseDown += (_, e) =>
            {
                lastMouseDown = e.Location; dragging = false;
                var hit = dgv.HitTest(e.X, e.Y);
                // Over a header's border the DataGridView shows its sizing cursor and resizes: no column drag starts there.
                dragColumn = e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.ColumnHeader && dgv.Cursor == Cursors.Default ? ColumnAt(hit.ColumnIndex) : null;
            };
            dgv.KeyDown += OnGridKeyDown;
            gc.FindBox.TextChanged += (_, _) => { findTimer ??= NewFindTimer(); findTimer.Stop(); findTimer.Start(); };
            gc.FindBox.KeyDown += (_, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; ApplyFindFilter(gc.FindBox.Text); } else if (e.KeyCode == Keys.Down) dgv.Focus(); };
            gc.FindButton.Click += (_, _) => ApplyFindFilter(gc.FindBox.Text);
            gc.ClearButton.Click += (_, _) => { gc.FindBox.Text = ""; ApplyFindFilter(""); };
            // The group panel here is a plain label: a click removes the grouping and no column
            // header can be dropped on it, unlike DevExpress, where headers are dragged onto the
            // group panel to group by them.
            gc.GroupPanel.Click += (_, _) => { if (groupColumn != null) GroupBy(null); };
        }
        bool clickedCurrent;
        Point lastMouseDown = new Point(-1, -1);

        /// <summary>True when a (double) click at the point goes to a cell editor, so the grid itself sees no double click.</summary>
        internal bool EditsAt(Point p)
        {
            if (dgv == null) return false;
            var hit = dgv.HitTest(p.X, p.Y);
            return hit.Type == DataGridViewHitTestType.Cell && GetRow(hit.RowIndex) != null && CanEdit(ColumnAt(hit.ColumnIndex));
        }
        internal bool EditsAtLastMouseDown => EditsAt(lastMouseDown);

        Timer NewFindTimer()
        {
            // The search runs a fixed 400 ms after the last keystroke; DevExpress takes this delay
            // from OptionsFind.FindDelay, 1000 ms by default, which nothing here reads.
            var t = new Timer { Interval = 400 };
            t.Tick += (_, _) => { t.Stop(); if (GridControl != null) ApplyFindFilter(GridControl.FindBox.Text); };
            return t;
        }

        void BeginInvokeSafe(Action a) { if (dgv != null && dgv.IsHandleCreated) dgv.BeginInvoke(a); else a(); }

        protected internal override void DataSourceChanged()
        {
            if (IsLoading || GridControl == null || GridControl.MainView != this) return;
            var ds = GridControl.DataSource;
            if (boundSource != null) { boundSource.ListChanged -= OnListChanged; boundSource.PositionChanged -= OnPositionChanged; }
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            boundSource = ds as BindingSource;
            boundList = boundSource == null ? DataList as IBindingList : null;
            if (boundSource != null) { boundSource.ListChanged += OnListChanged; boundSource.PositionChanged += OnPositionChanged; }
            if (boundList != null) boundList.ListChanged += OnListChanged;
            checkedRows.Clear(); addedRows.Clear();
            EnsureColumns();
            RebuildColumns();
            RefreshRows();
        }

        /// <summary>A view without columns gets one per simple property once its control is shown.</summary>
        bool EnsureColumns()
        {
            if (Columns.Count > 0 || GridControl == null || !GridControl.IsHandleCreated) return false;
            PopulateColumns();
            return Columns.Count > 0;
        }

        internal void OnControlCreated() { if (dgv != null && EnsureColumns()) { RebuildColumns(); RefreshRows(); } }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (dgv == null) return;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    var list = DataList;
                    int h = e.NewIndex >= 0 && e.NewIndex < list.Count ? rows.IndexOf(list[e.NewIndex]) : -1;
                    if (h >= 0 && h < dgv.RowCount) dgv.InvalidateRow(h); else dgv.Invalidate();
                    break;
                case ListChangedType.ItemAdded:
                    var l2 = DataList;
                    object added = e.NewIndex >= 0 && e.NewIndex < l2.Count ? l2[e.NewIndex] : null;
                    if (added != null) addedRows.Add(added);
                    RefreshRows();
                    if (added != null && rows.IndexOf(added) is int ah && ah >= 0) FocusedRowHandle = ah;
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    RebuildColumns(); RefreshRows();
                    break;
                case ListChangedType.Reset:
                    checkedRows.Clear(); addedRows.Clear();
                    if (EnsureColumns()) RebuildColumns();
                    RefreshRows();
                    break;
                default:
                    RefreshRows();
                    break;
            }
        }

        /// <summary>The BindingSource's current row (Mono's Current throws while its list is being reset).</summary>
        object BoundCurrent()
        {
            if (boundSource == null) return null;
            try { int p = boundSource.Position, n = boundSource.Count; return p >= 0 && p < n ? boundSource[p] : null; }
            catch (Exception ex) when (ex is IndexOutOfRangeException || ex is ArgumentOutOfRangeException) { return null; }
        }

        void OnPositionChanged(object sender, EventArgs e)
        {
            if (syncingPosition || boundSource == null) return;
            var cur = BoundCurrent();
            int h = cur == null ? -1 : rows.IndexOf(cur);
            if (h >= 0 && h != FocusedRowHandle) FocusedRowHandle = h;
        }

        #endregion

        #region Building the DataGridView

        bool CheckMode => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;

        protected internal override void OnOptionsChanged()
        {
            if (IsLoading || dgv == null) return;
            RebuildColumns();
            dgv.Invalidate();
        }

        Type ColumnType(GridColumn c) => GridDataHelper.GetPathType(DataList, c.FieldName);

        static bool IsBool(Type t) => t == typeof(bool) || t == typeof(bool?);

        internal bool CanEdit(GridColumn c)
        {
            if (c == null || !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit) return false;
            if (c.ColumnEdit != null && c.ColumnEdit.ReadOnly) return false;
            return IsWritable(c.FieldName);
        }

        bool IsWritable(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            PropertyDescriptorCollection props;
            try { props = ListBindingHelper.GetListItemProperties(DataList); } catch { return false; }
            PropertyDescriptor pd = null;
            foreach (var part in path.Split('.'))
            {
                if (props == null) return false;
                pd = props.Find(part, false) ?? props.Find(part, true);
                if (pd == null) return false;
                props = TypeDescriptor.GetProperties(pd.PropertyType);
            }
            return pd != null && !pd.IsReadOnly;
        }

        GridColumn ColumnAt(int index) => index >= 0 && dgv != null && index < dgv.Columns.Count ? dgv.Columns[index].Tag as GridColumn : null;

        /// <summary>Makes the DataGridView's columns match the visible GridColumns and the view's options.</summary>
        void RebuildColumns()
        {
            if (dgv == null || IsLoading) return;
            CloseInplaceEditor(true);
            var gc = GridControl;
            int keep = focused;
            building = true;
            try
            {
                dgv.CurrentCell = null;
                dgv.Columns.Clear();
                bool autoWidth = OptionsView.ColumnAutoWidth;
                dgv.AutoSizeColumnsMode = autoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (CheckMode)
                    dgv.Columns.Add(new DataGridViewCheckBoxColumn { Name = CheckColumnName, ReadOnly = true, HeaderText = "", ToolTipText = L.GetLocalizedString(GridStringId.CheckboxSelectorColumnCaption), Width = 30, MinimumWidth = 30, Frozen = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.NotSortable });
                foreach (var c in VisibleColumns)
                {
                    var t = ColumnType(c);
                    DataGridViewColumn dc;
                    if (IsBool(t) && (c.ColumnEdit == null || c.ColumnEdit is RepositoryItemCheckEdit)) dc = new DataGridViewCheckBoxColumn { ThreeState = t == typeof(bool?) };
                    else if (c.ColumnEdit is RepositoryItemPictureEdit || t == typeof(Image) || t == typeof(Bitmap)) dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom, DefaultCellStyle = { NullValue = null } };
                    else dc = new DataGridViewTextBoxColumn();
                    dc.Tag = c;
                    dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    dc.HeaderText = c.GetCaption();
                    dc.MinimumWidth = Math.Max(2, c.MinWidth);
                    dc.Width = Math.Max(dc.MinimumWidth, c.Width);
                    dc.FillWeight = Math.Max(1, c.Width);
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ReadOnly = dc is DataGridViewCheckBoxColumn || !CanEdit(c);
                    dc.Frozen = c.Fixed == FixedStyle.Left;
                    var align = c.ColumnEdit?.Appearance.HAlignment ?? HorzAlignment.Default;
                    if (align == HorzAlignment.Default && t != null && (Nullable.GetUnderlyingType(t) ?? t).IsPrimitive && !IsBool(t) && !(c.ColumnEdit is RepositoryItemLookUpEditBase)) align = HorzAlignment.Far;
                    if (align != HorzAlignment.Default) dc.DefaultCellStyle.Alignment = align == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : align == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
                    if (c == sortColumn) dc.HeaderCell.SortGlyphDirection = sortDescending ? SortOrder.Descending : SortOrder.Ascending;
                    dgv.Columns.Add(dc);
                }
                dgv.ReadOnly = false;
                dgv.MultiSelect = OptionsSelection.MultiSelect;
                dgv.SelectionMode = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                    ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                if (gc != null) UpdateChrome(gc);
                SyncRowCount();
            }
            finally { building = false; }
            if (keep >= 0 && keep < rows.Count) FocusedRowHandle = keep;
        }

        /// <summary>One DataGridView row per row shown (none while there is no column: the DataGridView refuses rows then).</summary>
        void SyncRowCount()
        {
            int want = dgv.ColumnCount == 0 ? 0 : rows.Count;
            if (dgv.RowCount == want) return;
            dgv.CurrentCell = null;
            dgv.RowCount = want;
        }

        /// <summary>Caption, group panel, find panel, footer and navigator, as the options ask.</summary>
        void UpdateChrome(GridControl gc)
        {
            gc.CaptionLabel.Visible = OptionsView.ShowViewCaption && !string.IsNullOrEmpty(ViewCaption);
            gc.CaptionLabel.Text = ViewCaption;
            gc.CaptionLabel.TextAlign = TextOptions.ToContent(Appearance.ViewCaption.HAlignment, ContentAlignment.MiddleCenter);
            gc.CaptionLabel.Font = Appearance.ViewCaption.Options.UseFont && Appearance.ViewCaption.Font != null ? Appearance.ViewCaption.Font : new Font(gc.Font, FontStyle.Bold);
            gc.GroupPanel.Visible = OptionsView.ShowGroupPanel;
            gc.GroupPanel.Text = groupColumn == null ? L.GetLocalizedString(GridStringId.GroupPanelText)
                : string.Format(L.GetLocalizedString(GridStringId.GroupPanelGroupedBy), groupColumn.GetCaption()) + "   [" + L.GetLocalizedString(GridStringId.MenuColumnUnGroup) + "]";
            gc.FindPanel.Visible = OptionsFind.AlwaysVisible || findPanelShown;
            gc.FindButton.Text = L.GetLocalizedString(GridStringId.FindControlFindButton);
            gc.ClearButton.Text = L.GetLocalizedString(GridStringId.FindControlClearButton);
            UpdateFooter();
        }
        bool findPanelShown;

        void UpdateFooter()
        {
            var gc = GridControl;
            if (gc == null || dgv == null) return;
            gc.FooterLabel.Visible = OptionsView.ShowFooter;
            // The footer is one label with the data row count; DevExpress's footer instead shows
            // each column's summaries and stays blank where none are set.
            gc.FooterLabel.Text = string.Format(L.GetLocalizedString(GridStringId.FooterRowCount), DataRowCount);
            gc.EmbeddedNavigator.UpdateButtons();
        }

        #endregion

        #region Rows: find, filter, sort, group

        /// <summary>Reads the data source again and shows the rows that pass the find text and column filters, sorted and grouped.</summary>
        internal void RefreshRows()
        {
            var list = DataList;
            object keepRow = focused >= 0 && focused < rows.Count ? rows[focused] : null;
            IEnumerable<object> q = list.Cast<object>();
            var filters = columnFilters.Where(f => f.Key.View == this).ToList();
            if (findText.Length > 0 || filters.Count > 0)
            {
                var cols = visibleOrder.ToList();
                q = q.Where(r => addedRows.Contains(r) ||
                    ((findText.Length == 0 || cols.Any(c => Contains(GetDisplayText(r, c), findText)))
                     && filters.All(f => Contains(GetDisplayText(r, f.Key), f.Value))));
            }
            if (groupColumn != null || sortColumn != null)
            {
                IOrderedEnumerable<object> o = null;
                if (groupColumn != null) o = q.OrderBy(r => SortKey(r, groupColumn), ValueComparer.Instance);
                if (sortColumn != null && sortColumn != groupColumn)
                {
                    Func<object, object> key = r => SortKey(r, sortColumn);
                    o = o == null ? (sortDescending ? q.OrderByDescending(key, ValueComparer.Instance) : q.OrderBy(key, ValueComparer.Instance))
                        : (sortDescending ? o.ThenByDescending(key, ValueComparer.Instance) : o.ThenBy(key, ValueComparer.Instance));
                }
                q = o;
            }
            rows = q.ToList();
            BuildGroups();
            if (dgv == null) return;
            CloseInplaceEditor(true);
            building = true;
            try
            {
                SyncRowCount();
                dgv.Invalidate();
            }
            finally { building = false; }
            int h = keepRow == null ? -1 : rows.IndexOf(keepRow);
            if (h < 0 && BoundCurrent() is object cur) h = rows.IndexOf(cur);
            if (h < 0 && rows.Count > 0) h = FirstDataRow();
            focused = GridControl.InvalidRowHandle;
            FocusedRowHandle = h;
            UpdateFooter();
        }

        int FirstDataRow() { for (int i = 0; i < rows.Count; i++) if (!(rows[i] is GroupRow)) return i; return -1; }

        static bool Contains(string text, string part) => text != null && text.IndexOf(part, StringComparison.CurrentCultureIgnoreCase) >= 0;

        object SortKey(object row, GridColumn c)
        {
            var v = GridDataHelper.GetValue(row, c.FieldName);
            return c.ColumnEdit is RepositoryItemLookUpEditBase ? GetDisplayText(row, c) : v;
        }

        sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object a, object b)
            {
                if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
                if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
                if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
                return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
            }
            static bool IsNumber(object o) => o is int || o is long || o is short || o is byte || o is double || o is float || o is decimal || o is uint || o is ulong;
        }

        /// <summary>Filters the rows to those whose visible cells contain the text (what the find panel does).</summary>
        internal void ApplyFindFilter(string text)
        {
            // The whole trimmed text is matched as one case-insensitive substring of a visible
            // column's display text, while DevExpress's find panel splits the text at spaces and
            // matches the words separately.
            findText = (text ?? "").Trim();
            if (GridControl != null && GridControl.FindBox.Text.Trim() != findText) GridControl.FindBox.Text = findText;
            addedRows.Clear();
            RefreshRows();
        }
        internal void ShowFindPanel() { findPanelShown = true; if (GridControl != null) { UpdateChrome(GridControl); GridControl.FindBox.Focus(); } }
        internal void HideFindPanel() { findPanelShown = false; ApplyFindFilter(""); if (GridControl != null) UpdateChrome(GridControl); }

        /// <summary>Keeps only the rows whose display text in the column contains the text (null or empty removes the filter).</summary>
        internal void SetColumnFilter(GridColumn column, string text)
        {
            if (string.IsNullOrEmpty(text)) columnFilters.Remove(column); else columnFilters[column] = text;
            addedRows.Clear();
            RefreshRows();
        }
        public void ClearColumnsFilter() { columnFilters.Clear(); RefreshRows(); }

        internal void SortBy(GridColumn column, bool descending)
        {
            sortColumn = column; sortDescending = descending;
            RebuildColumns(); RefreshRows();
        }
        public void ClearSorting() { sortColumn = null; RebuildColumns(); RefreshRows(); }

        void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || dragging || !(ColumnAt(e.ColumnIndex) is GridColumn c)) return;
            SortBy(c, sortColumn == c && !sortDescending);
        }

        GridColumn dragColumn; bool dragging;

        /// <summary>A column header dragged onto another column takes that column's place (the DataGridView's own reordering is off: Mono has none).</summary>
        void DropColumn(Point p)
        {
            var hit = dgv.HitTest(p.X, p.Y);
            var target = ColumnAt(hit.ColumnIndex);
            if (target == null && p.X > 0 && visibleOrder.Count > 0) target = VisibleColumns.Last();
            if (target != null && target != dragColumn) dragColumn.VisibleIndex = target.VisibleIndex;
        }

        #endregion

        #region Row handles and values

        /// <summary>The number of rows shown (group rows included).</summary>
        public int RowCount => rows.Count;
        /// <summary>
        /// Internal here, while DevExpress views expose DataRowCount publicly, so code outside the
        /// library cannot read it from this stub.
        /// </summary>
        internal int DataRowCount => rows.Count(r => !(r is GroupRow));

        public int FocusedRowHandle
        {
            get => focused;
            set
            {
                if (value < 0 || value >= rows.Count) value = rows.Count == 0 ? GridControl.InvalidRowHandle : focused;
                int prev = focused;
                focused = value;
                if (dgv != null && value >= 0 && value < dgv.RowCount && (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex != value))
                {
                    var col = dgv.CurrentCell?.ColumnIndex ?? FirstDisplayedColumn();
                    if (col >= 0) { try { dgv.CurrentCell = dgv[col, value]; } catch (InvalidOperationException) { } }
                }
                if (prev != value) OnFocusedRowChanged(prev, value);
            }
        }

        int FirstDisplayedColumn() { foreach (DataGridViewColumn c in dgv.Columns) if (c.Visible) return c.Index; return -1; }

        void OnCurrentCellChanged()
        {
            if (building || dgv == null) return;
            var cell = dgv.CurrentCell;
            if (cell == null || cell.RowIndex == focused) return;
            CloseInplaceEditor(true);
            int prev = focused;
            focused = cell.RowIndex;
            OnFocusedRowChanged(prev, focused);
        }

        /// <summary>
        /// Nothing here raises a FocusedRowChanged event, which DevExpress views raise whenever the
        /// focused row moves; this only syncs the BindingSource position and the navigator.
        /// </summary>
        void OnFocusedRowChanged(int prev, int now)
        {
            if (boundSource != null && now >= 0 && now < rows.Count && !(rows[now] is GroupRow))
            {
                int index = boundSource.IndexOf(rows[now]);
                // A position past the end of a list that just shrank is stale (Mono's currency manager
                // moves it itself next); setting it now would throw.
                if (index >= 0 && index != boundSource.Position && boundSource.Position < boundSource.Count)
                {
                    syncingPosition = true;
                    try { boundSource.Position = index; } finally { syncingPosition = false; }
                }
            }
            GridControl?.EmbeddedNavigator.UpdateButtons();
        }

        /// <summary>The row object of a handle (null for a group row or an invalid handle).</summary>
        internal object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count && !(rows[rowHandle] is GroupRow) ? rows[rowHandle] : null;

        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GridDataHelper.GetValue(GetRow(rowHandle), column.FieldName);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) { var r = GetRow(rowHandle); return r == null || column == null ? "" : GetDisplayText(r, column); }

        /// <summary>Writes a value to the row object's member (converted to its type) and shows it.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return;
            if (!GridDataHelper.SetValue(row, column.FieldName, value)) return;
            var index = boundSource?.IndexOf(row) ?? -1;
            if (index >= 0) boundSource.ResetItem(index);
            else if (dgv != null && rowHandle < dgv.RowCount) dgv.InvalidateRow(rowHandle);
        }

        /// <summary>The text a cell shows: the lookup's DisplayMember, the column's DisplayFormat or the editor's format.</summary>
        internal string GetDisplayText(object row, GridColumn c)
        {
            var v = GridDataHelper.GetValue(row, c.FieldName);
            var item = c.ColumnEdit;
            if (item is RepositoryItemLookUpEditBase) return item.GetDisplayText(v) ?? "";
            if (!c.DisplayFormat.IsEmpty) return c.DisplayFormat.GetDisplayText(v);
            if (item != null && !(item is RepositoryItemPictureEdit) && !(item is RepositoryItemCheckEdit) && !(item is RepositoryItemColorEdit)) return item.GetDisplayText(v) ?? "";
            switch (v)
            {
                case null: return "";
                case DateTime d: return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d") : d.ToString("g");
                case byte[] _: case Image _: return "";
                case Color col: return col.IsNamedColor ? col.Name : ColorTranslator.ToHtml(col);
                default: return Convert.ToString(v, System.Globalization.CultureInfo.CurrentCulture);
            }
        }

        /// <summary>Handles of the selected rows: checked rows with the check column, else the rows of the selected cells or rows.</summary>
        public int[] GetSelectedRows()
        {
            if (CheckMode) return rows.Select((r, i) => checkedRows.Contains(r) ? i : -1).Where(i => i >= 0).ToArray();
            if (dgv == null) return focused >= 0 ? new[] { focused } : new int[0];
            var set = dgv.SelectionMode == DataGridViewSelectionMode.CellSelect
                ? dgv.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex)
                : dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index);
            var result = set.Where(i => i >= 0 && i < rows.Count).Distinct().OrderBy(i => i).ToArray();
            return result.Length == 0 && focused >= 0 ? new[] { focused } : result;
        }

        /// <summary>
        /// MoveFirst, MoveLast, MoveNext and MovePrev are internal here but public on DevExpress
        /// views, so outside code can move focus only through FocusedRowHandle in this stub.
        /// </summary>
        internal void MoveFirst() => FocusedRowHandle = FirstDataRow();
        internal void MoveLast() => FocusedRowHandle = rows.Count - 1;
        internal void MoveNext() { if (focused < rows.Count - 1) FocusedRowHandle = focused + 1; }
        internal void MovePrev() { if (focused > 0) FocusedRowHandle = focused - 1; }

        #endregion

        #region Adding, deleting, editing

        internal bool CanAddRows => boundSource != null ? boundSource.AllowNew : DataList is IBindingList bl ? bl.AllowNew : !DataList.IsFixedSize && !DataList.IsReadOnly;

        /// <summary>Adds a row through the BindingSource (its AddingNew can supply it) or the list, and focuses it.</summary>
        public void AddNewRow()
        {
            // The new row joins the list at once and gets an ordinary handle, whereas in
            // DevExpress a new row first sits in the new item row, with handle
            // GridControl.NewItemRowHandle, until it is posted.
            CloseInplaceEditor(true);
            if (boundSource != null) { boundSource.AddNew(); return; }
            var list = DataList;
            if (list is IBindingList bl && bl.AllowNew) { bl.AddNew(); return; }
            var type = ListBindingHelper.GetListItemType(list);
            if (list.IsFixedSize || type == null || type.GetConstructor(Type.EmptyTypes) == null) return;
            var row = Activator.CreateInstance(type);
            list.Add(row); addedRows.Add(row);
            RefreshRows();
            FocusedRowHandle = rows.IndexOf(row);
        }

        /// <summary>
        /// Internal here, while DevExpress views make DeleteRow public.
        /// </summary>
        internal void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row == null) return;
            CloseInplaceEditor(false);
            if (boundSource != null) boundSource.Remove(row);
            else { DataList.Remove(row); if (boundList == null) RefreshRows(); }
        }
        internal void DeleteFocusedRowAsked()
        {
            if (GetRow(focused) == null) return;
            if (MessageBox.Show(L.GetLocalizedString(GridStringId.DeleteRowConfirm), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                DeleteRow(focused);
        }

        /// <summary>Opens the editor of the focused cell.</summary>
        internal void ShowEditor() { if (dgv?.CurrentCell != null && CanEdit(ColumnAt(dgv.CurrentCell.ColumnIndex))) { dgv.Focus(); dgv.BeginEdit(true); } }
        /// <summary>Writes the open editor's value to the row and closes it.</summary>
        internal void PostEditor() { CloseInplaceEditor(true); if (dgv != null && dgv.IsCurrentCellInEditMode) dgv.EndEdit(); boundSource?.EndEdit(); }
        /// <summary>
        /// ShowEditor, PostEditor and CancelUpdateCurrentRow are internal in this stub but public
        /// on DevExpress views.
        /// </summary>
        internal void CancelUpdateCurrentRow() { CloseInplaceEditor(false); dgv?.CancelEdit(); boundSource?.CancelEdit(); dgv?.Invalidate(); }

        void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            var row = rows[e.RowIndex];
            var dc = dgv.Columns[e.ColumnIndex];
            if (row is GroupRow) return;
            if (dc.Name == CheckColumnName) { e.Value = checkedRows.Contains(row); return; }
            if (!(dc.Tag is GridColumn c)) return;
            if (dc is DataGridViewCheckBoxColumn) e.Value = GridDataHelper.GetValue(row, c.FieldName);
            else if (dc is DataGridViewImageColumn) e.Value = ToImage(GridDataHelper.GetValue(row, c.FieldName));
            else e.Value = GetDisplayText(row, c);
        }


        readonly System.Runtime.CompilerServices.ConditionalWeakTable<byte[], Image> images = new System.Runtime.CompilerServices.ConditionalWeakTable<byte[], Image>();
        Image ToImage(object v)
        {
            if (v is Image img) return img;
            if (!(v is byte[] bytes) || bytes.Length == 0) return null;
            return images.GetValue(bytes, b => { try { using (var ms = new MemoryStream(b)) return new Bitmap(Image.FromStream(ms)); } catch { return null; } });
        }

        void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            var dc = dgv.Columns[e.ColumnIndex];
            if (!(dc.Tag is GridColumn c)) return;
            try { SetRowCellValue(e.RowIndex, c, e.Value); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException || ex.InnerException is FormatException)
            { MessageBox.Show(L.GetLocalizedString(GridStringId.InvalidValue) + ": " + e.Value, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>A click or Space on a check cell: selects the row (check column) or flips the bool value; check cells never open an editor.</summary>
        bool ToggleCheck(int rowHandle, int columnIndex)
        {
            if (columnIndex < 0 || columnIndex >= dgv.ColumnCount || !(dgv.Columns[columnIndex] is DataGridViewCheckBoxColumn dc) || !(GetRow(rowHandle) is object row)) return false;
            if (dc.Name == CheckColumnName) { if (!checkedRows.Remove(row)) checkedRows.Add(row); dgv.InvalidateRow(rowHandle); return true; }
            if (!(dc.Tag is GridColumn c) || !CanEdit(c)) return false;
            SetRowCellValue(rowHandle, c, !(GridDataHelper.GetValue(row, c.FieldName) is bool b && b));
            return true;
        }

        void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var c = ColumnAt(e.ColumnIndex);
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count || rows[e.RowIndex] is GroupRow || c == null || !CanEdit(c)) { if (dgv.Columns[e.ColumnIndex].Name != CheckColumnName) e.Cancel = true; return; }
            var item = c.ColumnEdit;
            if (item == null || item is RepositoryItemCheckEdit || item.GetType() == typeof(RepositoryItemTextEdit)) return;
            // Any other editor (lookup, colour, date, picture...) is the editor its repository item makes, shown over the cell.
            e.Cancel = true;
            BeginInvokeSafe(() => OpenInplaceEditor(e.RowIndex, e.ColumnIndex, c));
        }

        void OpenInplaceEditor(int rowHandle, int columnIndex, GridColumn c)
        {
            CloseInplaceEditor(true);
            var ed = c.ColumnEdit.CreateEditor();
            var rect = dgv.GetCellDisplayRectangle(columnIndex, rowHandle, false);
            ed.Bounds = new Rectangle(rect.X, rect.Y, Math.Max(rect.Width, 60), Math.Max(rect.Height, ed.Height));
            ed.EditValue = GetRowCellValue(rowHandle, c);
            ed.Tag = new object[] { rowHandle, c };
            ed.EditValueChanged += (_, _) => { if (inplaceEditor == ed) SetRowCellValue(rowHandle, c, ed.EditValue); };
            inplaceEditor = ed;
            dgv.Controls.Add(ed);
            ed.Focus();
        }

        /// <summary>Closes the editor shown over a cell, writing its value when asked; true if one was open.</summary>
        internal bool CloseInplaceEditor(bool post)
        {
            var ed = inplaceEditor;
            if (ed == null) return false;
            inplaceEditor = null;
            var a = ed.Tag as object[];
            if (post && a != null && GetRow((int)a[0]) != null && !Equals(ed.EditValue, GetRowCellValue((int)a[0], (GridColumn)a[1])))
                SetRowCellValue((int)a[0], (GridColumn)a[1], ed.EditValue);
            if (a != null && ((GridColumn)a[1]).ColumnEdit is RepositoryItem item && item.OwnerEdit == ed) item.OwnerEdit = null;
            ed.Parent?.Controls.Remove(ed);
            ed.Dispose();
            dgv?.Focus();
            return true;
        }

        #endregion

        #region Painting, keys, mouse and menus

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            var row = rows[e.RowIndex];
            if (row is GroupRow) return;
            var c = ColumnAt(e.ColumnIndex);
            if (c == null) return;
            var app = new AppearanceObject();
            if (HasRowCellStyle) RaiseRowCellStyle(new RowCellStyleEventArgs(e.RowIndex, c, app));
            if (c.ColumnEdit is RepositoryItemColorEdit)
            {
                var color = ColorEdit.ToColor(GridDataHelper.GetValue(row, c.FieldName));
                if (!color.IsEmpty) { app.BackColor = color; app.ForeColor = color.GetBrightness() < 0.5 ? Color.White : Color.Black; }
            }
            if (app.Options.UseBackColor && !app.BackColor.IsEmpty && app.BackColor.A > 0) e.CellStyle.BackColor = app.BackColor;
            if (app.Options.UseForeColor && !app.ForeColor.IsEmpty) e.CellStyle.ForeColor = app.ForeColor;
            if (app.Options.UseFont && app.Font != null) e.CellStyle.Font = app.Font;
            // The whole cell turns gold when its text contains the find text, whereas DevExpress
            // highlights only the matching characters.
            if (OptionsFind.HighlightFindResults && findText.Length > 0 && e.Value is string s && Contains(s, findText))
            { e.CellStyle.BackColor = Color.Gold; e.CellStyle.ForeColor = Color.Black; }
        }

        void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            RaiseKeyDown(e);
            if (e.Handled) return;
            if (e.Control && e.KeyCode == Keys.F) { ShowFindPanel(); e.Handled = true; }
            else if (e.Control && e.KeyCode == Keys.Delete && OptionsBehavior.AllowDeleteRows == DefaultBoolean.True) { DeleteFocusedRowAsked(); e.Handled = true; }
            else if (e.KeyCode == Keys.Space && dgv.CurrentCell != null && !dgv.IsCurrentCellInEditMode)
                e.Handled = ToggleCheck(dgv.CurrentCell.RowIndex, CheckMode ? dgv.Columns[CheckColumnName].Index : dgv.CurrentCell.ColumnIndex);
        }

        void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var hit = dgv.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && ColumnAt(hit.ColumnIndex) is GridColumn c) { ShowColumnMenu(c, e.Location); return; }
            if (hit.RowIndex >= 0 && hit.RowIndex < rows.Count)
            {
                if (hit.ColumnIndex >= 0 && !dgv[hit.ColumnIndex, hit.RowIndex].Selected) dgv.CurrentCell = dgv[hit.ColumnIndex, hit.RowIndex];
                else FocusedRowHandle = hit.RowIndex;
            }
            var menu = new GridViewMenu(this);
            var args = new PopupMenuShowingEventArgs(GridMenuType.Row, menu, e.Location, null, hit.RowIndex);
            RaisePopupMenuShowing(args);
            if (!args.Allow) return;
            if (menu.Items.Count > 0) menu.ShowPopup(dgv, e.Location);
            else GridControl?.ContextMenuStrip?.Show(dgv, e.Location);
        }

        /// <summary>The column header menu: sorting, grouping, hiding and showing columns, best fit, filter, find panel.</summary>
        internal void ShowColumnMenu(GridColumn c, Point at)
        {
            var menu = new GridViewColumnMenu(this, c);
            DXMenuItem Item(GridStringId id, Action a, bool group = false) { var i = new DXMenuItem(L.GetLocalizedString(id), (_, _) => a()) { BeginGroup = group }; menu.Items.Add(i); return i; }
            Item(GridStringId.MenuColumnSortAscending, () => SortBy(c, false));
            Item(GridStringId.MenuColumnSortDescending, () => SortBy(c, true));
            Item(GridStringId.MenuColumnClearSorting, ClearSorting).Enabled = sortColumn != null;
            if (groupColumn == c) Item(GridStringId.MenuColumnUnGroup, () => GroupBy(null), true);
            else Item(GridStringId.MenuColumnGroup, () => GroupBy(c), true);
            Item(GridStringId.MenuColumnRemoveColumn, () => c.Visible = false, true).Enabled = visibleOrder.Count > 1;
            var show = new DXSubMenuItem(L.GetLocalizedString(GridStringId.MenuColumnShowColumn));
            foreach (var hidden in Columns.Where(x => !x.Visible)) { var h = hidden; show.Items.Add(new DXMenuItem(h.GetCaption(), (_, _) => h.VisibleIndex = c.VisibleIndex + 1)); }
            menu.Items.Add(show);
            Item(GridStringId.MenuColumnBestFit, c.BestFit, true);
            Item(GridStringId.MenuColumnBestFitAllColumns, () => BestFitColumns());
            Item(GridStringId.MenuColumnFilter, () =>
            {
                var text = InputText(string.Format(L.GetLocalizedString(GridStringId.FilterPrompt), c.GetCaption()), columnFilters.TryGetValue(c, out var f) ? f : "");
                if (text != null) SetColumnFilter(c, text);
            }, true);
            Item(GridStringId.MenuColumnClearFilter, ClearColumnsFilter).Enabled = columnFilters.Count > 0;
            if (GridControl != null && GridControl.FindPanel.Visible) { if (!OptionsFind.AlwaysVisible) Item(GridStringId.MenuColumnFindFilterHide, HideFindPanel); }
            else Item(GridStringId.MenuColumnFindFilterShow, ShowFindPanel);
            var args = new PopupMenuShowingEventArgs(GridMenuType.Column, menu, at, c, GridControl.InvalidRowHandle);
            RaisePopupMenuShowing(args);
            if (args.Allow && menu.Items.Count > 0) menu.ShowPopup(dgv, at);
        }

        static string InputText(string prompt, string value)
        {
            using (var f = new Form { Text = Application.ProductName, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(360, 100), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var label = new Label { Text = prompt, Location = new Point(10, 10), AutoSize = true };
                var box = new TextBox { Text = value, Location = new Point(10, 32), Width = 340 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(194, 66) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 66) };
                f.Controls.AddRange(new Control[] { label, box, ok, cancel });
                f.AcceptButton = ok; f.CancelButton = cancel;
                return f.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }

        /// <summary>Sizes every visible column to its content.</summary>
        public void BestFitColumns() => BestFitColumns(false);
        public void BestFitColumns(bool fitAll) { foreach (var c in visibleOrder.ToList()) BestFitColumn(c); }

        internal override void BestFitColumn(GridColumn c)
        {
            var font = dgv?.Font ?? Control.DefaultFont;
            int w = TextRenderer.MeasureText(c.GetCaption(), font).Width + 24;
            // Measures at most the first 1000 rows and caps the width at 600 pixels; DevExpress
            // measures all rows unless OptionsView.BestFitMaxRowCount limits them, with no such
            // width cap.
            foreach (var r in rows.Take(1000))
                if (!(r is GroupRow)) w = Math.Max(w, TextRenderer.MeasureText(GetDisplayText(r, c), font).Width + 12);
            c.Width = Math.Min(Math.Max(w, c.MinWidth), 600);
        }

        #endregion

        #region Grouping

        GridColumn groupColumn;
        /// <summary>A group header row: the group column's text and how many rows follow.</summary>
        sealed class GroupRow { public string Text; }

        /// <summary>Groups the rows by a column's value (null removes grouping); a header row precedes each group.</summary>
        internal void GroupBy(GridColumn column)
        {
            groupColumn = column;
            if (GridControl != null) UpdateChrome(GridControl);
            RefreshRows();
        }

        /// <summary>
        /// Group header rows take ordinary non-negative handles between the data rows and every
        /// group stays expanded, whereas DevExpress gives group rows negative handles and, unless
        /// AutoExpandAllGroups is set, shows them collapsed.
        /// </summary>
        void BuildGroups()
        {
            if (groupColumn == null || groupColumn.View != this) { groupColumn = null; return; }
            var result = new List<object>();
            foreach (var g in rows.GroupBy(r => GetDisplayText(r, groupColumn)))
            {
                var items = g.ToList();
                result.Add(new GroupRow { Text = groupColumn.GetCaption() + ": " + g.Key + " (" + items.Count + ")" });
                result.AddRange(items);
            }
            rows = result;
        }

        #endregion
    }
}
