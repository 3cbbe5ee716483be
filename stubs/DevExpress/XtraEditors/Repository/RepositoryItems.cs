// Stand-in for DevExpress.XtraEditors.Repository: the settings objects behind every editor's Properties.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum ZoomingOperationMode { Default, MouseWheel }

    /// <summary>Settings shared by an editor and by in-place (grid) editors; tells its owner editor when they change.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly; string nullText = "";
        public RepositoryItem()
        {
            Appearance.Changed += (_, _) => OnChanged();
        }
        /// <summary>The stand-alone editor these settings belong to (null for a grid's repository item).</summary>
        [Browsable(false)] public BaseEdit OwnerEdit { get; internal set; }
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public string NullText { get => nullText; set { nullText = value ?? ""; OnChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public bool IsLoading { get; private set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        internal void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);

        public virtual void BeginInit() { IsLoading = true; }
        public virtual void EndInit() { IsLoading = false; OnChanged(); }
        /// <summary>Lets the owner editor refresh what it shows.</summary>
        protected internal void OnChanged() { if (!IsLoading) OwnerEdit?.OnPropertiesChanged(); }

        /// <summary>Text shown for a value, through DisplayFormat (NullText when empty).</summary>
        public virtual string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            return DisplayFormat.GetDisplayText(editValue);
        }

        /// <summary>A new stand-alone editor of the matching kind that uses these settings (for in-place editing).</summary>
        public BaseEdit CreateEditor() { var e = CreateEditorInstance(); e.UseProperties(this); return e; }
        protected internal virtual BaseEdit CreateEditorInstance() => new TextEdit();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        bool pwd;
        public RepositoryItemTextEdit() { Mask = new MaskProperties(this); MaskSettings = new MaskSettings(Mask); }
        public MaskProperties Mask { get; }
        public MaskSettings MaskSettings { get; }
        public bool UseSystemPasswordChar { get => pwd; set { pwd = value; OnChanged(); } }
        public bool ValidateOnEnterKey { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        protected internal override BaseEdit CreateEditorInstance() => new TextEdit();

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            if (Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) && Mask.MaskType != MaskType.None)
                return new FormatInfo { FormatType = Mask.MaskType == MaskType.DateTime ? FormatType.DateTime : FormatType.Numeric, FormatString = Mask.EditMask }.GetDisplayText(editValue);
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        protected internal override BaseEdit CreateEditorInstance() => new MemoEdit();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection(this);
            if (DefaultButtonKind is ButtonPredefines k) Buttons.Add(new EditorButton(k) { IsDefaultButton = true });
        }
        /// <summary>The button a new editor of this kind gets (none for null).</summary>
        protected virtual ButtonPredefines? DefaultButtonKind => ButtonPredefines.Ellipsis;
        /// <summary>The designer lists the buttons itself between BeginInit and EndInit: the default one is dropped, and put back if none were listed.</summary>
        public override void BeginInit()
        {
            for (int i = Buttons.Count - 1; i >= 0; i--) if (Buttons[i].IsDefaultButton) Buttons.RemoveAt(i);
            base.BeginInit();
        }
        public override void EndInit()
        {
            if (Buttons.Count == 0 && DefaultButtonKind is ButtonPredefines k) Buttons.Add(new EditorButton(k) { IsDefaultButton = true });
            base.EndInit();
        }
        public EditorButtonCollection Buttons { get; }
        public TextEditStyles TextEditStyle { get => style; set { style = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); ButtonClick?.Invoke(sender, e); }
        protected internal override BaseEdit CreateEditorInstance() => new ButtonEdit();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines? DefaultButtonKind => ButtonPredefines.Combo;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Closed;
        public event CancelEventHandler QueryPopUp;
        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) => QueryPopUp?.Invoke(sender, e);
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) => CloseUp?.Invoke(sender, e);
        internal void RaiseClosed(object sender) => Closed?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { protected override ButtonPredefines? DefaultButtonKind => null; }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        /// <summary>Date pattern used when typing (and showing) a date.</summary>
        public string EditMask { get => Mask.EditMask; set { Mask.EditMask = value; OnChanged(); } }
        public string Pattern => !string.IsNullOrEmpty(EditMask) ? EditMask
            : DisplayFormat.FormatType == FormatType.DateTime && !string.IsNullOrEmpty(DisplayFormat.FormatString) ? DisplayFormat.FormatString : "d";
        public override string GetDisplayText(object editValue)
        {
            if (editValue is DateTime d) return d.ToString(DisplayFormat.FormatType == FormatType.DateTime && !string.IsNullOrEmpty(DisplayFormat.FormatString) ? DisplayFormat.FormatString : Pattern);
            return base.GetDisplayText(editValue);
        }
        protected internal override BaseEdit CreateEditorInstance() => new DateEdit();
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        protected internal override BaseEdit CreateEditorInstance() => new CalcEdit();
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines? DefaultButtonKind => null;
        public bool AllowEditDays { get; set; } = true;
        public bool AllowEditSeconds { get; set; } = true;
        public bool AllowEditMilliseconds { get; set; } = true;
        public override string GetDisplayText(object editValue)
        {
            if (editValue is TimeSpan ts) return TimeSpanEdit.Format(this, ts);
            return base.GetDisplayText(editValue);
        }
        protected internal override BaseEdit CreateEditorInstance() => new TimeSpanEdit();
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(this); }
        public ComboBoxItemCollection Items { get; }
        public int DropDownRows { get; set; } = 7;
        protected internal override BaseEdit CreateEditorInstance() => new ComboBoxEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        /// <summary>
        /// Always gives the fixed English words "Checked" or "Unchecked"; any value other than
        /// ValueChecked counts as unchecked. DevExpress takes these texts from its localizer and
        /// has a third, grayed state with its own text.
        /// </summary>
        public override string GetDisplayText(object editValue) => Equals(editValue, ValueChecked) ? "Checked" : "Unchecked";
        protected internal override BaseEdit CreateEditorInstance() => new CheckEdit();
    }

    /// <summary>Settings of editors whose value is one row of a data source (ValueMember) shown by DisplayMember.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource; string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnChanged(); } }
        public bool ShowFooter { get; set; }

        /// <summary>The rows of DataSource as a list (BindingSource, DataTable, any IEnumerable).</summary>
        public IList Rows => ListRows.Get(dataSource);
        public object GetRowValue(object row, string member) => ListRows.GetValue(row, member);
        /// <summary>The row whose ValueMember equals the value, or null.</summary>
        public object GetRowByKeyValue(object keyValue)
        {
            if (keyValue == null || keyValue is DBNull) return null;
            foreach (var row in Rows)
                if (ListRows.SameValue(GetRowValue(row, ValueMember), keyValue)) return row;
            return null;
        }
        public object GetKeyValue(object row) => string.IsNullOrEmpty(ValueMember) ? row : GetRowValue(row, ValueMember);
        public string GetRowText(object row)
        {
            var v = string.IsNullOrEmpty(DisplayMember) ? row : GetRowValue(row, DisplayMember);
            return v == null ? "" : DisplayFormat.GetDisplayText(v);
        }
        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            var row = GetRowByKeyValue(editValue);
            return row == null ? "" : GetRowText(row);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        protected internal override BaseEdit CreateEditorInstance() => new LookUpEdit();
    }

    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        DevExpress.XtraGrid.Views.Grid.GridView view;
        /// <summary>The grid view describing the drop-down's columns (its visible columns are shown); one is made when none is set.</summary>
        public DevExpress.XtraGrid.Views.Grid.GridView PopupView { get => view ??= new DevExpress.XtraGrid.Views.Grid.GridView(); set => view = value; }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        protected internal override BaseEdit CreateEditorInstance() => new SearchLookUpEdit();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        object dataSource; string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnChanged(); } }
        public char SeparatorChar { get; set; } = ',';
        public IList Rows => ListRows.Get(dataSource);
        /// <summary>(value, text) of every item: the DataSource rows when set.</summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<object, string>> GetItems()
        {
            var list = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<object, string>>();
            // Items here come only from DataSource, so with no DataSource the list is empty.
            // DevExpress's RepositoryItemCheckedComboBoxEdit also has an Items collection for
            // items added directly.
            if (dataSource != null)
                foreach (var r in Rows)
                {
                    var v = string.IsNullOrEmpty(ValueMember) ? r : ListRows.GetValue(r, ValueMember);
                    var t = string.IsNullOrEmpty(DisplayMember) ? r : ListRows.GetValue(r, DisplayMember);
                    list.Add(new System.Collections.Generic.KeyValuePair<object, string>(v, Convert.ToString(t)));
                }
            return list;
        }
        /// <summary>The values in an edit value such as "10, 12", as text.</summary>
        public System.Collections.Generic.HashSet<string> SplitValue(object editValue)
        {
            var set = new System.Collections.Generic.HashSet<string>();
            foreach (var part in (Convert.ToString(editValue) ?? "").Split(SeparatorChar)) if (part.Trim().Length > 0) set.Add(part.Trim());
            return set;
        }
        public override string GetDisplayText(object editValue)
        {
            var chosen = SplitValue(editValue);
            if (chosen.Count == 0) return NullText;
            var texts = new System.Collections.Generic.List<string>();
            foreach (var i in GetItems()) if (chosen.Contains(Convert.ToString(i.Key))) texts.Add(i.Value);
            return texts.Count == 0 ? Convert.ToString(editValue) : string.Join(SeparatorChar + " ", texts);
        }
        protected internal override BaseEdit CreateEditorInstance() => new CheckedComboBoxEdit();
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public Color AutomaticColor { get; set; } = Color.Black;
        public override string GetDisplayText(object editValue)
        {
            var c = ColorEdit.ToColor(editValue);
            return c.IsEmpty ? NullText : c.IsNamedColor ? c.Name : $"{c.R}, {c.G}, {c.B}";
        }
        protected internal override BaseEdit CreateEditorInstance() => new ColorEdit();
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        protected internal override BaseEdit CreateEditorInstance() => new ColorPickEdit();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnChanged(); } }
        public PictureStoreMode PictureStoreMode { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public DefaultBoolean ShowEditMenuItem { get; set; }
        public bool ShowMenu { get; set; } = true;
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public DefaultBoolean AllowZoomOnMouseWheel { get; set; }
        public ZoomingOperationMode ZoomingOperationMode { get; set; }
        public bool AllowScrollViaMouseDrag { get; set; }
        public bool ShowScrollBars { get; set; }
        public double ZoomPercent { get; set; } = 100d;
        public System.Drawing.Drawing2D.InterpolationMode PictureInterpolationMode { get; set; }
        public override string GetDisplayText(object editValue) => "";
        protected internal override BaseEdit CreateEditorInstance() => new PictureEdit();
    }
}
