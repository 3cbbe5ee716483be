// Stand-in for DevExpress.XtraEditors BaseControl/BaseEdit: an editor with EditValue, Properties and ErrorText on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Something that gives editors a shared look (a LayoutControl).</summary>
    public interface IStyleController
    {
        AppearanceObject Appearance { get; }
    }

    public class BaseControl : Control
    {
        IStyleController style;
        Font font;
        public BaseControl() { base.Font = WindowsFormsSettings.DefaultFont; }
        /// <summary>The font set on this control, else the current WindowsFormsSettings.DefaultFont.</summary>
        public override Font Font { get => font ?? WindowsFormsSettings.DefaultFont; set { font = value; base.Font = value ?? WindowsFormsSettings.DefaultFont; } }
        public IStyleController StyleController { get => style; set => style = value; }
    }

    /// <summary>Base of every editor: holds EditValue, raises EditValueChanging/EditValueChanged (so a Binding
    /// on "EditValue" sees changes) and shows ErrorText as an error icon with the text as its tooltip.</summary>
    public abstract class BaseEdit : BaseControl
    {
        RepositoryItem props;
        object editValue;
        string errorText = "";
        PictureBox errorIcon;
        static ToolTip errorTip;
        protected bool Syncing;

        protected BaseEdit()
        {
            props = CreateRepositoryItem();
            props.OwnerEdit = this;
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(100, 20);
            SkinStyle.Changed += OnSkinChanged;
        }

        protected abstract RepositoryItem CreateRepositoryItem();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties => props;
        /// <summary>Makes this editor use the given settings (in-place editors of a grid column).</summary>
        internal void UseProperties(RepositoryItem item) { props = item; item.OwnerEdit = this; OnPropertiesChanged(); }

        /// <summary>DBNull is kept as null (Mono's Binding shows an empty source as DBNull and cannot write DBNull back to an int?).</summary>
        [Bindable(true), DefaultValue(null)]
        public virtual object EditValue { get => editValue; set => SetEditValue(value is DBNull ? null : value, true); }
        public bool IsModified { get; set; }
        public bool ReadOnly { get => props.ReadOnly; set => props.ReadOnly = value; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>Sets the value; redraws it unless the user is typing it. Returns false if a handler cancelled.</summary>
        protected internal bool SetEditValue(object value, bool updateDisplay)
        {
            if (SameValue(editValue, value)) { if (updateDisplay) UpdateDisplay(); return true; }
            var args = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, args);
            props.RaiseEditValueChanging(this, args);
            if (args.Cancel) { UpdateDisplay(); return false; }
            editValue = args.NewValue;
            if (!Syncing && !updateDisplay) IsModified = true;
            if (updateDisplay) UpdateDisplay();
            OnEditValueChanged();
            return true;
        }

        static bool SameValue(object a, object b)
        {
            if (a is byte[] x && b is byte[] y) return ReferenceEquals(x, y);
            return Equals(a, b) && (a == null || a.GetType() == b.GetType());
        }

        protected virtual void OnEditValueChanged()
        {
            if (!Syncing && errorText.Length > 0 && IsModified) ErrorText = "";
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            props.RaiseEditValueChanged(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>The text for the current value as shown when not editing ("" when empty).</summary>
        public override string Text
        {
            get => editValue == null || editValue is DBNull ? "" : props.GetDisplayText(editValue);
            set => EditValue = value;
        }

        /// <summary>Shows what the current value and settings say (each editor draws its own way).</summary>
        protected internal virtual void UpdateDisplay() { Invalidate(); }

        /// <summary>Called when Properties change: reapply read-only state, appearance and value text.</summary>
        protected internal virtual void OnPropertiesChanged() { UpdateDisplay(); }

        protected virtual void OnSkinChanged(object sender, EventArgs e) => OnPropertiesChanged();

        /// <summary>The appearance this editor paints with: its own, else its style controller's.</summary>
        protected void ApplyAppearance(Control target, bool allowTransparent = false)
        {
            var a = props.Appearance;
            var ctl = StyleController?.Appearance;
            var back = a.Options.UseBackColor ? a.BackColor : ctl != null && ctl.Options.UseBackColor ? ctl.BackColor : SkinStyle.EditorBack;
            if (props.ReadOnly && !a.Options.UseBackColor) back = SkinStyle.ReadOnlyBack;
            if (back.A < 255 && !allowTransparent) back = SkinStyle.EditorBack;
            try { target.BackColor = back; } catch (ArgumentException) { }
            target.ForeColor = a.Options.UseForeColor ? a.ForeColor : ctl != null && ctl.Options.UseForeColor ? ctl.ForeColor : SkinStyle.EditorFore;
            var font = a.Options.UseFont ? a.Font : ctl != null && ctl.Options.UseFont ? ctl.Font : null;
            if (font != null) target.Font = font;
        }

        /// <summary>An error message shown as an icon at the editor's right, with the text as its tooltip; empty hides it.</summary>
        [DefaultValue("")]
        public string ErrorText
        {
            get => errorText;
            set
            {
                errorText = value ?? "";
                if (errorText.Length == 0) { if (errorIcon != null) errorIcon.Visible = false; return; }
                if (errorIcon == null)
                {
                    errorIcon = new PictureBox { Width = 16, Dock = DockStyle.Right, SizeMode = PictureBoxSizeMode.CenterImage, BackColor = Color.White, Image = ErrorImage };
                    Controls.Add(errorIcon);
                    Controls.SetChildIndex(errorIcon, 0);
                }
                errorTip ??= new ToolTip { ShowAlways = true };
                errorTip.SetToolTip(errorIcon, errorText);
                errorIcon.Visible = true;
                errorIcon.BringToFront();
                PerformLayout();
            }
        }
        static Image errorImage;
        static Image ErrorImage
        {
            get
            {
                if (errorImage != null) return errorImage;
                var b = new Bitmap(14, 14);
                using (var g = Graphics.FromImage(b))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.FillEllipse(Brushes.Red, 0, 0, 13, 13);
                    using var f = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold);
                    g.DrawString("!", f, Brushes.White, 3.5f, 0f);
                }
                return errorImage = b;
            }
        }

        /// <summary>The control that takes the keyboard (the inner box of text editors).</summary>
        protected virtual Control FocusTarget => null;
        public new bool Focus() { var t = FocusTarget; return t != null ? t.Focus() : base.Focus(); }
        public override bool Focused => base.Focused || (FocusTarget?.Focused ?? false);
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); FocusTarget?.Focus(); }

        /// <summary>Sends the inner control's keyboard, mouse and validation events out as this editor's own.</summary>
        protected void Forward(Control inner)
        {
            inner.KeyDown += (_, e) => OnKeyDown(e);
            inner.KeyUp += (_, e) => OnKeyUp(e);
            inner.KeyPress += (_, e) => OnKeyPress(e);
            inner.Click += (_, e) => OnClick(e);
            inner.DoubleClick += (_, e) => OnDoubleClick(e);
            inner.MouseDown += (_, e) => OnMouseDown(e);
            inner.MouseUp += (_, e) => OnMouseUp(e);
            inner.Enter += (_, _) => { OnInnerEnter(); };
            inner.Leave += (_, _) => { OnInnerLeave(); DoValidate(); };
        }
        protected virtual void OnInnerEnter() { }
        protected virtual void OnInnerLeave() { }

        /// <summary>Commits what was typed, then raises Validating/Validated (a Binding pushes to its data source then).</summary>
        public virtual bool DoValidate() { var e = new CancelEventArgs(); DoValidate(e); return !e.Cancel; }
        void DoValidate(CancelEventArgs e)
        {
            CommitText();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
        }
        /// <summary>Writes EditValue to the data it is bound to now (after a choice made with the mouse: a popup, a check, a picture).</summary>
        protected void PostEditValue()
        {
            foreach (Binding b in DataBindings)
                if (b.PropertyName == "EditValue" && b.DataSourceUpdateMode != DataSourceUpdateMode.Never)
                    try { b.WriteValue(); } catch (Exception) { }
        }
        /// <summary>Turns pending typed text into EditValue.</summary>
        protected virtual void CommitText() { }

        public virtual void ShowPopup() { }
        public virtual void ClosePopup() { }
        public virtual bool IsPopupOpen => false;

        protected override void Dispose(bool disposing)
        {
            if (disposing) SkinStyle.Changed -= OnSkinChanged;
            base.Dispose(disposing);
        }
    }

}
