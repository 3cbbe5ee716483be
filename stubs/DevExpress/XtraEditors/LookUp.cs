// Stand-in for DevExpress.XtraEditors lookups: LookUpEdit, SearchLookUpEdit (searchable drop-down list of DataSource rows) and CheckedComboBoxEdit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Value is the ValueMember of a DataSource row, text its DisplayMember; the popup lists the rows
    /// (searchable when <see cref="Searchable"/>) and picking one sets EditValue.</summary>
    public abstract class LookUpEditBase : PopupBaseEdit
    {
        TextBox search;
        DataGridView grid;
        readonly List<object> shown = new List<object>();
        protected LookUpEditBase() { Box.ReadOnly = true; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        protected virtual bool Searchable => false;
        /// <summary>The columns shown in the list: (field, caption).</summary>
        protected abstract List<KeyValuePair<string, string>> PopupColumns();

        /// <summary>
        /// The text box is made read-only again after every property change, so the text style
        /// settings have no effect here and a typed character only opens the popup and seeds its
        /// search box; in DevExpress a lookup with the Standard text style lets the user type into
        /// the editor to find a row.
        /// </summary>
        protected internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); if (Box != null) Box.ReadOnly = true; }
        protected override void CommitText() { }
        protected override void OnUserTyped() { }
        protected override void OnInnerEnter() { }

        /// <summary>The DataSource row of the current value (null if none).</summary>

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || Properties.ReadOnly) return;
            if (!char.IsControl(e.KeyChar)) { e.Handled = true; ShowPopup(); if (search != null) { search.Text = e.KeyChar.ToString(); search.SelectionStart = 1; } }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly) return;
            if (e.KeyCode == Keys.Enter && !IsPopupOpen) { e.Handled = true; ShowPopup(); }
            else if (e.KeyCode == Keys.Delete && Properties.AllowNullInput != DefaultBoolean.False) { e.Handled = true; IsModified = true; EditValue = null; }
        }

        protected override Control CreatePopupControl()
        {
            var panel = new Panel { BackColor = SystemColors.Window };
            grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None,
            };
            grid.CellClick += (_, e) => { if (e.RowIndex >= 0) ClosePopupCore(true); };
            grid.KeyDown += (_, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; ClosePopupCore(true); } };
            panel.Controls.Add(grid);
            if (Searchable)
            {
                var top = new Panel { Dock = DockStyle.Top, Height = 30, Padding = new Padding(3) };
                search = new TextBox { Dock = DockStyle.Fill };
                var clear = new Button { Dock = DockStyle.Right, Width = 70, Text = Localizer.Text(StringId.SearchForClear) };
                var hint = new ToolTip();
                hint.SetToolTip(search, Localizer.Text(StringId.SearchForColumn));
                clear.Click += (_, _) => { search.Text = ""; search.Focus(); };
                search.TextChanged += (_, _) => Fill();
                search.KeyDown += (_, e) =>
                {
                    if (e.KeyCode == Keys.Down) { e.Handled = true; grid.Focus(); }
                    else if (e.KeyCode == Keys.Enter) { e.Handled = true; e.SuppressKeyPress = true; if (grid.CurrentRow != null) ClosePopupCore(true); }
                };
                top.Controls.Add(search); top.Controls.Add(clear);
                panel.Controls.Add(top);
                grid.BringToFront();
            }
            if (Properties.ShowFooter || Properties.AllowNullInput != DefaultBoolean.False)
            {
                var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 28, FlowDirection = FlowDirection.RightToLeft };
                var none = new Button { Text = Localizer.Text(StringId.LookUpEditClear), AutoSize = true, FlatStyle = FlatStyle.System };
                none.Click += (_, _) => { clearing = true; ClosePopupCore(true); };
                bottom.Controls.Add(none);
                panel.Controls.Add(bottom);
                none.Visible = Properties.AllowNullInput != DefaultBoolean.False;
            }
            return panel;
        }
        bool clearing;

        protected override Size PopupSize(Control content)
        {
            var rows = Math.Max(6, Math.Min(14, Properties.Rows.Count + 1));
            return new Size(Math.Max(Width, 320), rows * 22 + (Searchable ? 28 : 0) + 32);
        }

        protected override void OnPopupShown()
        {
            clearing = false;
            if (search != null) search.Text = "";
            Fill();
            if (search != null) search.Focus(); else grid.Focus();
        }

        /// <summary>Lists the rows whose shown columns contain the search text (case-insensitive), and selects the current value's row.</summary>
        void Fill()
        {
            var cols = PopupColumns();
            grid.SuspendLayout();
            grid.Rows.Clear();
            if (grid.Columns.Count != cols.Count || cols.Where((c, i) => grid.Columns[i].Name != c.Key).Any())
            {
                grid.Columns.Clear();
                foreach (var c in cols) grid.Columns.Add(c.Key, c.Value);
            }
            shown.Clear();
            var words = (search?.Text ?? "").Trim().ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int select = -1;
            foreach (var row in Properties.Rows)
            {
                var cells = cols.Select(c => ListRows.GetValue(row, c.Key) is object v ? Properties.DisplayFormat.GetDisplayText(v) : "").ToArray();
                if (words.Length > 0)
                {
                    var all = string.Join(" ", cells).ToLowerInvariant();
                    if (!words.All(all.Contains)) continue;
                }
                shown.Add(row);
                grid.Rows.Add(cells);
                if (select < 0 && ListRows.SameValue(Properties.GetKeyValue(row), EditValue)) select = shown.Count - 1;
            }
            grid.ResumeLayout();
            if (grid.Rows.Count > 0)
            {
                var i = select >= 0 ? select : 0;
                grid.CurrentCell = grid.Rows[i].Cells[0];
                grid.Rows[i].Selected = true;
            }
        }

        protected override object GetPopupValue()
        {
            if (clearing) return null;
            var r = grid.CurrentRow;
            return r == null || r.Index < 0 || r.Index >= shown.Count ? EditValue : Properties.GetKeyValue(shown[r.Index]);
        }

        protected List<KeyValuePair<string, string>> DefaultColumns()
        {
            var list = new List<KeyValuePair<string, string>>();
            foreach (PropertyDescriptor pd in ListRows.GetProperties(Properties.DataSource))
            {
                var t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                if (!(t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(TimeSpan))) continue;
                if (pd.Name == Properties.ValueMember && pd.Name != Properties.DisplayMember) continue;
                list.Add(new KeyValuePair<string, string>(pd.Name, pd.DisplayName));
            }
            if (list.Count == 0) list.Add(new KeyValuePair<string, string>(Properties.DisplayMember, Properties.DisplayMember));
            return list;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        /// <summary>Index of the current value's row in the data source (-1 when none); setting it picks that row.</summary>
        public int ItemIndex
        {
            get { var rows = Properties.Rows; for (int i = 0; i < rows.Count; i++) if (ListRows.SameValue(Properties.GetKeyValue(rows[i]), EditValue)) return i; return -1; }
            set { var rows = Properties.Rows; EditValue = value >= 0 && value < rows.Count ? Properties.GetKeyValue(rows[value]) : null; }
        }
        protected override List<KeyValuePair<string, string>> PopupColumns()
        {
            // Each column's FormatType and FormatString are ignored here: Fill formats every cell
            // with the editor's DisplayFormat, whereas DevExpress formats each lookup column by
            // its own format settings.
            var cols = Properties.Columns.Where(c => c.Visible).Select(c => new KeyValuePair<string, string>(c.FieldName, c.Caption.Length > 0 ? c.Caption : c.FieldName)).ToList();
            return cols.Count > 0 ? cols : new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(Properties.DisplayMember, Properties.DisplayMember) };
        }
    }

    public class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEditBase();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemGridLookUpEditBase Properties => (RepositoryItemGridLookUpEditBase)base.Properties;
        /// <summary>The visible columns of PopupView, or every simple member of the rows when it has none.</summary>
        protected override List<KeyValuePair<string, string>> PopupColumns()
        {
            var list = new List<KeyValuePair<string, string>>();
            // Only the visible columns' FieldName and Caption are taken from PopupView, and the
            // rows go into a plain DataGridView; in DevExpress the popup shows the PopupView grid
            // itself, with its own formatting, sorting and layout.
            var view = Properties.PopupView;
            if (view != null)
                foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                    if (c.Visible && !string.IsNullOrEmpty(c.FieldName)) list.Add(new KeyValuePair<string, string>(c.FieldName, string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption));
            return list.Count > 0 ? list : DefaultColumns();
        }
    }

    public class SearchLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSearchLookUpEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
        protected override bool Searchable => true;
    }

    /// <summary>A drop-down of check boxes (DataSource rows); EditValue is the checked values joined as "10, 12".</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        CheckedListBox list;
        List<KeyValuePair<object, string>> items = new List<KeyValuePair<object, string>>();
        public CheckedComboBoxEdit() { Box.ReadOnly = true; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        protected internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); if (Box != null) Box.ReadOnly = true; }
        protected override void CommitText() { }
        protected override void OnUserTyped() { }
        protected override void OnInnerEnter() { }

        /// <summary>Sets the checked values (a "10, 12" string or a list).</summary>
        public void SetEditValue(object value) { EditValue = value is string s ? (s.Length == 0 ? null : s) : value is IEnumerable e ? Join(e.Cast<object>()) : value; }
        public CheckedPopupContainerForm GetPopupEditForm() => (CheckedPopupContainerForm)PopupWindow;

        string Join(IEnumerable<object> values) { var s = string.Join(Properties.SeparatorChar + " ", values.Select(v => Convert.ToString(v))); return s.Length == 0 ? null : s; }

        protected override PopupHost CreatePopupHost(Control content) => new CheckedPopupContainerForm(this, content);
        protected override Control CreatePopupControl() { list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = BorderStyle.None, BackColor = SystemColors.Window }; return list; }
        protected override Size PopupSize(Control content) => new Size(Math.Max(Width, 180), Math.Min(12, Math.Max(3, items.Count + 1)) * 18 + 40);
        public override void ShowPopup() { items = Properties.GetItems(); base.ShowPopup(); }
        protected override void OnPopupShown()
        {
            var chosen = Properties.SplitValue(EditValue);
            list.BeginUpdate(); list.Items.Clear();
            foreach (var i in items) list.Items.Add(i.Value, chosen.Contains(Convert.ToString(i.Key)));
            list.EndUpdate();
            list.Focus();
        }
        protected override object GetPopupValue() => Join(items.Where((_, i) => list.GetItemChecked(i)).Select(i => i.Key));
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The popup window of a CheckedComboBoxEdit, with its OK and Cancel buttons.</summary>
    public class CheckedPopupContainerForm : PopupHost
    {
        public CheckedPopupContainerForm(PopupBaseEdit owner, Control content) : base(owner, content)
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30, FlowDirection = FlowDirection.RightToLeft, BackColor = SystemColors.Control };
            CancelButton = new SimpleButton { Text = Localizer.Text(StringId.Cancel), Width = 70 };
            OkButton = new SimpleButton { Text = Localizer.Text(StringId.OK), Width = 70 };
            OkButton.Click += (_, _) => owner.ClosePopupCore(true);
            CancelButton.Click += (_, _) => owner.ClosePopupCore(false);
            bar.Controls.Add(CancelButton); bar.Controls.Add(OkButton);
            Controls.Add(bar);
            content.BringToFront();
        }
        public SimpleButton OkButton { get; }
        public new SimpleButton CancelButton { get; }
    }
}
