// Stand-in for DevExpress.XtraEditors text editors: TextEdit, MemoEdit, ButtonEdit, CalcEdit, TimeSpanEdit.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A one-line text box: shows the value through its display format (or NullText) and turns typed text into EditValue.</summary>
    public class TextEdit : BaseEdit
    {
        protected readonly TextBox Box;
        public TextEdit()
        {
            Box = CreateBox();
            Box.Dock = DockStyle.Fill;
            Box.BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(Box);
            Box.TextChanged += (_, _) => { if (!Syncing) OnUserTyped(); };
            Box.KeyPress += FilterKey;
            Forward(Box);
            OnPropertiesChanged();
        }
        protected virtual TextBox CreateBox() => new TextBox();
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected override Control FocusTarget => Box;
        bool editing;

        public override string Text
        {
            get => EditValue == null || EditValue is DBNull ? (editing ? Box.Text : "") : editing ? Box.Text : base.Text;
            set => EditValue = value;
        }
        public string SelectedText { get => Box.SelectedText; set => Box.SelectedText = value; }

        protected override void OnInnerEnter() { editing = !Properties.ReadOnly; UpdateDisplay(); if (editing) BeginInvoke((Action)Box.SelectAll); }
        protected override void OnInnerLeave() { CommitText(); editing = false; UpdateDisplay(); }

        protected internal override void UpdateDisplay()
        {
            Syncing = true;
            try
            {
                var empty = EditValue == null || EditValue is DBNull;
                string text = editing ? GetEditText() : empty ? Properties.NullText : Properties.GetDisplayText(EditValue);
                if (Box.Text != text) Box.Text = text;
                ApplyAppearance(Box);
                if (!editing && empty && Properties.NullText.Length > 0) Box.ForeColor = SystemColors.GrayText;
            }
            finally { Syncing = false; }
        }

        /// <summary>The text to edit: EditFormat when set, otherwise the plain value.</summary>
        protected virtual string GetEditText()
        {
            var v = EditValue;
            if (v == null || v is DBNull) return "";
            if (!Properties.EditFormat.IsEmpty) return Properties.EditFormat.GetDisplayText(v);
            if (v is DateTime d && Properties.Mask.MaskType == MaskType.DateTime && Properties.Mask.EditMask.Length > 0) return d.ToString(Properties.Mask.EditMask);
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        protected internal override void OnPropertiesChanged()
        {
            if (Box == null) return;
            var p = Properties;
            Box.ReadOnly = p.ReadOnly;
            Box.UseSystemPasswordChar = p.UseSystemPasswordChar;
            Box.TextAlign = TextOptions.ToHorizontal(p.Appearance.HAlignment, IsNumeric ? HorizontalAlignment.Right : HorizontalAlignment.Left);
            base.OnPropertiesChanged();
        }

        protected virtual bool IsNumeric => Properties.Mask.MaskType == MaskType.Numeric;

        /// <summary>
        /// Numeric masks here only drop key presses other than digits, control keys, the culture's
        /// decimal, group and negative signs, and '.', and the EditMask pattern is never applied,
        /// unlike DevExpress, where the mask engine enforces the pattern as the user types.
        /// </summary>
        void FilterKey(object sender, KeyPressEventArgs e)
        {
            if (!IsNumeric || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            var nf = CultureInfo.CurrentCulture.NumberFormat;
            var s = e.KeyChar.ToString();
            if (s == nf.NumberDecimalSeparator || s == nf.NegativeSign || s == nf.NumberGroupSeparator || s == "." ) return;
            e.Handled = true;
        }

        /// <summary>True while typed text is being turned into EditValue.</summary>
        protected bool Typing { get; private set; }
        protected virtual void OnUserTyped()
        {
            if (Box.ReadOnly) return;
            editing = true; Typing = true;
            try { SetEditValue(ParseText(Box.Text), false); } finally { Typing = false; }
        }
        protected override void CommitText() { if (editing && !Box.ReadOnly) OnUserTyped(); }

        /// <summary>Typed text as a value: empty gives null ("" for text values); numeric masks give decimal; the current value's type is kept when the text converts to it.</summary>
        protected virtual object ParseText(string text)
        {
            var cur = EditValue;
            if (string.IsNullOrEmpty(text)) return cur is string ? "" : null;
            var t = cur == null || cur is DBNull ? null : cur.GetType();
            if (IsNumeric && (t == null || t == typeof(string))) t = typeof(decimal);
            if (Properties.Mask.MaskType == MaskType.DateTime && t == null) t = typeof(DateTime);
            if (t == null || t == typeof(string)) return text;
            return ConvertText(text, t) ?? text;
        }

        internal static object ConvertText(string text, Type t)
        {
            try
            {
                if (t == typeof(DateTime)) return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) ? d : null;
                if (t == typeof(TimeSpan)) return TimeSpan.TryParse(text, out var ts) ? ts : null;
                if (t.IsPrimitive || t == typeof(decimal))
                {
                    var nf = CultureInfo.CurrentCulture.NumberFormat;
                    var s = text.Replace(nf.CurrencySymbol.Length > 0 ? nf.CurrencySymbol : "\0", "").Replace(nf.NumberGroupSeparator, "").Trim();
                    if (!decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out var dec)) return null;
                    return Convert.ChangeType(dec, t, CultureInfo.InvariantCulture);
                }
                return TypeDescriptor.GetConverter(t).ConvertFromString(null, CultureInfo.CurrentCulture, text);
            }
            catch (Exception) { return null; }
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (Box != null) Box.Font = Font; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Size = new Size(100, 96); }
        protected override TextBox CreateBox() => new TextBox { AutoSize = false, Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    /// <summary>A text editor with buttons at its right (Properties.Buttons); a click raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly Panel buttons = new Panel { Dock = DockStyle.Right, Width = 0 };
        string shownButtons;
        public ButtonEdit()
        {
            Controls.Add(buttons);
            Controls.SetChildIndex(buttons, 0);
            Box.BringToFront();
            OnPropertiesChanged();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected internal override void OnPropertiesChanged()
        {
            if (buttons == null) return;
            base.OnPropertiesChanged();
            var style = Properties.TextEditStyle;
            var showText = style != TextEditStyles.HideTextEditor;
            Box.Visible = showText;
            if (style == TextEditStyles.DisableTextEditor) Box.ReadOnly = true;
            var list = new System.Collections.Generic.List<EditorButton>();
            foreach (EditorButton eb in Properties.Buttons) if (eb.Visible) list.Add(eb);
            var sig = string.Join("|", list.ConvertAll(b => b.Kind + b.Caption + b.Enabled)) + showText + Properties.ReadOnly + LookAndFeel.SkinStyle.ButtonBack;
            if (sig == shownButtons) return;
            shownButtons = sig;
            foreach (Control c in new System.Collections.ArrayList(buttons.Controls)) c.Dispose();
            int x = 0;
            foreach (var eb in list)
            {
                // Each visible button gets a fixed 18-pixel slot in this stub whatever its width
                // setting, unlike DevExpress, where EditorButton.Width sizes the button.
                var b = new EditorButtonControl(eb) { Enabled = eb.Enabled && !(Properties.ReadOnly && OpensPopup(eb)), Bounds = new Rectangle(x, 0, 18, buttons.Height), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left };
                b.MouseDown += (_, _) => Focus();
                b.Click += (_, _) => PressButton(eb);
                buttons.Controls.Add(b);
                x += 18;
            }
            buttons.Dock = showText ? DockStyle.Right : DockStyle.Fill;
            buttons.Width = x;
            if (!showText && list.Count == 1) buttons.Controls[0].Dock = DockStyle.Fill;
        }

        protected virtual bool OpensPopup(EditorButton b) => false;

        /// <summary>
        /// Both events fire together on a click in this stub, while in DevExpress ButtonPressed is
        /// raised when the mouse button goes down and ButtonClick only on a completed click.
        /// </summary>
        protected virtual void PressButton(EditorButton eb)
        {
            var e = new ButtonPressedEventArgs(eb);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }

    /// <summary>One editor button, painted with its glyph (arrow, ellipsis, plus).</summary>
    public class EditorButtonControl : Control
    {
        public EditorButtonControl(EditorButton button) { Button = button; SetStyle(ControlStyles.Selectable, false); SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true); Cursor = Cursors.Default; }
        public EditorButton Button { get; }
        bool hot;
        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics; var r = ClientRectangle;
            var back = LookAndFeel.SkinStyle.ButtonBack;
            if (hot && Enabled) back = ControlPaint.Light(back);
            using (var br = new SolidBrush(back)) g.FillRectangle(br, r);
            using (var pen = new Pen(LookAndFeel.SkinStyle.Border)) g.DrawRectangle(pen, 0, 0, r.Width - 1, r.Height - 1);
            var fore = Enabled ? LookAndFeel.SkinStyle.ButtonFore : SystemColors.GrayText;
            int cx = r.Width / 2, cy = r.Height / 2;
            using var b = new SolidBrush(fore);
            // Only the Combo and Ellipsis kinds get a drawn glyph here, and other kinds fall back
            // to their GlyphText, unlike DevExpress, which paints skinned glyphs for the
            // predefined kinds.
            switch (Button.Kind)
            {
                case ButtonPredefines.Combo:
                    g.FillPolygon(b, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) }); break;
                case ButtonPredefines.Ellipsis:
                    for (int i = -1; i <= 1; i++) g.FillRectangle(b, cx + i * 4 - 1, cy + 2, 2, 2); break;
                default:
                    TextRenderer.DrawText(g, Button.GlyphText, Font, r, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter); break;
            }
        }
    }

    /// <summary>A number editor; its button opens a box where an expression such as 12*3+4 is worked out.</summary>
    public class CalcEdit : PopupBaseEdit
    {
        TextBox expr;
        public CalcEdit() { Properties.Mask.MaskType = MaskType.Numeric; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCalcEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;
        /// <summary>
        /// The popup is a plain text box whose expression is worked out when it closes, unlike the
        /// DevExpress CalcEdit, which drops down a calculator with buttons.
        /// </summary>
        protected override Control CreatePopupControl()
        {
            expr = new TextBox { Width = Math.Max(Width, 120) };
            expr.KeyDown += (_, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; ClosePopup(); } };
            return expr;
        }
        protected override void OnPopupShown() { expr.Text = Convert.ToString(EditValue, CultureInfo.InvariantCulture); expr.Focus(); expr.SelectAll(); }
        protected override object GetPopupValue()
        {
            try
            {
                var r = new System.Data.DataTable().Compute(expr.Text.Replace(',', '.'), null);
                return r == null || r is DBNull ? EditValue : Math.Round(Convert.ToDecimal(r, CultureInfo.InvariantCulture), 10);
            }
            catch (Exception) { return EditValue; }
        }
    }

    /// <summary>A time span typed as d.hh:mm:ss (parts turned off in Properties are left out).</summary>
    public class TimeSpanEdit : ButtonEdit
    {
        public TimeSpanEdit() { EditValue = TimeSpan.Zero; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeSpanEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTimeSpanEdit Properties => (RepositoryItemTimeSpanEdit)base.Properties;
        protected override string GetEditText() => EditValue is TimeSpan t ? Format(Properties, t) : base.GetEditText();
        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return TimeSpan.Zero;
            if (TimeSpan.TryParse(text, CultureInfo.InvariantCulture, out var t)) return t;
            return EditValue;
        }
        internal static string Format(RepositoryItemTimeSpanEdit p, TimeSpan t)
        {
            var mask = p.Mask.EditMask;
            if (p.Mask.UseMaskAsDisplayFormat && mask == "t") return new DateTime(Math.Abs(t.Ticks) % TimeSpan.TicksPerDay).ToString("t");
            var s = p.AllowEditDays ? $"{(int)t.TotalDays}.{t.Hours:00}:{t.Minutes:00}" : $"{(int)t.TotalHours:00}:{t.Minutes:00}";
            if (p.AllowEditSeconds) s += $":{t.Seconds:00}";
            if (p.AllowEditMilliseconds) s += $".{t.Milliseconds:000}";
            return s;
        }
    }
}
