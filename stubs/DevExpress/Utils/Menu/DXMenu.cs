// Stand-in for DevExpress.Utils.Menu (DXPopupMenu, DXMenuItem, DXMenuCheckItem...): menu items shown as a ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        /// <summary>What a click does: raises Click.</summary>
        public virtual void OnClick() => Click?.Invoke(this, EventArgs.Empty);

        /// <summary>The Windows Forms item that shows this one.</summary>
        internal virtual ToolStripItem ToToolStripItem()
        {
            var t = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible };
            t.Click += (_, _) => OnClick();
            return t;
        }
    }

    /// <summary>An item with a check mark; a click toggles Checked and raises CheckedChanged.</summary>
    public class DXMenuCheckItem : DXMenuItem
    {
        bool isChecked;
        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption)
        {
            isChecked = check; Image = image;
            if (checkedChanged != null) CheckedChanged += checkedChanged;
        }
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; CheckedChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler CheckedChanged;
        public override void OnClick() { Checked = !Checked; base.OnClick(); }
        internal override ToolStripItem ToToolStripItem()
        {
            var t = (ToolStripMenuItem)base.ToToolStripItem();
            t.Checked = Checked;
            return t;
        }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        internal override ToolStripItem ToToolStripItem()
        {
            var t = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled && Items.Count > 0, Visible = Visible };
            DXPopupMenu.Fill(t.DropDownItems, Items);
            return t;
        }
    }

    public class DXMenuItemCollection : List<DXMenuItem> { }

    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() : base(null) { }

        internal static void Fill(ToolStripItemCollection target, IEnumerable<DXMenuItem> items)
        {
            foreach (var item in items)
            {
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(item.ToToolStripItem());
            }
        }

        /// <summary>Shows the items as a context menu at a point of a control.</summary>
        public void ShowPopup(Control control, Point point)
        {
            var strip = new ContextMenuStrip();
            // Items are copied into a plain ContextMenuStrip each time the menu is shown, so
            // Windows Forms draws it rather than the active DevExpress skin.
            Fill(strip.Items, Items);
            strip.Closed += (_, _) => control.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, point);
        }
    }
}
