// Stand-in for DevExpress.XtraBars.Navigation: TabPane with TabNavigationPage pages (a header of page buttons over the selected page).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Navigation
{
    public abstract class NavigationPageBase : Panel
    {
        bool pageVisible = true; string caption;
        protected NavigationPageBase() { Dock = DockStyle.Fill; }
        /// <summary>The header text (Text when not set).</summary>
        public string Caption { get => caption ?? Text; set { caption = value; (Parent as TabPane)?.RefreshHeader(); } }
        public bool PageVisible { get => pageVisible; set { pageVisible = value; (Parent as TabPane)?.RefreshHeader(); } }
        public override string Text { get => base.Text; set { base.Text = value; (Parent as TabPane)?.RefreshHeader(); } }
        public Image Image { get; set; }
    }

    public class TabNavigationPage : NavigationPageBase { }

    public class NavigationPageCollection : CollectionBase
    {
        readonly TabPane owner;
        public NavigationPageCollection(TabPane owner) { this.owner = owner; }
        public NavigationPageBase this[int index] => (NavigationPageBase)List[index];
        public void AddRange(NavigationPageBase[] pages) { foreach (var p in pages) List.Add(p); }
        protected override void OnInsertComplete(int index, object value)
        {
            var p = (Control)value;
            if (p.Parent != owner) owner.Controls.Add(p);
            owner.RefreshHeader();
        }
        protected override void OnRemoveComplete(int index, object value) => owner.RefreshHeader();
    }

    /// <summary>Shows one page at a time; the buttons in its header select pages (pages with PageVisible false get none).</summary>
    public class TabPane : Control, ISupportInitialize
    {
        readonly FlowLayoutPanel header = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30, WrapContents = false, Padding = new Padding(2, 2, 2, 0) };
        NavigationPageBase selected;
        public TabPane()
        {
            Pages = new NavigationPageCollection(this);
            Font = WindowsFormsSettings.DefaultFont;
            Controls.Add(header);
            SkinStyle.Changed += (_, _) => RefreshHeader();
        }
        public NavigationPageCollection Pages { get; }
        public Size RegularSize { get; set; }
        public NavigationPageBase SelectedPage
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                foreach (var p in Pages.Cast<NavigationPageBase>()) p.Visible = p == selected;
                selected?.BringToFront();
                RefreshHeader();
            }
        }
        public void BeginInit() { }
        public void EndInit() { if (selected == null && Pages.Count > 0) SelectedPage = Pages[0]; RefreshHeader(); }

        internal void RefreshHeader()
        {
            header.SuspendLayout();
            foreach (Control c in header.Controls) c.Dispose();
            header.Controls.Clear();
            foreach (NavigationPageBase p in Pages)
            {
                if (!p.PageVisible) continue;
                // Each visible page gets a plain Windows Forms button in a FlowLayoutPanel,
                // rebuilt on every refresh, whereas the DevExpress TabPane draws its own skinned
                // headers.
                var b = new Button
                {
                    Text = p.Caption, AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(0, 0, 2, 0), Height = 26, Image = p.Image,
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    BackColor = p == selected ? SkinStyle.EditorBack : SkinStyle.ButtonBack, ForeColor = p == selected ? SkinStyle.Accent : SkinStyle.ButtonFore,
                    Font = p == selected ? new Font(Font, FontStyle.Bold) : Font
                };
                b.FlatAppearance.BorderColor = SkinStyle.Border;
                var page = p;
                b.Click += (_, _) => SelectedPage = page;
                header.Controls.Add(b);
            }
            header.ResumeLayout();
            if (selected != null && !selected.PageVisible) SelectedPage = Pages.Cast<NavigationPageBase>().FirstOrDefault(x => x.PageVisible);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is NavigationPageBase p) { p.Visible = p == selected; header.SendToBack(); }
        }
    }
}
