namespace NorbeRia.Manage
{
    partial class FrmManageVehicle
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageVehicle));
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.btnAddNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.NameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.BdgVehicle = new System.Windows.Forms.BindingSource(this.components);
            this.PlaqueTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ChassisTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.SiteIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TypeIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.MarkIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.StatusIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NotesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForPlaque = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForChassis = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForSite = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForType = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForMark = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytSave = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ItemForNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytAddNew = new DevExpress.XtraLayout.LayoutControlItem();
            this.Status2IdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ItemForStatus2Id = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgVehicle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlaqueTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChassisTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SiteIdSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeIdSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarkIdSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusIdSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPlaque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForChassis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytAddNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Status2IdSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForStatus2Id)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.btnAddNew);
            this.dataLayoutControl1.Controls.Add(this.btnCancel);
            this.dataLayoutControl1.Controls.Add(this.btnSave);
            this.dataLayoutControl1.Controls.Add(this.NameTextEdit);
            this.dataLayoutControl1.Controls.Add(this.PlaqueTextEdit);
            this.dataLayoutControl1.Controls.Add(this.ChassisTextEdit);
            this.dataLayoutControl1.Controls.Add(this.SiteIdSearchLookUpEdit);
            this.dataLayoutControl1.Controls.Add(this.TypeIdSearchLookUpEdit);
            this.dataLayoutControl1.Controls.Add(this.MarkIdSearchLookUpEdit);
            this.dataLayoutControl1.Controls.Add(this.StatusIdSearchLookUpEdit);
            this.dataLayoutControl1.Controls.Add(this.NotesMemoEdit);
            this.dataLayoutControl1.Controls.Add(this.Status2IdSearchLookUpEdit);
            this.dataLayoutControl1.DataSource = this.BdgVehicle;
            resources.ApplyResources(this.dataLayoutControl1, "dataLayoutControl1");
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.Root;
            // 
            // btnAddNew
            // 
            this.btnAddNew.ImageOptions.Image = global::NorbeRia.Properties.Resources.add_16x16;
            this.btnAddNew.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.btnAddNew, "btnAddNew");
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.StyleController = this.dataLayoutControl1;
            this.btnAddNew.Click += new System.EventHandler(this.BtnAddNew_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageOptions.Image = global::NorbeRia.Properties.Resources.cancel_16x16;
            this.btnCancel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.dataLayoutControl1;
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = global::NorbeRia.Properties.Resources.apply_16x16;
            this.btnSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.StyleController = this.dataLayoutControl1;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // NameTextEdit
            // 
            this.NameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgVehicle, "Name", true));
            resources.ApplyResources(this.NameTextEdit, "NameTextEdit");
            this.NameTextEdit.Name = "NameTextEdit";
            this.NameTextEdit.StyleController = this.dataLayoutControl1;
            // 
            // BdgVehicle
            // 
            this.BdgVehicle.DataSource = typeof(NorbeRia.Data.vehicle);
            // 
            // PlaqueTextEdit
            // 
            this.PlaqueTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgVehicle, "Plaque", true));
            resources.ApplyResources(this.PlaqueTextEdit, "PlaqueTextEdit");
            this.PlaqueTextEdit.Name = "PlaqueTextEdit";
            this.PlaqueTextEdit.StyleController = this.dataLayoutControl1;
            // 
            // ChassisTextEdit
            // 
            this.ChassisTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgVehicle, "Chassis", true));
            resources.ApplyResources(this.ChassisTextEdit, "ChassisTextEdit");
            this.ChassisTextEdit.Name = "ChassisTextEdit";
            this.ChassisTextEdit.StyleController = this.dataLayoutControl1;
            // 
            // SiteIdSearchLookUpEdit
            // 
            this.SiteIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgVehicle, "SiteId", true));
            resources.ApplyResources(this.SiteIdSearchLookUpEdit, "SiteIdSearchLookUpEdit");
            this.SiteIdSearchLookUpEdit.Name = "SiteIdSearchLookUpEdit";
            this.SiteIdSearchLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.SiteIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.SiteIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.SiteIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SiteIdSearchLookUpEdit.Properties.Buttons"))))});
            this.SiteIdSearchLookUpEdit.Properties.NullText = resources.GetString("SiteIdSearchLookUpEdit.Properties.NullText");
            this.SiteIdSearchLookUpEdit.Properties.PopupView = this.searchLookUpEdit1View;
            this.SiteIdSearchLookUpEdit.StyleController = this.dataLayoutControl1;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            // 
            // TypeIdSearchLookUpEdit
            // 
            this.TypeIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgVehicle, "TypeId", true));
            resources.ApplyResources(this.TypeIdSearchLookUpEdit, "TypeIdSearchLookUpEdit");
            this.TypeIdSearchLookUpEdit.Name = "TypeIdSearchLookUpEdit";
            this.TypeIdSearchLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.TypeIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TypeIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TypeIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("TypeIdSearchLookUpEdit.Properties.Buttons"))))});
            this.TypeIdSearchLookUpEdit.Properties.NullText = resources.GetString("TypeIdSearchLookUpEdit.Properties.NullText");
            this.TypeIdSearchLookUpEdit.Properties.PopupView = this.gridView1;
            this.TypeIdSearchLookUpEdit.StyleController = this.dataLayoutControl1;
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            // 
            // MarkIdSearchLookUpEdit
            // 
            this.MarkIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgVehicle, "MarkId", true));
            resources.ApplyResources(this.MarkIdSearchLookUpEdit, "MarkIdSearchLookUpEdit");
            this.MarkIdSearchLookUpEdit.Name = "MarkIdSearchLookUpEdit";
            this.MarkIdSearchLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.MarkIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.MarkIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.MarkIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("MarkIdSearchLookUpEdit.Properties.Buttons"))))});
            this.MarkIdSearchLookUpEdit.Properties.NullText = resources.GetString("MarkIdSearchLookUpEdit.Properties.NullText");
            this.MarkIdSearchLookUpEdit.Properties.PopupView = this.gridView2;
            this.MarkIdSearchLookUpEdit.StyleController = this.dataLayoutControl1;
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            // 
            // StatusIdSearchLookUpEdit
            // 
            this.StatusIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgVehicle, "StatusId", true));
            resources.ApplyResources(this.StatusIdSearchLookUpEdit, "StatusIdSearchLookUpEdit");
            this.StatusIdSearchLookUpEdit.Name = "StatusIdSearchLookUpEdit";
            this.StatusIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.StatusIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.StatusIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("StatusIdSearchLookUpEdit.Properties.Buttons"))))});
            this.StatusIdSearchLookUpEdit.Properties.NullText = resources.GetString("StatusIdSearchLookUpEdit.Properties.NullText");
            this.StatusIdSearchLookUpEdit.Properties.PopupView = this.gridView3;
            this.StatusIdSearchLookUpEdit.Properties.ReadOnly = true;
            this.StatusIdSearchLookUpEdit.StyleController = this.dataLayoutControl1;
            // 
            // gridView3
            // 
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            // 
            // NotesMemoEdit
            // 
            this.NotesMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgVehicle, "Notes", true));
            resources.ApplyResources(this.NotesMemoEdit, "NotesMemoEdit");
            this.NotesMemoEdit.Name = "NotesMemoEdit";
            this.NotesMemoEdit.StyleController = this.dataLayoutControl1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(523, 308);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowDrawBackground = false;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForName,
            this.ItemForPlaque,
            this.ItemForChassis,
            this.ItemForSite,
            this.ItemForType,
            this.ItemForMark,
            this.ItemForStatus,
            this.lytSave,
            this.lytCancel,
            this.emptySpaceItem1,
            this.ItemForNotes,
            this.lytAddNew,
            this.ItemForStatus2Id});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "autoGeneratedGroup0";
            this.layoutControlGroup1.Size = new System.Drawing.Size(503, 288);
            // 
            // ItemForName
            // 
            this.ItemForName.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ItemForName.AppearanceItemCaption.Options.UseBackColor = true;
            this.ItemForName.Control = this.NameTextEdit;
            this.ItemForName.Location = new System.Drawing.Point(0, 0);
            this.ItemForName.Name = "ItemForName";
            this.ItemForName.Size = new System.Drawing.Size(503, 24);
            resources.ApplyResources(this.ItemForName, "ItemForName");
            this.ItemForName.TextSize = new System.Drawing.Size(46, 14);
            // 
            // ItemForPlaque
            // 
            this.ItemForPlaque.Control = this.PlaqueTextEdit;
            this.ItemForPlaque.Location = new System.Drawing.Point(0, 24);
            this.ItemForPlaque.Name = "ItemForPlaque";
            this.ItemForPlaque.Size = new System.Drawing.Size(503, 24);
            resources.ApplyResources(this.ItemForPlaque, "ItemForPlaque");
            this.ItemForPlaque.TextSize = new System.Drawing.Size(46, 14);
            // 
            // ItemForChassis
            // 
            this.ItemForChassis.Control = this.ChassisTextEdit;
            this.ItemForChassis.Location = new System.Drawing.Point(0, 48);
            this.ItemForChassis.Name = "ItemForChassis";
            this.ItemForChassis.Size = new System.Drawing.Size(503, 24);
            resources.ApplyResources(this.ItemForChassis, "ItemForChassis");
            this.ItemForChassis.TextSize = new System.Drawing.Size(46, 14);
            // 
            // ItemForSite
            // 
            this.ItemForSite.Control = this.SiteIdSearchLookUpEdit;
            this.ItemForSite.Location = new System.Drawing.Point(0, 72);
            this.ItemForSite.Name = "ItemForSite";
            this.ItemForSite.Size = new System.Drawing.Size(503, 24);
            resources.ApplyResources(this.ItemForSite, "ItemForSite");
            this.ItemForSite.TextSize = new System.Drawing.Size(46, 14);
            // 
            // ItemForType
            // 
            this.ItemForType.Control = this.TypeIdSearchLookUpEdit;
            this.ItemForType.Location = new System.Drawing.Point(0, 96);
            this.ItemForType.Name = "ItemForType";
            this.ItemForType.Size = new System.Drawing.Size(503, 24);
            resources.ApplyResources(this.ItemForType, "ItemForType");
            this.ItemForType.TextSize = new System.Drawing.Size(46, 14);
            // 
            // ItemForMark
            // 
            this.ItemForMark.Control = this.MarkIdSearchLookUpEdit;
            this.ItemForMark.Location = new System.Drawing.Point(0, 120);
            this.ItemForMark.Name = "ItemForMark";
            this.ItemForMark.Size = new System.Drawing.Size(503, 24);
            resources.ApplyResources(this.ItemForMark, "ItemForMark");
            this.ItemForMark.TextSize = new System.Drawing.Size(46, 14);
            // 
            // ItemForStatus
            // 
            this.ItemForStatus.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ItemForStatus.AppearanceItemCaption.Options.UseBackColor = true;
            this.ItemForStatus.Control = this.StatusIdSearchLookUpEdit;
            this.ItemForStatus.Location = new System.Drawing.Point(0, 234);
            this.ItemForStatus.Name = "ItemForStatus";
            this.ItemForStatus.Size = new System.Drawing.Size(503, 24);
            resources.ApplyResources(this.ItemForStatus, "ItemForStatus");
            this.ItemForStatus.TextSize = new System.Drawing.Size(46, 14);
            // 
            // lytSave
            // 
            this.lytSave.Control = this.btnSave;
            this.lytSave.Location = new System.Drawing.Point(353, 258);
            this.lytSave.MaxSize = new System.Drawing.Size(150, 30);
            this.lytSave.MinSize = new System.Drawing.Size(150, 30);
            this.lytSave.Name = "lytSave";
            this.lytSave.Size = new System.Drawing.Size(150, 30);
            this.lytSave.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lytSave.TextSize = new System.Drawing.Size(0, 0);
            this.lytSave.TextVisible = false;
            // 
            // lytCancel
            // 
            this.lytCancel.Control = this.btnCancel;
            this.lytCancel.Location = new System.Drawing.Point(0, 258);
            this.lytCancel.MaxSize = new System.Drawing.Size(150, 30);
            this.lytCancel.MinSize = new System.Drawing.Size(150, 30);
            this.lytCancel.Name = "lytCancel";
            this.lytCancel.Size = new System.Drawing.Size(150, 30);
            this.lytCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lytCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lytCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(150, 258);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(53, 30);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ItemForNotes
            // 
            this.ItemForNotes.Control = this.NotesMemoEdit;
            this.ItemForNotes.Location = new System.Drawing.Point(0, 168);
            this.ItemForNotes.Name = "ItemForNotes";
            this.ItemForNotes.Size = new System.Drawing.Size(503, 66);
            this.ItemForNotes.StartNewLine = true;
            resources.ApplyResources(this.ItemForNotes, "ItemForNotes");
            this.ItemForNotes.TextSize = new System.Drawing.Size(46, 14);
            // 
            // lytAddNew
            // 
            this.lytAddNew.Control = this.btnAddNew;
            this.lytAddNew.Location = new System.Drawing.Point(203, 258);
            this.lytAddNew.MaxSize = new System.Drawing.Size(150, 30);
            this.lytAddNew.MinSize = new System.Drawing.Size(150, 30);
            this.lytAddNew.Name = "lytAddNew";
            this.lytAddNew.Size = new System.Drawing.Size(150, 30);
            this.lytAddNew.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lytAddNew.TextSize = new System.Drawing.Size(0, 0);
            this.lytAddNew.TextVisible = false;
            // 
            // Status2IdSearchLookUpEdit
            // 
            this.Status2IdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgVehicle, "Status2Id", true));
            resources.ApplyResources(this.Status2IdSearchLookUpEdit, "Status2IdSearchLookUpEdit");
            this.Status2IdSearchLookUpEdit.Name = "Status2IdSearchLookUpEdit";
            this.Status2IdSearchLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.Status2IdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.Status2IdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.Status2IdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Status2IdSearchLookUpEdit.Properties.Buttons"))))});
            this.Status2IdSearchLookUpEdit.Properties.NullText = resources.GetString("Status2IdSearchLookUpEdit.Properties.NullText");
            this.Status2IdSearchLookUpEdit.Properties.PopupView = this.gridView4;
            this.Status2IdSearchLookUpEdit.StyleController = this.dataLayoutControl1;
            // 
            // gridView4
            // 
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            // 
            // ItemForStatus2Id
            // 
            this.ItemForStatus2Id.Control = this.Status2IdSearchLookUpEdit;
            this.ItemForStatus2Id.Location = new System.Drawing.Point(0, 144);
            this.ItemForStatus2Id.Name = "ItemForStatus2Id";
            this.ItemForStatus2Id.Size = new System.Drawing.Size(503, 24);
            resources.ApplyResources(this.ItemForStatus2Id, "ItemForStatus2Id");
            this.ItemForStatus2Id.TextSize = new System.Drawing.Size(46, 14);
            // 
            // FrmManageVehicle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataLayoutControl1);
            this.IconOptions.Image = global::NorbeRia.Properties.Resources.driving_16x16;
            this.IconOptions.LargeImage = global::NorbeRia.Properties.Resources.driving_32x32;
            this.Name = "FrmManageVehicle";
            this.Load += new System.EventHandler(this.FrmManageVehicle_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmManageVehicle_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgVehicle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlaqueTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChassisTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SiteIdSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeIdSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarkIdSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusIdSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPlaque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForChassis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytAddNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Status2IdSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForStatus2Id)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private System.Windows.Forms.BindingSource BdgVehicle;
        private DevExpress.XtraEditors.TextEdit NameTextEdit;
        private DevExpress.XtraEditors.TextEdit PlaqueTextEdit;
        private DevExpress.XtraEditors.TextEdit ChassisTextEdit;
        private DevExpress.XtraEditors.SearchLookUpEdit SiteIdSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.SearchLookUpEdit TypeIdSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SearchLookUpEdit MarkIdSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.SearchLookUpEdit StatusIdSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem ItemForName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPlaque;
        private DevExpress.XtraLayout.LayoutControlItem ItemForChassis;
        private DevExpress.XtraLayout.LayoutControlItem ItemForSite;
        private DevExpress.XtraLayout.LayoutControlItem ItemForType;
        private DevExpress.XtraLayout.LayoutControlItem ItemForMark;
        private DevExpress.XtraLayout.LayoutControlItem ItemForStatus;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem lytSave;
        private DevExpress.XtraLayout.LayoutControlItem lytCancel;
        private DevExpress.XtraEditors.MemoEdit NotesMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForNotes;
        private DevExpress.XtraEditors.SimpleButton btnAddNew;
        private DevExpress.XtraLayout.LayoutControlItem lytAddNew;
        private DevExpress.XtraEditors.SearchLookUpEdit Status2IdSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraLayout.LayoutControlItem ItemForStatus2Id;
    }
}
