// Stand-in for DevExpress.XtraLayout (+ .Utils) and DevExpress.XtraDataLayout: a layout control that places each item's control
// at the item's designer Location/Size inside its group, with the item's caption painted at its left.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInRuntime }

    /// <summary>Inner spacing of a layout item or group (left, right, top, bottom).</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
        public static readonly Padding Empty = new Padding(0);
        public override string ToString() => $"{Left}, {Right}, {Top}, {Bottom}";
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }

    /// <summary>Something placed by a layout control: a rectangle (Location/Size relative to its group) with an optional caption.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        Point location; Size size; string text = ""; bool textVisible = true; Size textSize; LayoutVisibility visibility;
        internal LayoutControl ownerControl;
        protected BaseLayoutItem() { AppearanceItemCaption.Changed += (_, _) => Changed(); }
        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public LayoutControlGroup Parent { get; internal set; }
        public LayoutControl Owner => Parent?.Owner ?? ownerControl;
        public Point Location { get => location; set { location = value; Changed(); } }
        public Size Size { get => size; set { size = value; Changed(); } }
        public virtual string Text { get => text; set { text = value ?? ""; Changed(); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Changed(); } }
        public Size TextSize { get => textSize; set { textSize = value; Changed(); } }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        /// <summary>
        /// OnlyInRuntime counts as visible here in every case, the designer included, while
        /// DevExpress hides such an item at design time.
        /// </summary>
        public bool Visible => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;
        public Padding? PaddingValue;
        public Padding Padding { get => PaddingValue ?? DefaultPadding; set { PaddingValue = value; Changed(); } }
        protected virtual Padding DefaultPadding => new Padding(2);
        /// <summary>
        /// Spacing is stored but never used when placing items. In DevExpress it adds room outside
        /// the item's Padding.
        /// </summary>
        public Padding Spacing { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        /// <summary>
        /// Under Custom constraints Arrange honours only MaxSize.Width, and MinSize is never read.
        /// DevExpress enforces both the minimum and the maximum in both directions.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool StartNewLine { get; set; }
        /// <summary>
        /// AllowHotTrack is stored only, and no item is highlighted under the mouse as DevExpress
        /// does when it is true.
        /// </summary>
        public bool AllowHotTrack { get; set; }
        /// <summary>Where the item was last placed, in the layout control's client coordinates.</summary>
        public Rectangle Bounds { get; internal set; }
        /// <summary>Where its caption was last painted (empty when none).</summary>
        public Rectangle TextBounds { get; internal set; }
        public void BeginInit() { }
        public void EndInit() => Changed();
        protected void Changed() => Owner?.Relayout();

        /// <summary>The caption alignment: this item's own, else the nearest group's that sets one.</summary>
        internal HorzAlignment CaptionAlignment()
        {
            for (BaseLayoutItem i = this; i != null; i = i.Parent)
                if (i.AppearanceItemCaption.Options.UseTextOptions && i.AppearanceItemCaption.TextOptions.HAlignment != HorzAlignment.Default) return i.AppearanceItemCaption.TextOptions.HAlignment;
            return Owner?.Root != null && Owner.Root.AppearanceItemCaption.Options.UseTextOptions ? Owner.Root.AppearanceItemCaption.TextOptions.HAlignment : HorzAlignment.Near;
        }
    }

    /// <summary>An item that holds one control.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public Control Control { get => control; set { control = value; Changed(); } }
        /// <summary>
        /// ControlAlignment is never read: the control always starts at the item's left-top, after
        /// the caption. DevExpress aligns a control smaller than its item by this value.
        /// </summary>
        public ContentAlignment ControlAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public override string Text { get => base.Text; set => base.Text = value; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    public class LayoutGroupItemCollection : CollectionBase
    {
        readonly LayoutControlGroup owner;
        public LayoutGroupItemCollection(LayoutControlGroup owner) { this.owner = owner; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) List.Add(i); }
        protected override void OnInsertComplete(int index, object value) { ((BaseLayoutItem)value).Parent = owner; owner.Owner?.Relayout(); }
        protected override void OnRemoveComplete(int index, object value) { ((BaseLayoutItem)value).Parent = null; owner.Owner?.Relayout(); }
    }

    /// <summary>A group of items; with borders it shows a frame and its caption above its items.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        bool borders = true;
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get => borders; set { borders = value; Changed(); } }
        /// <summary>
        /// EnableIndentsWithoutBorders and AllowDrawBackground are stored only, so no group
        /// background is painted. A borderless group's padding ignores them, unlike DevExpress,
        /// which adds indents and paints the background.
        /// </summary>
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool AllowDrawBackground { get; set; } = true;
        internal bool IsRoot => Owner != null && Owner.Root == this;
        protected override Padding DefaultPadding => GroupBordersVisible ? new Padding(5) : IsRoot ? new Padding(10) : Padding.Empty;
        /// <summary>
        /// The group caption band is a fixed height whatever the font, while DevExpress sizes it to
        /// the caption font.
        /// </summary>
        internal const int CaptionHeight = 22;
    }

    public class ReadOnlyItemCollection : ReadOnlyCollectionBase
    {
        public ReadOnlyItemCollection(IEnumerable<BaseLayoutItem> items) { foreach (var i in items) InnerList.Add(i); }
    }

    /// <summary>Places its items' controls; also the style controller of its editors.</summary>
    public class LayoutControl : ContainerControl, ISupportInitialize, IStyleController
    {
        LayoutControlGroup root;
        int lockCount; bool arranging;
        public const int TextToControlDistance = 10;
        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, false); // a click on blank space leaves the focus where it was
            Font = WindowsFormsSettings.DefaultFont;
            BackColor = SkinStyle.FormBack;
            SkinStyle.Changed += OnSkin;
        }
        void OnSkin(object s, EventArgs e) { BackColor = SkinStyle.FormBack; Invalidate(); }
        public LayoutControlGroup Root
        {
            get => root;
            set { root = value; if (root != null) root.ownerControl = this; Relayout(); }
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        AppearanceObject IStyleController.Appearance => Appearance;
        /// <summary>Every item, groups included, depth first.</summary>
        public ReadOnlyItemCollection Items { get { var l = new List<BaseLayoutItem>(); if (root != null) Collect(root, l); return new ReadOnlyItemCollection(l); } }
        static void Collect(LayoutControlGroup g, List<BaseLayoutItem> l) { foreach (BaseLayoutItem i in g.Items) { l.Add(i); if (i is LayoutControlGroup sub) Collect(sub, l); } }

        public void BeginInit() => lockCount++;
        public void EndInit() { if (lockCount > 0) lockCount--; Relayout(); }

        internal void Relayout() { if (lockCount == 0 && !arranging) { PerformLayout(); Invalidate(); } }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); Arrange(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Relayout(); }
        /// <summary>Items are placed in designer units: when the form scales them to its font, they scale with it.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (root == null || factor == new SizeF(1, 1)) return;
            lockCount++;
            foreach (var i in Items.Cast<BaseLayoutItem>().Concat(new BaseLayoutItem[] { root }))
            {
                i.Location = new Point((int)Math.Round(i.Location.X * factor.Width), (int)Math.Round(i.Location.Y * factor.Height));
                i.Size = new Size((int)Math.Round(i.Size.Width * factor.Width), (int)Math.Round(i.Size.Height * factor.Height));
            }
            lockCount--;
            Relayout();
        }

        /// <summary>Lays out the root group over the client area; widths follow the control's width in proportion to the designed root width.</summary>
        void Arrange()
        {
            if (root == null || lockCount > 0 || arranging) return;
            arranging = true;
            try
            {
                var area = ClientRectangle;
                var designed = root.Size.Width > 0 ? root.Size.Width : area.Width;
                double f = designed > 0 && area.Width > 0 ? (double)area.Width / designed : 1;
                var h = root.Size.Height > 0 ? Math.Max(root.Size.Height, area.Height) : area.Height;
                ArrangeGroup(root, new Rectangle(0, 0, area.Width, h), f, true);
            }
            finally { arranging = false; }
        }

        void ArrangeGroup(LayoutControlGroup g, Rectangle r, double f, bool visible)
        {
            g.Bounds = r;
            var p = g.Padding;
            var top = g.GroupBordersVisible && g.TextVisible ? LayoutControlGroup.CaptionHeight : 0;
            var content = new Rectangle(r.X + p.Left, r.Y + top + p.Top, Math.Max(0, r.Width - p.Width), Math.Max(0, r.Height - top - p.Height));
            g.TextBounds = top > 0 ? new Rectangle(r.X, r.Y, r.Width, top) : Rectangle.Empty;
            // Captions are measured in the current font; those of one group share the widest.
            var textW = g.Items.OfType<LayoutControlItem>().Where(i => i.Visible && i.TextVisible && i.Text.Length > 0).Select(i => TextRenderer.MeasureText(i.Text, CaptionFont(i)).Width).DefaultIfEmpty(0).Max();
            foreach (BaseLayoutItem item in g.Items)
            {
                int x1 = (int)Math.Round(item.Location.X * f), x2 = (int)Math.Round((item.Location.X + item.Size.Width) * f);
                var w = x2 - x1;
                if (item.SizeConstraintsType == SizeConstraintsType.Custom && item.MaxSize.Width > 0) w = Math.Min(w, item.MaxSize.Width);
                // Y and height come straight from the designer values, so only widths follow the
                // control's size. DevExpress resizes items to fill the control in both directions.
                var ir = new Rectangle(content.X + x1, content.Y + item.Location.Y, w, item.Size.Height);
                var vis = visible && item.Visible;
                if (item is LayoutControlGroup sub) ArrangeGroup(sub, ir, f, vis);
                else if (item is LayoutControlItem ci) PlaceControl(ci, ir, vis, textW);
                else { item.Bounds = ir; item.TextBounds = Rectangle.Empty; }
            }
        }

        /// <summary>Controls whose height is their own (one-line editors, buttons of the suite); others fill the item.</summary>
        static bool KeepsHeight(Control c) => c is SimpleButton || (c is BaseEdit e && e.Properties.AutoHeight && !(c is MemoEdit) && !(c is PictureEdit));

        void PlaceControl(LayoutControlItem item, Rectangle r, bool visible, int groupTextW)
        {
            item.Bounds = r;
            item.TextBounds = Rectangle.Empty;
            var c = item.Control;
            if (c == null) return;
            if (!visible) { c.Visible = false; return; }
            var p = item.Padding;
            var inner = new Rectangle(r.X + p.Left, r.Y + p.Top, Math.Max(0, r.Width - p.Width), Math.Max(0, r.Height - p.Height));
            var textW = 0;
            if (item.TextVisible && item.Text.Length > 0 || item.TextVisible && item.TextSize.Width > 0)
                textW = groupTextW;
            var cx = inner.X + (textW > 0 ? textW + TextToControlDistance : 0);
            var ch = KeepsHeight(c) ? Math.Min(c.Height, Math.Max(inner.Height, c.Height)) : inner.Height;
            if (c.Parent != this) Controls.Add(c);
            c.SetBounds(cx, inner.Y, Math.Max(0, inner.Right - cx), ch);
            c.PerformLayout();
            c.Visible = true;
            if (textW > 0) item.TextBounds = new Rectangle(inner.X, inner.Y, textW, Math.Min(ch, Math.Max(20, item.TextSize.Height)));
        }

        Font CaptionFont(BaseLayoutItem i) => i.AppearanceItemCaption.Options.UseFont && i.AppearanceItemCaption.Font != null ? i.AppearanceItemCaption.Font
            : root != null && root.AppearanceItemCaption.Options.UseFont && root.AppearanceItemCaption.Font != null ? root.AppearanceItemCaption.Font : Font;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root != null) PaintGroup(e.Graphics, root);
        }

        void PaintGroup(Graphics g, LayoutControlGroup grp)
        {
            if (!grp.Visible) return;
            if (grp.GroupBordersVisible && grp != root)
            {
                var b = grp.Bounds; b.Width--; b.Height--;
                using (var pen = new Pen(SkinStyle.Border)) g.DrawRectangle(pen, b);
                if (!grp.TextBounds.IsEmpty)
                {
                    using (var br = new SolidBrush(SkinStyle.GroupCaptionBack)) g.FillRectangle(br, Rectangle.Inflate(grp.TextBounds, -1, -1));
                    TextRenderer.DrawText(g, grp.Text, new Font(Font, FontStyle.Bold), new Rectangle(grp.TextBounds.X + 6, grp.TextBounds.Y, grp.TextBounds.Width - 12, grp.TextBounds.Height), SkinStyle.FormFore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                }
            }
            foreach (BaseLayoutItem i in grp.Items)
            {
                if (!i.Visible) continue;
                if (i is LayoutControlGroup sub) { PaintGroup(g, sub); continue; }
                if (i.TextBounds.IsEmpty) continue;
                var a = i.AppearanceItemCaption;
                if (a.Options.UseBackColor && a.BackColor.A > 0) using (var br = new SolidBrush(a.BackColor)) g.FillRectangle(br, i.TextBounds);
                var fore = a.Options.UseForeColor ? a.ForeColor : SkinStyle.FormFore;
                var align = i.CaptionAlignment();
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine |
                    (align == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : align == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
                TextRenderer.DrawText(g, i.Text, CaptionFont(i), i.TextBounds, fore, flags);
            }
        }

        protected override void Dispose(bool disposing) { if (disposing) SkinStyle.Changed -= OnSkin; base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraDataLayout
{
    /// <summary>A layout control tied to a data source (its editors carry their own bindings).</summary>
    public class DataLayoutControl : DevExpress.XtraLayout.LayoutControl
    {
        /// <summary>
        /// DataSource is only stored: no items are made and no editors are bound. DevExpress's
        /// DataLayoutControl binds its editors to it.
        /// </summary>
        public object DataSource { get; set; }
    }
}
