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
    /// <summary>
    /// The library's BorderStyles has further values such as Simple, Flat, HotFlat and UltraFlat;
    /// only these three exist in this stub.
    /// </summary>
    public enum BorderStyles { Default, NoBorder, Style3D }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    /// <summary>
    /// Only three of the library's predefined button kinds exist here; DevExpress also has kinds
    /// such as Close, OK, Delete, Search, Clear and DropDown, none of which this stub can express.
    /// </summary>
    public enum ButtonPredefines { Plus, Ellipsis, Combo }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    /// <summary>
    /// DevExpress's PictureStoreMode also has an Image value, which this stub lacks.
    /// </summary>
    public enum PictureStoreMode { Default, ByteArray }
    public enum CameraMenuItemVisibility { Auto }

    /// <summary>A button at the right of a button editor; its kind chooses the glyph drawn on it.</summary>
    public class EditorButton
    {
        bool visible = true; string caption = ""; ButtonPredefines kind;
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { this.kind = kind; }
        internal RepositoryItemButtonEdit Owner;
        public ButtonPredefines Kind { get => kind; set { kind = value; Owner?.OnChanged(); } }
        public string Caption { get => caption; set { caption = value ?? ""; Owner?.OnChanged(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.OnChanged(); } }
        public bool Enabled { get; set; } = true;
        public bool IsDefaultButton { get; set; }
        /// <summary>The text drawn on the button for its kind.</summary>
        public string GlyphText => Kind switch
        {
            ButtonPredefines.Ellipsis => "…",
            ButtonPredefines.Plus => "+",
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
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) => base.AddRange(columns);
    }

    public class ComboBoxItemCollection : CollectionBase
    {
        readonly RepositoryItem owner;
        public ComboBoxItemCollection(RepositoryItem owner) { this.owner = owner; }
        public object this[int index] { get => List[index]; set => List[index] = value; }
        public int Add(object item) => List.Add(item);
        public void AddRange(ICollection items) { foreach (var i in items) List.Add(i); }
        public int IndexOf(object item) => List.IndexOf(item);
        protected override void OnInsertComplete(int index, object value) => owner?.OnChanged();
        protected override void OnClearComplete() => owner?.OnChanged();
    }
}
