// Stand-in for DevExpress.XtraEditors popup editors: PopupBaseEdit, DateEdit, ComboBoxEdit, ColorEdit, ColorPickEdit.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A borderless window under an editor that holds its drop-down; losing activation closes it without accepting.</summary>
    public class PopupHost : Form, IMessageFilter
    {
        readonly PopupBaseEdit owner;
        public PopupHost(PopupBaseEdit owner, Control content)
        {
            this.owner = owner;
            FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual;
            KeyPreview = true; Padding = new Padding(1); BackColor = SystemColors.ControlDark;
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
        }
        protected override void OnDeactivate(EventArgs e) { base.OnDeactivate(e); if (Visible) owner.ClosePopupCore(false); }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) Application.AddMessageFilter(this); else Application.RemoveMessageFilter(this);
        }
        /// <summary>A mouse press outside the popup (and outside its editor's buttons) closes it without accepting.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != 0x201 && m.Msg != 0x204 && m.Msg != 0x207 || !Visible) return false;
            var c = Control.FromChildHandle(m.HWnd);
            if (c == null || c == this || Contains(c) || c is EditorButtonControl && owner.Contains(c)) return false;
            owner.ClosePopupCore(false);
            return false;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape) { e.Handled = true; owner.ClosePopupCore(false); }
        }
    }

    /// <summary>An editor whose drop-down button opens a popup; closing it with a choice sets EditValue.</summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        PopupHost host;
        Control popupControl;
        DateTime closedAt;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Closed;
        public event CancelEventHandler QueryPopUp;
        public override bool IsPopupOpen => host != null && host.Visible;
        /// <summary>The popup window (made the first time it is needed).</summary>
        protected PopupHost PopupWindow { get { EnsurePopup(); return host; } }

        protected abstract Control CreatePopupControl();
        protected virtual PopupHost CreatePopupHost(Control content) => new PopupHost(this, content);
        protected void RaiseCloseUp(CloseUpEventArgs e) { CloseUp?.Invoke(this, e); Properties.RaiseCloseUp(this, e); }
        protected virtual void OnPopupShown() { }
        protected virtual object GetPopupValue() => EditValue;
        protected virtual Size PopupSize(Control content) =>
            new Size(Math.Max(Width, content.PreferredSize.Width + 2), content.PreferredSize.Height + 2);

        protected override bool OpensPopup(EditorButton b) => b.Kind == ButtonPredefines.Combo;
        protected override void PressButton(EditorButton eb)
        {
            if (OpensPopup(eb)) { if (IsPopupOpen) ClosePopupCore(false); else if ((DateTime.Now - closedAt).TotalMilliseconds > 250) ShowPopup(); return; }
            base.PressButton(eb);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))) { e.Handled = true; ShowPopup(); }
        }

        void EnsurePopup()
        {
            if (host != null && !host.IsDisposed) return;
            popupControl = CreatePopupControl();
            host = CreatePopupHost(popupControl);
        }

        public override void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Enabled) return;
            var ce = new CancelEventArgs();
            QueryPopUp?.Invoke(this, ce);
            Properties.RaiseQueryPopUp(this, ce);
            if (ce.Cancel) return;
            EnsurePopup();
            var size = PopupSize(popupControl);
            var pt = PointToScreen(new Point(0, Height));
            var scr = Screen.FromControl(this).WorkingArea;
            if (pt.Y + size.Height > scr.Bottom) pt.Y = PointToScreen(Point.Empty).Y - size.Height;
            if (pt.X + size.Width > scr.Right) pt.X = Math.Max(scr.Left, scr.Right - size.Width);
            host.Bounds = new Rectangle(pt, size);
            var form = FindForm();
            if (form != null && host.Owner != form) host.Owner = form;
            host.Show();
            host.Activate();
            OnPopupShown();
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
        }

        public override void ClosePopup() => ClosePopupCore(true);

        /// <summary>Hides the popup; CloseUp may change the value or refuse it; an accepted value becomes EditValue.</summary>
        protected internal void ClosePopupCore(bool accept)
        {
            if (!IsPopupOpen) return;
            var value = accept ? GetPopupValue() : EditValue;
            host.Hide();
            closedAt = DateTime.Now;
            var e = new CloseUpEventArgs(value, accept);
            RaiseCloseUp(e);
            if (e.AcceptValue) { IsModified = true; if (SetEditValue(e.Value, true)) PostEditValue(); }
            Closed?.Invoke(this, EventArgs.Empty);
            Properties.RaiseClosed(this);
            if (!IsDisposed && Visible) Box.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && host != null) { host.Dispose(); host = null; }
            base.Dispose(disposing);
        }
    }

    /// <summary>A date typed in its mask pattern or picked from a calendar; DateTime reads it (MinValue when empty).</summary>
    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : EditValue is string s && DateTime.TryParse(s, out var p) ? p : DateTime.MinValue;
            set => EditValue = value;
        }
        protected override string GetEditText() => EditValue is DateTime d ? d.ToString(Properties.Pattern) : base.GetEditText();
        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            if (DateTime.TryParseExact(text, Properties.Pattern, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out var d)) return d;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            return EditValue;
        }
        protected override Control CreatePopupControl()
        {
            calendar = new DateCalendar();
            calendar.DatePicked += (_, _) => ClosePopupCore(true);
            calendar.Cleared += (_, _) => { clearing = true; ClosePopupCore(true); };
            return calendar;
        }
        DateCalendar calendar;
        bool clearing;
        protected override Size PopupSize(Control content) => new Size(DateCalendar.W + 2, DateCalendar.H + 2);
        protected override void OnPopupShown() { clearing = false; calendar.Value = EditValue is DateTime d ? d.Date : DateTime.Today; calendar.Focus(); }
        protected override object GetPopupValue()
        {
            if (clearing) return null;
            return EditValue is DateTime d ? calendar.Value.Date + d.TimeOfDay : calendar.Value.Date;
        }
    }

    /// <summary>A month of days to click, with previous/next month arrows and Today and Clear buttons.</summary>
    public class DateCalendar : Control
    {
        public const int W = 7 * 30 + 8, H = 28 + 20 + 6 * 22 + 34;
        DateTime value = DateTime.Today, month;
        public event EventHandler DatePicked, Cleared;
        public DateCalendar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window; Size = new Size(W, H);
            var today = new Button { Text = Localizer.Text(StringId.DateEditToday), Bounds = new Rectangle(8, H - 30, 90, 24), FlatStyle = FlatStyle.System };
            var clear = new Button { Text = Localizer.Text(StringId.DateEditClear), Bounds = new Rectangle(W - 98, H - 30, 90, 24), FlatStyle = FlatStyle.System };
            today.Click += (_, _) => { Value = DateTime.Today; DatePicked?.Invoke(this, EventArgs.Empty); };
            clear.Click += (_, _) => Cleared?.Invoke(this, EventArgs.Empty);
            Controls.Add(today); Controls.Add(clear);
        }
        public DateTime Value { get => value; set { this.value = value.Date; month = new DateTime(value.Year, value.Month, 1); Invalidate(); } }
        DateTime FirstCell => month.AddDays(-(((int)month.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7));
        Rectangle Cell(int i) => new Rectangle(4 + i % 7 * 30, 48 + i / 7 * 22, 30, 22);
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            using (var hb = new SolidBrush(LookAndFeel.SkinStyle.Accent)) g.FillRectangle(hb, 0, 0, Width, 26);
            TextRenderer.DrawText(g, month.ToString("MMMM yyyy"), new Font(Font, FontStyle.Bold), new Rectangle(0, 0, Width, 26), Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, "◄", Font, new Rectangle(0, 0, 26, 26), Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, "►", Font, new Rectangle(Width - 26, 0, 26, 26), Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            var names = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
            var first = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            for (int i = 0; i < 7; i++) TextRenderer.DrawText(g, names[(first + i) % 7], Font, new Rectangle(4 + i * 30, 28, 30, 18), SystemColors.GrayText, TextFormatFlags.HorizontalCenter);
            var d = FirstCell;
            for (int i = 0; i < 42; i++, d = d.AddDays(1))
            {
                var r = Cell(i);
                if (d == value) using (var sb = new SolidBrush(LookAndFeel.SkinStyle.Accent)) g.FillRectangle(sb, r);
                else if (d == DateTime.Today) using (var pen = new Pen(LookAndFeel.SkinStyle.Accent)) g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                var fore = d == value ? Color.White : d.Month == month.Month ? SystemColors.WindowText : SystemColors.GrayText;
                TextRenderer.DrawText(g, d.Day.ToString(), Font, r, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Y < 26) { if (e.X < 26) Shift(-1); else if (e.X > Width - 26) Shift(1); return; }
            for (int i = 0; i < 42; i++)
                if (Cell(i).Contains(e.Location)) { Value = FirstCell.AddDays(i); DatePicked?.Invoke(this, EventArgs.Empty); return; }
        }
        void Shift(int months) { month = month.AddMonths(months); Invalidate(); }
        protected override bool IsInputKey(Keys k) => k is Keys.Left or Keys.Right or Keys.Up or Keys.Down or Keys.Enter || base.IsInputKey(k);
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var step = e.KeyCode switch { Keys.Left => -1, Keys.Right => 1, Keys.Up => -7, Keys.Down => 7, _ => 0 };
            if (step != 0) { Value = value.AddDays(step); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter) { e.Handled = true; DatePicked?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>Text with a drop-down list of Properties.Items; choosing one sets EditValue to it.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        ListBox list;
        int lastIndex = -1;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex
        {
            get => EditValue == null ? -1 : Properties.Items.IndexOf(EditValue) is int i && i >= 0 ? i : IndexOfText(Convert.ToString(EditValue));
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }
        int IndexOfText(string s) { for (int i = 0; i < Properties.Items.Count; i++) if (Convert.ToString(Properties.Items[i]) == s) return i; return -1; }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            var i = SelectedIndex;
            if (i == lastIndex) return;
            lastIndex = i;
            if (!Typing) Box.SelectAll();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override Control CreatePopupControl()
        {
            list = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.None };
            list.MouseClick += (_, _) => { if (list.SelectedIndex >= 0) ClosePopupCore(true); };
            list.KeyDown += (_, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; ClosePopupCore(true); } };
            return list;
        }
        protected override Size PopupSize(Control content) =>
            new Size(Width, Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows)) * list.ItemHeight + 4);
        protected override void OnPopupShown()
        {
            list.BeginUpdate(); list.Items.Clear();
            foreach (var i in Properties.Items) list.Items.Add(i);
            list.EndUpdate();
            list.SelectedIndex = SelectedIndex;
            list.Focus();
        }
        protected override object GetPopupValue() => list.SelectedItem ?? EditValue;
        protected override object ParseText(string text)
        {
            var i = IndexOfText(text);
            return i >= 0 ? Properties.Items[i] : text.Length == 0 ? null : text;
        }
    }

    /// <summary>A colour value (Color) chosen in the colour dialog; the box shows the colour.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;
        public Color Color { get => ToColor(EditValue); set => EditValue = value; }
        internal static Color ToColor(object v) => v switch
        {
            Color c => c,
            int i => Color.FromArgb(i),
            string s when s.Length > 0 => FromText(s),
            _ => Color.Empty
        };
        static Color FromText(string s)
        {
            try { return (Color)new ColorConverter().ConvertFromInvariantString(s); } catch (Exception) { return Color.Empty; }
        }
        protected internal override void UpdateDisplay()
        {
            base.UpdateDisplay();
            var c = Color;
            // Fills the whole text box with an opaque colour and picks white or black text by
            // brightness. DevExpress ColorEdit shows a small colour swatch beside the text and
            // keeps the box's own background.
            if (!c.IsEmpty && c.A == 255) { Box.BackColor = c; Box.ForeColor = c.GetBrightness() < 0.5f ? Color.White : Color.Black; }
        }
        protected override Control CreatePopupControl() => new Panel();
        /// <summary>
        /// Opens the Windows colour dialog and raises only CloseUp; it skips the Enabled check and
        /// the QueryPopUp, Popup and Closed events. DevExpress ColorEdit instead drops down its own
        /// colour palette popup and raises those popup events.
        /// </summary>
        public override void ShowPopup()
        {
            if (Properties.ReadOnly) return;
            using var dlg = new ColorDialog { Color = Color.IsEmpty ? Properties.AutomaticColor : Color, FullOpen = true };
            var ok = dlg.ShowDialog(FindForm()) == DialogResult.OK;
            var e = new CloseUpEventArgs(dlg.Color, ok);
            RaiseCloseUp(e);
            if (e.AcceptValue) { IsModified = true; EditValue = e.Value; PostEditValue(); }
        }
        protected override object ParseText(string text) => text.Length == 0 ? null : FromText(text) is var c && !c.IsEmpty ? c : EditValue;
    }

    /// <summary>
    /// Inherits ColorEdit unchanged, so it opens the same colour dialog. DevExpress ColorPickEdit
    /// has its own colour-picker popup.
    /// </summary>
    public class ColorPickEdit : ColorEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorPickEdit();
    }
}
