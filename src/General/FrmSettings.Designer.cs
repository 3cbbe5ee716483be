namespace NorbeRia.General
{
    partial class FrmSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettings));
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lytGeneral = new DevExpress.XtraLayout.LayoutControl();
            this.chkGroupedUcTransaction = new DevExpress.XtraEditors.CheckEdit();
            this.chkDblClickToVehicleHistory = new DevExpress.XtraEditors.CheckEdit();
            this.btnUppercaseData = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveFromStartup = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddToStartup = new DevExpress.XtraEditors.SimpleButton();
            this.cbxLabelAlign = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxDateFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.fntFont = new DevExpress.XtraEditors.ButtonEdit();
            this.chkCloseOnSave = new DevExpress.XtraEditors.CheckEdit();
            this.chkCloseOnEsc = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lygGeneral = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lytFont = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytDateFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytLabelFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytAddToStartup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytRemoveFromStartup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytCloseOnSave = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytCloseOnEsc = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytGroupedUcTransaction = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytDblClickToVehicleHistory = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytUppercase = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabGeneral = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tabOptions = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            ((System.ComponentModel.ISupportInitialize)(this.lytGeneral)).BeginInit();
            this.lytGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroupedUcTransaction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDblClickToVehicleHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLabelAlign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDateFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fntFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCloseOnSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCloseOnEsc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lygGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytDateFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytLabelFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytAddToStartup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytRemoveFromStartup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytCloseOnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytCloseOnEsc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytGroupedUcTransaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytDblClickToVehicleHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytUppercase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
            this.tabPane1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btnOk.Appearance.Options.UseBorderColor = true;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageOptions.Image = global::NorbeRia.Properties.Resources.apply_16x16;
            this.btnOk.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // lytGeneral
            // 
            this.lytGeneral.Controls.Add(this.chkGroupedUcTransaction);
            this.lytGeneral.Controls.Add(this.chkDblClickToVehicleHistory);
            this.lytGeneral.Controls.Add(this.btnUppercaseData);
            this.lytGeneral.Controls.Add(this.btnRemoveFromStartup);
            this.lytGeneral.Controls.Add(this.btnAddToStartup);
            this.lytGeneral.Controls.Add(this.cbxLabelAlign);
            this.lytGeneral.Controls.Add(this.cbxDateFormat);
            this.lytGeneral.Controls.Add(this.fntFont);
            this.lytGeneral.Controls.Add(this.chkCloseOnSave);
            this.lytGeneral.Controls.Add(this.chkCloseOnEsc);
            resources.ApplyResources(this.lytGeneral, "lytGeneral");
            this.lytGeneral.Name = "lytGeneral";
            this.lytGeneral.Root = this.Root;
            // 
            // chkGroupedUcTransaction
            // 
            resources.ApplyResources(this.chkGroupedUcTransaction, "chkGroupedUcTransaction");
            this.chkGroupedUcTransaction.Name = "chkGroupedUcTransaction";
            this.chkGroupedUcTransaction.Properties.Caption = resources.GetString("chkGroupedUcTransaction.Properties.Caption");
            this.chkGroupedUcTransaction.StyleController = this.lytGeneral;
            // 
            // chkDblClickToVehicleHistory
            // 
            resources.ApplyResources(this.chkDblClickToVehicleHistory, "chkDblClickToVehicleHistory");
            this.chkDblClickToVehicleHistory.Name = "chkDblClickToVehicleHistory";
            this.chkDblClickToVehicleHistory.Properties.Caption = resources.GetString("chkDblClickToVehicleHistory.Properties.Caption");
            this.chkDblClickToVehicleHistory.StyleController = this.lytGeneral;
            // 
            // btnUppercaseData
            // 
            this.btnUppercaseData.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnUppercaseData.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.btnUppercaseData, "btnUppercaseData");
            this.btnUppercaseData.Name = "btnUppercaseData";
            this.btnUppercaseData.StyleController = this.lytGeneral;
            this.btnUppercaseData.Click += new System.EventHandler(this.BtnUppercase_Click);
            // 
            // btnRemoveFromStartup
            // 
            this.btnRemoveFromStartup.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnRemoveFromStartup.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.btnRemoveFromStartup, "btnRemoveFromStartup");
            this.btnRemoveFromStartup.Name = "btnRemoveFromStartup";
            this.btnRemoveFromStartup.StyleController = this.lytGeneral;
            this.btnRemoveFromStartup.Click += new System.EventHandler(this.BtnRemoveFromStartup_Click);
            // 
            // btnAddToStartup
            // 
            this.btnAddToStartup.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnAddToStartup.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.btnAddToStartup, "btnAddToStartup");
            this.btnAddToStartup.Name = "btnAddToStartup";
            this.btnAddToStartup.StyleController = this.lytGeneral;
            this.btnAddToStartup.Click += new System.EventHandler(this.BtnAddToStartup_Click);
            // 
            // cbxLabelAlign
            // 
            resources.ApplyResources(this.cbxLabelAlign, "cbxLabelAlign");
            this.cbxLabelAlign.Name = "cbxLabelAlign";
            this.cbxLabelAlign.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxLabelAlign.Properties.Buttons"))))});
            this.cbxLabelAlign.StyleController = this.lytGeneral;
            this.cbxLabelAlign.SelectedIndexChanged += new System.EventHandler(this.CbxSelectionChanged_SelectedIndexChanged);
            // 
            // cbxDateFormat
            // 
            resources.ApplyResources(this.cbxDateFormat, "cbxDateFormat");
            this.cbxDateFormat.Name = "cbxDateFormat";
            this.cbxDateFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxDateFormat.Properties.Buttons"))))});
            this.cbxDateFormat.StyleController = this.lytGeneral;
            this.cbxDateFormat.SelectedIndexChanged += new System.EventHandler(this.CbxSelectionChanged_SelectedIndexChanged);
            // 
            // fntFont
            // 
            resources.ApplyResources(this.fntFont, "fntFont");
            this.fntFont.Name = "fntFont";
            this.fntFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fntFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.fntFont.StyleController = this.lytGeneral;
            this.fntFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.FntFont_ButtonClick);
            // 
            // chkCloseOnSave
            // 
            resources.ApplyResources(this.chkCloseOnSave, "chkCloseOnSave");
            this.chkCloseOnSave.Name = "chkCloseOnSave";
            this.chkCloseOnSave.Properties.Caption = resources.GetString("chkCloseOnSave.Properties.Caption");
            this.chkCloseOnSave.StyleController = this.lytGeneral;
            // 
            // chkCloseOnEsc
            // 
            resources.ApplyResources(this.chkCloseOnEsc, "chkCloseOnEsc");
            this.chkCloseOnEsc.Name = "chkCloseOnEsc";
            this.chkCloseOnEsc.Properties.Caption = resources.GetString("chkCloseOnEsc.Properties.Caption");
            this.chkCloseOnEsc.StyleController = this.lytGeneral;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lygGeneral,
            this.lytUppercase,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.Root.Size = new System.Drawing.Size(711, 328);
            this.Root.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 191);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(693, 40);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lygGeneral
            // 
            this.lygGeneral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lytFont,
            this.lytDateFormat,
            this.lytLabelFormat,
            this.lytAddToStartup,
            this.lytRemoveFromStartup,
            this.lytCloseOnSave,
            this.lytCloseOnEsc,
            this.lytGroupedUcTransaction,
            this.lytDblClickToVehicleHistory});
            this.lygGeneral.Location = new System.Drawing.Point(0, 0);
            this.lygGeneral.Name = "lygGeneral";
            this.lygGeneral.Size = new System.Drawing.Size(693, 191);
            resources.ApplyResources(this.lygGeneral, "lygGeneral");
            // 
            // lytFont
            // 
            this.lytFont.Control = this.fntFont;
            this.lytFont.Location = new System.Drawing.Point(0, 0);
            this.lytFont.Name = "lytFont";
            this.lytFont.Size = new System.Drawing.Size(669, 24);
            resources.ApplyResources(this.lytFont, "lytFont");
            this.lytFont.TextSize = new System.Drawing.Size(68, 14);
            // 
            // lytDateFormat
            // 
            this.lytDateFormat.Control = this.cbxDateFormat;
            this.lytDateFormat.Location = new System.Drawing.Point(0, 24);
            this.lytDateFormat.Name = "lytDateFormat";
            this.lytDateFormat.Size = new System.Drawing.Size(669, 24);
            resources.ApplyResources(this.lytDateFormat, "lytDateFormat");
            this.lytDateFormat.TextSize = new System.Drawing.Size(68, 14);
            // 
            // lytLabelFormat
            // 
            this.lytLabelFormat.Control = this.cbxLabelAlign;
            this.lytLabelFormat.Location = new System.Drawing.Point(0, 48);
            this.lytLabelFormat.Name = "lytLabelFormat";
            this.lytLabelFormat.Size = new System.Drawing.Size(669, 24);
            resources.ApplyResources(this.lytLabelFormat, "lytLabelFormat");
            this.lytLabelFormat.TextSize = new System.Drawing.Size(68, 14);
            // 
            // lytAddToStartup
            // 
            this.lytAddToStartup.Control = this.btnAddToStartup;
            this.lytAddToStartup.Location = new System.Drawing.Point(0, 120);
            this.lytAddToStartup.Name = "lytAddToStartup";
            this.lytAddToStartup.Size = new System.Drawing.Size(334, 26);
            this.lytAddToStartup.TextSize = new System.Drawing.Size(0, 0);
            this.lytAddToStartup.TextVisible = false;
            // 
            // lytRemoveFromStartup
            // 
            this.lytRemoveFromStartup.Control = this.btnRemoveFromStartup;
            this.lytRemoveFromStartup.Location = new System.Drawing.Point(334, 120);
            this.lytRemoveFromStartup.Name = "lytRemoveFromStartup";
            this.lytRemoveFromStartup.Size = new System.Drawing.Size(335, 26);
            this.lytRemoveFromStartup.TextSize = new System.Drawing.Size(0, 0);
            this.lytRemoveFromStartup.TextVisible = false;
            // 
            // lytCloseOnSave
            // 
            this.lytCloseOnSave.Control = this.chkCloseOnSave;
            this.lytCloseOnSave.Location = new System.Drawing.Point(334, 72);
            this.lytCloseOnSave.Name = "lytCloseOnSave";
            this.lytCloseOnSave.Size = new System.Drawing.Size(335, 24);
            this.lytCloseOnSave.TextSize = new System.Drawing.Size(0, 0);
            this.lytCloseOnSave.TextVisible = false;
            // 
            // lytCloseOnEsc
            // 
            this.lytCloseOnEsc.Control = this.chkCloseOnEsc;
            this.lytCloseOnEsc.Location = new System.Drawing.Point(0, 72);
            this.lytCloseOnEsc.Name = "lytCloseOnEsc";
            this.lytCloseOnEsc.Size = new System.Drawing.Size(334, 24);
            this.lytCloseOnEsc.TextSize = new System.Drawing.Size(0, 0);
            this.lytCloseOnEsc.TextVisible = false;
            // 
            // lytGroupedUcTransaction
            // 
            this.lytGroupedUcTransaction.Control = this.chkGroupedUcTransaction;
            this.lytGroupedUcTransaction.Location = new System.Drawing.Point(334, 96);
            this.lytGroupedUcTransaction.Name = "lytGroupedUcTransaction";
            this.lytGroupedUcTransaction.Size = new System.Drawing.Size(335, 24);
            this.lytGroupedUcTransaction.TextSize = new System.Drawing.Size(0, 0);
            this.lytGroupedUcTransaction.TextVisible = false;
            // 
            // lytDblClickToVehicleHistory
            // 
            this.lytDblClickToVehicleHistory.Control = this.chkDblClickToVehicleHistory;
            this.lytDblClickToVehicleHistory.Location = new System.Drawing.Point(0, 96);
            this.lytDblClickToVehicleHistory.Name = "lytDblClickToVehicleHistory";
            this.lytDblClickToVehicleHistory.Size = new System.Drawing.Size(334, 24);
            this.lytDblClickToVehicleHistory.TextSize = new System.Drawing.Size(0, 0);
            this.lytDblClickToVehicleHistory.TextVisible = false;
            // 
            // lytUppercase
            // 
            this.lytUppercase.Control = this.btnUppercaseData;
            this.lytUppercase.Location = new System.Drawing.Point(0, 231);
            this.lytUppercase.Name = "lytUppercase";
            this.lytUppercase.Size = new System.Drawing.Size(693, 26);
            this.lytUppercase.TextSize = new System.Drawing.Size(0, 0);
            this.lytUppercase.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 257);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(693, 53);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabPane1
            // 
            resources.ApplyResources(this.tabPane1, "tabPane1");
            this.tabPane1.Controls.Add(this.tabGeneral);
            this.tabPane1.Controls.Add(this.tabOptions);
            this.tabPane1.Name = "tabPane1";
            this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabGeneral,
            this.tabOptions});
            this.tabPane1.RegularSize = new System.Drawing.Size(731, 381);
            this.tabPane1.SelectedPage = this.tabGeneral;
            // 
            // tabGeneral
            // 
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Controls.Add(this.lytGeneral);
            this.tabGeneral.Name = "tabGeneral";
            // 
            // tabOptions
            // 
            resources.ApplyResources(this.tabOptions, "tabOptions");
            this.tabOptions.Controls.Add(this.propertyGridControl1);
            this.tabOptions.Controls.Add(this.propertyDescriptionControl1);
            this.tabOptions.Name = "tabOptions";
            // 
            // propertyGridControl1
            // 
            this.propertyGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.propertyGridControl1, "propertyGridControl1");
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControl1.CustomRecordCellEdit += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(this.PropertyGridControl1_CustomRecordCellEdit);
            this.propertyGridControl1.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.PropertyGridControl1_CellValueChanged);
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            resources.ApplyResources(this.propertyDescriptionControl1, "propertyDescriptionControl1");
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridControl1;
            this.propertyDescriptionControl1.TabStop = false;
            // 
            // FrmSettings
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabPane1);
            this.Controls.Add(this.btnOk);
            this.IconOptions.Image = global::NorbeRia.Properties.Resources.technology_16x16;
            this.Name = "FrmSettings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSettings_FormClosed);
            this.Load += new System.EventHandler(this.FrmSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lytGeneral)).EndInit();
            this.lytGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkGroupedUcTransaction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDblClickToVehicleHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLabelAlign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDateFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fntFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCloseOnSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCloseOnEsc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lygGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytDateFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytLabelFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytAddToStartup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytRemoveFromStartup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytCloseOnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytCloseOnEsc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytGroupedUcTransaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytDblClickToVehicleHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytUppercase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
            this.tabPane1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraBars.Navigation.TabPane tabPane1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabGeneral;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabOptions;
        private DevExpress.XtraLayout.LayoutControl lytGeneral;
        private DevExpress.XtraEditors.ComboBoxEdit cbxLabelAlign;
        private DevExpress.XtraEditors.ComboBoxEdit cbxDateFormat;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lytFont;
        private DevExpress.XtraLayout.LayoutControlItem lytDateFormat;
        private DevExpress.XtraLayout.LayoutControlItem lytLabelFormat;
        private DevExpress.XtraEditors.ButtonEdit fntFont;
        private System.Windows.Forms.FontDialog fontDialog1;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup lygGeneral;
        private DevExpress.XtraEditors.SimpleButton btnRemoveFromStartup;
        private DevExpress.XtraEditors.SimpleButton btnAddToStartup;
        private DevExpress.XtraLayout.LayoutControlItem lytAddToStartup;
        private DevExpress.XtraLayout.LayoutControlItem lytRemoveFromStartup;
        private DevExpress.XtraEditors.SimpleButton btnUppercaseData;
        private DevExpress.XtraLayout.LayoutControlItem lytUppercase;
        private DevExpress.XtraEditors.CheckEdit chkCloseOnSave;
        private DevExpress.XtraEditors.CheckEdit chkCloseOnEsc;
        private DevExpress.XtraLayout.LayoutControlItem lytCloseOnSave;
        private DevExpress.XtraLayout.LayoutControlItem lytCloseOnEsc;
        private DevExpress.XtraEditors.CheckEdit chkDblClickToVehicleHistory;
        private DevExpress.XtraLayout.LayoutControlItem lytDblClickToVehicleHistory;
        private DevExpress.XtraEditors.CheckEdit chkGroupedUcTransaction;
        private DevExpress.XtraLayout.LayoutControlItem lytGroupedUcTransaction;
    }
}
