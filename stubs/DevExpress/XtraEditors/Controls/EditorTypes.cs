// Stand-in for DevExpress.XtraEditors.Controls: editor buttons, item collections, event args and enums.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Ellipsis, Combo, DropDown, SpinUp, SpinDown, SpinRight, SpinLeft, Search, Clear, Separator }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum PopupFilterMode { Default, StartsWith, Contains }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum PictureStoreMode { Default, Image, ByteArray }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum ColorEditStoreMode { Default, Integer }

    /// <summary>A button at the right of a button editor; its kind chooses the glyph drawn on it.</summary>
    public class EditorButton
    {
        bool visible = true; string caption = ""; ButtonPredefines kind;
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { this.kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) { this.kind = kind; this.caption = caption ?? ""; }
        internal RepositoryItemButtonEdit Owner;
        public ButtonPredefines Kind { get => kind; set { kind = value; Owner?.OnChanged(); } }
        public string Caption { get => caption; set { caption = value ?? ""; Owner?.OnChanged(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.OnChanged(); } }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public int Index => Owner == null ? -1 : Owner.Buttons.IndexOf(this);
        public bool IsDefaultButton { get; set; }
        /// <summary>The text drawn on the button for its kind.</summary>
        public string GlyphText => Kind switch
        {
            ButtonPredefines.Glyph => caption,
            ButtonPredefines.Ellipsis => "…", ButtonPredefines.Close => "×", ButtonPredefines.Delete => "×", ButtonPredefines.Clear => "×",
            ButtonPredefines.Plus => "+", ButtonPredefines.Minus => "−", ButtonPredefines.OK => "✓", ButtonPredefines.Search => "⌕",
            ButtonPredefines.Up or ButtonPredefines.SpinUp => "▲", ButtonPredefines.Left or ButtonPredefines.SpinLeft => "◄",
            ButtonPredefines.Right or ButtonPredefines.SpinRight => "►", ButtonPredefines.Redo => "↷", ButtonPredefines.Undo => "↶",
            ButtonPredefines.Separator => "",
            _ => "▼"
        };
    }

    public class EditorButtonCollection : CollectionBase
    {
        readonly RepositoryItemButtonEdit owner;
        public EditorButtonCollection(RepositoryItemButtonEdit owner) { this.owner = owner; }
        public EditorButton this[int index] => (EditorButton)List[index];
        public int Add(EditorButton b) => List.Add(b);
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) List.Add(b); }
        public int IndexOf(EditorButton b) => List.IndexOf(b);
        public void Remove(EditorButton b) => List.Remove(b);
        public bool Contains(EditorButton b) => List.Contains(b);
        protected override void OnInsertComplete(int index, object value) { ((EditorButton)value).Owner = owner; owner?.OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) => owner?.OnChanged();
        protected override void OnClearComplete() => owner?.OnChanged();
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue) { Value = value; AcceptValue = acceptValue; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    /// <summary>One column of a LookUpEdit's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public HorzAlignment Alignment { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => Find(c => c.FieldName == fieldName);
        public void AddRange(LookUpColumnInfo[] columns) => base.AddRange(columns);
    }

    public class ComboBoxItemCollection : CollectionBase
    {
        readonly RepositoryItem owner;
        public ComboBoxItemCollection(RepositoryItem owner) { this.owner = owner; }
        public object this[int index] { get => List[index]; set => List[index] = value; }
        public int Add(object item) => List.Add(item);
        public void AddRange(ICollection items) { foreach (var i in items) List.Add(i); }
        public void AddRange(object[] items) { foreach (var i in items) List.Add(i); }
        public int IndexOf(object item) => List.IndexOf(item);
        public void Insert(int index, object item) => List.Insert(index, item);
        public void Remove(object item) => List.Remove(item);
        public bool Contains(object item) => List.Contains(item);
        public void BeginUpdate() { }
        public void EndUpdate() => owner?.OnChanged();
        protected override void OnInsertComplete(int index, object value) => owner?.OnChanged();
        protected override void OnClearComplete() => owner?.OnChanged();
    }

    /// <summary>An item of a checked list (CheckedComboBoxEdit).</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, System.Windows.Forms.CheckState state) : this(value, description) { CheckState = state; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; }
        public object Value { get; set; }
        public string Description { get; set; }
        public System.Windows.Forms.CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public class CheckedListBoxItemCollection : List<CheckedListBoxItem>
    {
        public void Add(object value) => base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        public void Add(object value, string description) => base.Add(new CheckedListBoxItem(value, description));
        public void Add(object value, bool isChecked) => base.Add(new CheckedListBoxItem(value, isChecked));
        public void AddRange(CheckedListBoxItem[] items) => base.AddRange(items);
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
}
