// Stand-in for DevExpress.XtraGrid.GridControl: a Windows Forms control hosting a DataGridView, caption, find panel and navigator.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>Shows its MainView over DataSource (a BindingSource, a list or an IListSource).</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;
        object dataSource; BaseView mainView; bool useNavigator; int initCount;
        internal readonly DataGridView Grid = new GridDataGridView();
        internal readonly Label CaptionLabel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, Visible = false, Padding = new Padding(4, 0, 4, 0) };
        internal readonly Label GroupPanel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 26, Visible = false, ForeColor = SystemColors.GrayText, BackColor = SystemColors.ControlLight, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(6, 0, 0, 0) };
        internal readonly Panel FindPanel = new Panel { Dock = DockStyle.Top, Height = 30, Visible = false };
        internal readonly TextBox FindBox = new TextBox { Width = 260, Location = new Point(6, 4) };
        internal readonly Button FindButton = new Button { Location = new Point(272, 3), Size = new Size(70, 23) };
        internal readonly Button ClearButton = new Button { Location = new Point(346, 3), Size = new Size(70, 23) };
        internal readonly Label FooterLabel = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 22, Visible = false, BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleLeft };

        public GridControl()
        {
            EmbeddedNavigator = new ControlNavigator(this);
            FindPanel.Controls.AddRange(new Control[] { FindBox, FindButton, ClearButton });
            Controls.Add(Grid);
            Controls.Add(FindPanel);
            Controls.Add(GroupPanel);
            Controls.Add(CaptionLabel);
            Controls.Add(FooterLabel);
            Controls.Add(EmbeddedNavigator.Panel);
            Grid.Dock = DockStyle.Fill;
            Size = new Size(400, 200);
            Font = DevExpress.XtraEditors.WindowsFormsSettings.DefaultFont;
            // A double click on an editable cell goes to its editor, as in the original grid.
            Grid.DoubleClick += (_, e) => { if (!((mainView as GridView)?.EditsAtLastMouseDown ?? false)) OnDoubleClick(e); };
            Grid.MouseDoubleClick += (_, e) => { if (!((mainView as GridView)?.EditsAt(e.Location) ?? false)) OnMouseDoubleClick(Translate(e)); };
            Grid.Click += (_, e) => OnClick(e);
            Grid.MouseDown += (_, e) => OnMouseDown(Translate(e));
            Grid.MouseUp += (_, e) => OnMouseUp(Translate(e));
            Grid.KeyDown += (_, e) => { if (!e.Handled) OnKeyDown(e); };
            Grid.KeyUp += (_, e) => OnKeyUp(e);
        }

        MouseEventArgs Translate(MouseEventArgs e)
        {
            var p = PointToClient(Grid.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        [Browsable(false)] internal bool IsInitializing => initCount > 0;
        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) mainView?.Attach(this); }

        /// <summary>The rows shown: a BindingSource, an IList or an IListSource.</summary>
        [AttributeProvider(typeof(IListSource))]
        public object DataSource { get => dataSource; set { if (dataSource == value) return; dataSource = value; mainView?.DataSourceChanged(); } }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.SetGridControl(this);
                value.Attach(this);
            }
        }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        /// <summary>Editor settings used by the columns' ColumnEdit.</summary>
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        /// <summary>
        /// Only stored in this stub: nothing here reads it, whereas in DevExpress the menu manager
        /// set here, such as a BarManager, shows the grid's and its editors' menus.
        /// </summary>
        public object MenuManager { get; set; }

        public bool UseEmbeddedNavigator { get => useNavigator; set { useNavigator = value; EmbeddedNavigator.Panel.Visible = value; EmbeddedNavigator.UpdateButtons(); } }
        public ControlNavigator EmbeddedNavigator { get; }

        /// <summary>True: the grid prints through System.Drawing.Printing (preview needs no printer).</summary>
        [Browsable(false)] public bool IsPrintingAvailable => true;


        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            EmbeddedNavigator.Panel.ContextMenuStrip = ContextMenuStrip;
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); (mainView as GridView)?.OnControlCreated(); }

        // Mono's DataGridView keeps the font it was made with in its cell styles: they take the new one too.
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Grid.Font = Grid.DefaultCellStyle.Font = Grid.ColumnHeadersDefaultCellStyle.Font = Font; }
    }

    /// <summary>A DataGridView with double buffering.</summary>
    internal class GridDataGridView : DataGridView
    {
        public GridDataGridView() { DoubleBuffered = true; }
        internal GridView View;
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape closes an in-place editor that the view shows over a cell.
            if (keyData == Keys.Escape && View != null && View.CloseInplaceEditor(false)) return true;
            return base.ProcessDialogKey(keyData);
        }
        // The view opens its menus on the right mouse-up itself: the context menu message (0x7B) must not also reach the control's ContextMenuStrip.
        protected override void WndProc(ref Message m) { if (m.Msg != 0x7B || View == null) base.WndProc(ref m); }
    }

    public class NavigatorButton
    {
        internal readonly Button Button;
        bool visible = true;
        internal NavigatorButton(ControlNavigator owner, string text, GridStringId hint, Action click)
        {
            Button = new Button { Text = text, Width = 30, Height = 22, Margin = new Padding(1), Tag = hint };
            // A click runs its action and refreshes the buttons at once: this stub has no
            // ButtonClick event, unlike DevExpress's embedded navigator, whose ButtonClick
            // handlers can mark a click handled to stop the default action.
            Button.Click += (_, _) => { click(); owner.UpdateButtons(); };
            Owner = owner;
        }
        internal ControlNavigator Owner;
        public bool Visible { get => visible; set { visible = value; Owner.UpdateButtons(); } }
    }

    /// <summary>
    /// Nine buttons and no PrevPage or NextPage, both of which DevExpress's embedded navigator also
    /// offers.
    /// </summary>
    public class NavigatorButtons
    {
        internal NavigatorButtons(ControlNavigator n, GridControl g)
        {
            GridView V() => g.MainView as GridView;
            First = new NavigatorButton(n, "|<", GridStringId.NavigatorFirst, () => V()?.MoveFirst());
            Prev = new NavigatorButton(n, "<", GridStringId.NavigatorPrev, () => V()?.MovePrev());
            Next = new NavigatorButton(n, ">", GridStringId.NavigatorNext, () => V()?.MoveNext());
            Last = new NavigatorButton(n, ">|", GridStringId.NavigatorLast, () => V()?.MoveLast());
            Append = new NavigatorButton(n, "+", GridStringId.NavigatorAppend, () => V()?.AddNewRow());
            Remove = new NavigatorButton(n, "-", GridStringId.NavigatorRemove, () => V()?.DeleteFocusedRowAsked());
            Edit = new NavigatorButton(n, "\u270E", GridStringId.NavigatorEdit, () => V()?.ShowEditor());
            EndEdit = new NavigatorButton(n, "\u2713", GridStringId.NavigatorEndEdit, () => V()?.PostEditor());
            CancelEdit = new NavigatorButton(n, "x", GridStringId.NavigatorCancelEdit, () => V()?.CancelUpdateCurrentRow());
            All = new[] { First, Prev, Next, Last, Append, Remove, Edit, EndEdit, CancelEdit };
        }
        internal readonly NavigatorButton[] All;
        public NavigatorButton First { get; }
        public NavigatorButton Prev { get; }
        public NavigatorButton Next { get; }
        public NavigatorButton Last { get; }
        public NavigatorButton Append { get; }
        public NavigatorButton Remove { get; }
        public NavigatorButton Edit { get; }
        public NavigatorButton EndEdit { get; }
        public NavigatorButton CancelEdit { get; }
    }

    /// <summary>The record navigator shown under the grid when UseEmbeddedNavigator is on.</summary>
    public class ControlNavigator
    {
        readonly GridControl grid;
        internal readonly FlowLayoutPanel Panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 26, Visible = false, WrapContents = false };
        readonly Label position = new Label { AutoSize = true, Padding = new Padding(4, 5, 4, 0) };
        readonly ToolTip tip = new ToolTip();
        internal ControlNavigator(GridControl grid)
        {
            this.grid = grid;
            Buttons = new NavigatorButtons(this, grid);
            foreach (var b in Buttons.All) Panel.Controls.Add(b.Button);
            Panel.Controls.Add(position);
        }
        public NavigatorButtons Buttons { get; }

        /// <summary>Shows the wanted buttons, enabled as the focused row and the view's options allow.</summary>
        internal void UpdateButtons()
        {
            if (Buttons == null) return;
            var v = grid.MainView as GridView;
            int count = v?.RowCount ?? 0, focused = v?.FocusedRowHandle ?? -1;
            bool editable = v != null && v.OptionsBehavior.Editable;
            foreach (var b in Buttons.All)
            {
                b.Button.Visible = b.Visible;
                var hint = GridLocalizer.Active.GetLocalizedString((GridStringId)b.Button.Tag);
                tip.SetToolTip(b.Button, hint);
            }
            Buttons.First.Button.Enabled = Buttons.Prev.Button.Enabled = focused > 0;
            Buttons.Next.Button.Enabled = Buttons.Last.Button.Enabled = focused >= 0 && focused < count - 1;
            Buttons.Append.Button.Enabled = v != null && v.OptionsBehavior.AllowAddRows != DevExpress.Utils.DefaultBoolean.False && v.CanAddRows;
            Buttons.Remove.Button.Enabled = v != null && v.OptionsBehavior.AllowDeleteRows != DevExpress.Utils.DefaultBoolean.False && focused >= 0;
            Buttons.Edit.Button.Enabled = editable && focused >= 0;
            Buttons.EndEdit.Button.Enabled = Buttons.CancelEdit.Button.Enabled = editable;
            position.Text = string.Format(GridLocalizer.Active.GetLocalizedString(GridStringId.NavigatorTextStringFormat), Math.Max(focused, -1) + 1, count);
        }
    }
}
