// Stand-in for DevExpress.XtraVerticalGrid (PropertyGridControl, PropertyDescriptionControl, rows, events) on a Windows Forms PropertyGrid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertyGridView { Classic, Office }
    public enum ShowButtonModeEnum { ShowAlways, ShowForFocusedRecord }

    public class PGridOptionsView
    {
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
    }

    /// <summary>Lists the properties of SelectedObject (one row each, edited in its type) with a find panel above them.</summary>
    public class PropertyGridControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Rows are shown and edited by the Windows Forms PropertyGrid with its own type editors
        /// and converters, not by DevExpress repository items as in the real control.
        /// </summary>
        internal readonly PropertyGrid Grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, PropertySort = PropertySort.NoSort };
        readonly Panel findPanel = new Panel { Dock = DockStyle.Top, Height = 30, Visible = false };
        readonly TextBox findBox = new TextBox { Location = new Point(6, 4), Width = 220 };
        readonly Button clearButton = new Button { Location = new Point(232, 3), Size = new Size(70, 23) };
        readonly Timer findTimer = new Timer { Interval = 300 };
        object selected; PropertyGridView viewType = PropertyGridView.Office;

        public PropertyGridControl()
        {
            findPanel.Controls.AddRange(new Control[] { findBox, clearButton });
            Controls.Add(Grid);
            Controls.Add(findPanel);
            Size = new Size(300, 300);
            clearButton.Text = DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId.FindControlClearButton);
            clearButton.Click += (_, _) => findBox.Text = "";
            findBox.TextChanged += (_, _) => { findTimer.Stop(); findTimer.Start(); };
            findTimer.Tick += (_, _) => { findTimer.Stop(); ShowObject(); };
            Grid.PropertyValueChanged += OnPropertyValueChanged;
            Grid.SelectedGridItemChanged += (_, e) => OnFocusedItemChanged(e.NewSelection);
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }
        /// <summary>
        /// OptionsView and ShowButtonMode are stored but never read. In DevExpress they change how
        /// read-only rows and editor buttons are drawn.
        /// </summary>
        public PGridOptionsView OptionsView { get; } = new PGridOptionsView();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public PropertyGridView ActiveViewType
        {
            get => viewType;
            set { viewType = value; Grid.PropertySort = value == PropertyGridView.Office ? PropertySort.NoSort : PropertySort.CategorizedAlphabetical; }
        }
        /// <summary>One row per property of the selected object.</summary>
        internal List<BaseRow> Rows { get; } = new List<BaseRow>();
        internal BaseRow FocusedRow { get; private set; }

        /// <summary>The object shown; its properties (through TypeDescriptor, so an ICustomTypeDescriptor's too) are the rows.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedObject { get => selected; set { selected = value; RetrieveFields(); ShowObject(); } }

        public event CellValueChangedEventHandler CellValueChanged;
        public event GetCustomRowCellEditEventHandler CustomRecordCellEdit;

        /// <summary>Makes the rows from the selected object's properties.</summary>
        public void RetrieveFields()
        {
            Rows.Clear();
            if (selected == null) return;
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(selected))
                if (pd.IsBrowsable) Rows.Add(new EditorRow(pd));
        }
        internal BaseRow GetRowByFieldName(string fieldName) => Rows.FirstOrDefault(r => r.Properties.FieldName == fieldName);

        /// <summary>Focuses the grid so the focused row's value can be edited.</summary>
        public void ShowEditor() { Grid.Focus(); }
        public void ShowFindPanel() { findPanel.Visible = true; findBox.Focus(); }

        void ShowObject()
        {
            var text = findBox.Text.Trim();
            Grid.SelectedObject = selected == null ? null : text.Length == 0 ? selected : new FilteredObject(selected, text);
            OnFocusedItemChanged(Grid.SelectedGridItem);
        }

        void OnPropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            var name = e.ChangedItem?.PropertyDescriptor?.Name;
            var row = GetRowByFieldName(name);
            // Rows exist only for top-level properties, so a change to a nested property of an
            // expanded row raises no CellValueChanged here. DevExpress has rows for nested
            // properties too.
            if (row == null) return;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, 0, e.ChangedItem.Value));
            Description?.Invalidate();
        }

        void OnFocusedItemChanged(GridItem item)
        {
            FocusedRow = GetRowByFieldName(item?.PropertyDescriptor?.Name);
            // The args are dropped after the handlers run, so a RepositoryItem a handler assigns
            // has no effect. DevExpress uses it as the cell's editor. Only the newly focused row
            // is asked, once per focus change.
            if (FocusedRow != null) CustomRecordCellEdit?.Invoke(this, new GetCustomRowCellEditEventArgs(FocusedRow, 0, null));
            Description?.Invalidate();
        }

        internal PropertyDescriptionControl Description;

        /// <summary>Shows the properties whose caption, name or description contains a text; edits go to the real object.</summary>
        sealed class FilteredObject : ICustomTypeDescriptor
        {
            readonly object inner; readonly string text;
            public FilteredObject(object inner, string text) { this.inner = inner; this.text = text; }
            bool Match(PropertyDescriptor pd) => new[] { pd.DisplayName, pd.Name, pd.Description, Convert.ToString(pd.GetValue(inner)) }
                .Any(s => s != null && s.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
            public PropertyDescriptorCollection GetProperties(Attribute[] attributes) =>
                new PropertyDescriptorCollection(TypeDescriptor.GetProperties(inner, attributes).Cast<PropertyDescriptor>().Where(Match).ToArray());
            public PropertyDescriptorCollection GetProperties() => GetProperties(null);
            public object GetPropertyOwner(PropertyDescriptor pd) => inner is ICustomTypeDescriptor c ? c.GetPropertyOwner(pd) : inner;
            public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(inner);
            public string GetClassName() => TypeDescriptor.GetClassName(inner);
            public string GetComponentName() => TypeDescriptor.GetComponentName(inner);
            public TypeConverter GetConverter() => TypeDescriptor.GetConverter(inner);
            public EventDescriptor GetDefaultEvent() => null;
            public PropertyDescriptor GetDefaultProperty() => null;
            public object GetEditor(Type editorBaseType) => null;
            public EventDescriptorCollection GetEvents() => EventDescriptorCollection.Empty;
            public EventDescriptorCollection GetEvents(Attribute[] attributes) => EventDescriptorCollection.Empty;
        }
    }

    /// <summary>Shows the caption and description of the focused row of its PropertyGrid.</summary>
    public class PropertyDescriptionControl : Control
    {
        PropertyGridControl grid; BorderStyles border;
        public PropertyDescriptionControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true); Size = new Size(200, 60); }
        public PropertyGridControl PropertyGrid
        {
            get => grid;
            set
            {
                if (grid != null) grid.Description = null;
                grid = value;
                if (grid != null) { grid.Description = this; grid.Grid.HelpVisible = false; }
                Invalidate();
            }
        }
        public BorderStyles BorderStyle { get => border; set { border = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            var r = ClientRectangle;
            e.Graphics.Clear(BackColor);
            if (border == BorderStyles.Style3D) ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Sunken);
            else if (border != BorderStyles.NoBorder) ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            var row = grid?.FocusedRow;
            if (row == null) return;
            r.Inflate(-6, -4);
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                var h = (int)bold.GetHeight(e.Graphics) + 2;
                TextRenderer.DrawText(e.Graphics, row.Properties.Caption, bold, new Rectangle(r.X, r.Y, r.Width, h), ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                TextRenderer.DrawText(e.Graphics, row.Properties.Description ?? "", Font, new Rectangle(r.X, r.Y + h + 2, r.Width, r.Height - h - 2), ForeColor, TextFormatFlags.Left | TextFormatFlags.WordBreak);
            }
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        readonly PropertyDescriptor pd;
        internal RowProperties(PropertyDescriptor pd) { this.pd = pd; FieldName = pd.Name; Caption = pd.DisplayName; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Description => pd.Description;
    }

    public class BaseRow
    {
        internal BaseRow(PropertyDescriptor pd) { Properties = new RowProperties(pd); }
        public RowProperties Properties { get; }
    }

    public class EditorRow : BaseRow { internal EditorRow(PropertyDescriptor pd) : base(pd) { } }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(BaseRow row) { Row = row; }
        public BaseRow Row { get; }
    }

    public class CellValueChangedEventArgs : RowEventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, int recordIndex, object value) : base(row) { RecordIndex = recordIndex; Value = value; }
        public int RecordIndex { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Asks for the editor of a row's cell: a handler may set RepositoryItem.</summary>
    public class GetCustomRowCellEditEventArgs : RowEventArgs
    {
        public GetCustomRowCellEditEventArgs(BaseRow row, int recordIndex, RepositoryItem item) : base(row) { RecordIndex = recordIndex; RepositoryItem = item; }
        public int RecordIndex { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e);
}
