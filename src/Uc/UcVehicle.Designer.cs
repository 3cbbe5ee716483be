namespace NorbeRia.Uc
{
    partial class UcVehicle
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcVehicle));
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.chkStatus = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearAll = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.ctxVehicle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMakeActiveInactive = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReload = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAddTransaction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRefreshStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImportFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMultipleTransaction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.BdgVehicle = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStatusId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChassis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlaque = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpColor = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.ctxVehicle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BdgVehicle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // tblHeader
            // 
            resources.ApplyResources(this.tblHeader, "tblHeader");
            this.tblHeader.Controls.Add(this.btnAdd, 0, 0);
            this.tblHeader.Controls.Add(this.btnEdit, 1, 0);
            this.tblHeader.Controls.Add(this.btnClose, 9, 0);
            this.tblHeader.Controls.Add(this.lblStatus, 3, 0);
            this.tblHeader.Controls.Add(this.chkStatus, 4, 0);
            this.tblHeader.Controls.Add(this.btnRefresh, 6, 0);
            this.tblHeader.Controls.Add(this.btnClearAll, 7, 0);
            this.tblHeader.Name = "tblHeader";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ImageOptions.Image = global::NorbeRia.Properties.Resources.add_16x16;
            this.btnAdd.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.ImageOptions.Image = global::NorbeRia.Properties.Resources.editname_16x16;
            this.btnEdit.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ImageOptions.Image = global::NorbeRia.Properties.Resources.close_16x16;
            this.btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // chkStatus
            // 
            resources.ApplyResources(this.chkStatus, "chkStatus");
            this.tblHeader.SetColumnSpan(this.chkStatus, 2);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("chkStatus.Properties.Buttons"))))});
            this.chkStatus.Popup += new System.EventHandler(this.ChkStatus_Popup);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRefresh.ImageOptions.Image = global::NorbeRia.Properties.Resources.lookup_reference_16x16;
            this.btnRefresh.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // btnClearAll
            // 
            resources.ApplyResources(this.btnClearAll, "btnClearAll");
            this.btnClearAll.ImageOptions.Image = global::NorbeRia.Properties.Resources.clearfilter_16x16;
            this.btnClearAll.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Click += new System.EventHandler(this.BtnClearAllFilter_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.ctxVehicle;
            this.gridControl1.DataSource = this.BdgVehicle;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLookUpColor});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // ctxVehicle
            // 
            this.ctxVehicle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAdd,
            this.mnuEdit,
            this.mnuDelete,
            this.mnuSep1,
            this.mnuMakeActiveInactive,
            this.mnuReload,
            this.mnuSep2,
            this.mnuAddTransaction,
            this.mnuRefreshStatus,
            this.mnuSep3,
            this.mnuImportFromExcel,
            this.mnuSep4,
            this.mnuMultipleTransaction,
            this.mnuSep5,
            this.mnuHistory});
            this.ctxVehicle.Name = "ctxEmployees";
            resources.ApplyResources(this.ctxVehicle, "ctxVehicle");
            // 
            // mnuAdd
            // 
            this.mnuAdd.Image = global::NorbeRia.Properties.Resources.add_16x16;
            resources.ApplyResources(this.mnuAdd, "mnuAdd");
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Image = global::NorbeRia.Properties.Resources.editname_16x16;
            resources.ApplyResources(this.mnuEdit, "mnuEdit");
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Image = global::NorbeRia.Properties.Resources.delete_16x16;
            resources.ApplyResources(this.mnuDelete, "mnuDelete");
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Click += new System.EventHandler(this.MnuDelete_Click);
            // 
            // mnuSep1
            // 
            this.mnuSep1.Name = "mnuSep1";
            resources.ApplyResources(this.mnuSep1, "mnuSep1");
            // 
            // mnuMakeActiveInactive
            // 
            this.mnuMakeActiveInactive.Image = global::NorbeRia.Properties.Resources.locknavigation_16x16;
            resources.ApplyResources(this.mnuMakeActiveInactive, "mnuMakeActiveInactive");
            this.mnuMakeActiveInactive.Name = "mnuMakeActiveInactive";
            this.mnuMakeActiveInactive.Click += new System.EventHandler(this.MnuMakeActiveInactive_Click);
            // 
            // mnuReload
            // 
            this.mnuReload.Image = global::NorbeRia.Properties.Resources.recurrence_16x16;
            resources.ApplyResources(this.mnuReload, "mnuReload");
            this.mnuReload.Name = "mnuReload";
            this.mnuReload.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // mnuSep2
            // 
            this.mnuSep2.Name = "mnuSep2";
            resources.ApplyResources(this.mnuSep2, "mnuSep2");
            // 
            // mnuAddTransaction
            // 
            this.mnuAddTransaction.Image = global::NorbeRia.Properties.Resources.chartsshowlegend_32x32;
            this.mnuAddTransaction.Name = "mnuAddTransaction";
            resources.ApplyResources(this.mnuAddTransaction, "mnuAddTransaction");
            this.mnuAddTransaction.Click += new System.EventHandler(this.MnuAddTransaction_Click);
            // 
            // mnuRefreshStatus
            // 
            this.mnuRefreshStatus.Image = global::NorbeRia.Properties.Resources.refresh2_16x16;
            resources.ApplyResources(this.mnuRefreshStatus, "mnuRefreshStatus");
            this.mnuRefreshStatus.Name = "mnuRefreshStatus";
            this.mnuRefreshStatus.Click += new System.EventHandler(this.MnuRefreshStatus_Click);
            // 
            // mnuSep3
            // 
            this.mnuSep3.Name = "mnuSep3";
            resources.ApplyResources(this.mnuSep3, "mnuSep3");
            // 
            // mnuImportFromExcel
            // 
            this.mnuImportFromExcel.Image = global::NorbeRia.Properties.Resources.exporttoxls_16x16;
            this.mnuImportFromExcel.Name = "mnuImportFromExcel";
            resources.ApplyResources(this.mnuImportFromExcel, "mnuImportFromExcel");
            this.mnuImportFromExcel.Click += new System.EventHandler(this.MnuImportFromExcel_Click);
            // 
            // mnuSep4
            // 
            this.mnuSep4.Name = "mnuSep4";
            resources.ApplyResources(this.mnuSep4, "mnuSep4");
            // 
            // mnuMultipleTransaction
            // 
            this.mnuMultipleTransaction.Image = global::NorbeRia.Properties.Resources.calculatenow_16x16;
            this.mnuMultipleTransaction.Name = "mnuMultipleTransaction";
            resources.ApplyResources(this.mnuMultipleTransaction, "mnuMultipleTransaction");
            this.mnuMultipleTransaction.Click += new System.EventHandler(this.MnuMultipleTransaction_Click);
            // 
            // mnuSep5
            // 
            this.mnuSep5.Name = "mnuSep5";
            resources.ApplyResources(this.mnuSep5, "mnuSep5");
            // 
            // mnuHistory
            // 
            this.mnuHistory.Image = global::NorbeRia.Properties.Resources.switchtimescalesto_16x16;
            this.mnuHistory.Name = "mnuHistory";
            resources.ApplyResources(this.mnuHistory, "mnuHistory");
            this.mnuHistory.Click += new System.EventHandler(this.MnuHistory_Click);
            // 
            // BdgVehicle
            // 
            this.BdgVehicle.DataSource = typeof(NorbeRia.Data.vehicle);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStatusId,
            this.colCreatedAt,
            this.colCreatedBy,
            this.colUpdatedAt,
            this.colUpdatedBy,
            this.colStatusColor,
            this.colStatus2,
            this.colSite,
            this.colChassis,
            this.colMark,
            this.colName,
            this.colNotes,
            this.colPlaque,
            this.colTypeId,
            this.colId});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridView1_RowCellStyle);
            this.gridView1.DoubleClick += new System.EventHandler(this.GridView1_DoubleClick);
            // 
            // colStatusId
            // 
            resources.ApplyResources(this.colStatusId, "colStatusId");
            this.colStatusId.FieldName = "status.Name";
            this.colStatusId.MinWidth = 22;
            this.colStatusId.Name = "colStatusId";
            // 
            // colCreatedAt
            // 
            resources.ApplyResources(this.colCreatedAt, "colCreatedAt");
            this.colCreatedAt.FieldName = "CreatedAt";
            this.colCreatedAt.MinWidth = 22;
            this.colCreatedAt.Name = "colCreatedAt";
            // 
            // colCreatedBy
            // 
            resources.ApplyResources(this.colCreatedBy, "colCreatedBy");
            this.colCreatedBy.FieldName = "CreatedBy";
            this.colCreatedBy.MinWidth = 22;
            this.colCreatedBy.Name = "colCreatedBy";
            // 
            // colUpdatedAt
            // 
            resources.ApplyResources(this.colUpdatedAt, "colUpdatedAt");
            this.colUpdatedAt.FieldName = "UpdatedAt";
            this.colUpdatedAt.MinWidth = 22;
            this.colUpdatedAt.Name = "colUpdatedAt";
            // 
            // colUpdatedBy
            // 
            resources.ApplyResources(this.colUpdatedBy, "colUpdatedBy");
            this.colUpdatedBy.FieldName = "UpdatedBy";
            this.colUpdatedBy.MinWidth = 22;
            this.colUpdatedBy.Name = "colUpdatedBy";
            // 
            // colStatusColor
            // 
            resources.ApplyResources(this.colStatusColor, "colStatusColor");
            this.colStatusColor.FieldName = "status.BgColor";
            this.colStatusColor.MinWidth = 22;
            this.colStatusColor.Name = "colStatusColor";
            // 
            // colSite
            // 
            resources.ApplyResources(this.colSite, "colSite");
            this.colSite.FieldName = "definition.Name";
            this.colSite.Name = "colSite";
            // 
            // colChassis
            // 
            resources.ApplyResources(this.colChassis, "colChassis");
            this.colChassis.FieldName = "Chassis";
            this.colChassis.Name = "colChassis";
            // 
            // colMark
            // 
            resources.ApplyResources(this.colMark, "colMark");
            this.colMark.FieldName = "definition2.Name";
            this.colMark.Name = "colMark";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // colNotes
            // 
            this.colNotes.FieldName = "Notes";
            this.colNotes.Name = "colNotes";
            resources.ApplyResources(this.colNotes, "colNotes");
            // 
            // colPlaque
            // 
            resources.ApplyResources(this.colPlaque, "colPlaque");
            this.colPlaque.FieldName = "Plaque";
            this.colPlaque.Name = "colPlaque";
            // 
            // colTypeId
            // 
            resources.ApplyResources(this.colTypeId, "colTypeId");
            this.colTypeId.FieldName = "definition1.Name";
            this.colTypeId.Name = "colTypeId";
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            resources.ApplyResources(this.colId, "colId");
            // 
            // colStatus2
            // 
            resources.ApplyResources(this.colStatus2, "colStatus2");
            this.colStatus2.FieldName = "definition3.Name";
            this.colStatus2.Name = "colStatus2";
            // 
            // repositoryItemSearchLookUpColor
            // 
            resources.ApplyResources(this.repositoryItemSearchLookUpColor, "repositoryItemSearchLookUpColor");
            this.repositoryItemSearchLookUpColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemSearchLookUpColor.Buttons"))))});
            this.repositoryItemSearchLookUpColor.Name = "repositoryItemSearchLookUpColor";
            this.repositoryItemSearchLookUpColor.PopupView = this.repositoryItemSearchLookUpEdit1View;
            // 
            // repositoryItemSearchLookUpEdit1View
            // 
            this.repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
            this.repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // UcVehicle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.tblHeader);
            this.Name = "UcVehicle";
            this.Load += new System.EventHandler(this.UcVehicle_Load);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ctxVehicle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BdgVehicle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource BdgVehicle;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private System.Windows.Forms.ContextMenuStrip ctxVehicle;
        private System.Windows.Forms.ToolStripMenuItem mnuAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuReload;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpColor;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.CheckedComboBoxEdit chkStatus;
        private System.Windows.Forms.Label lblStatus;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusId;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdatedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusColor;
        private System.Windows.Forms.ToolStripMenuItem mnuMakeActiveInactive;
        private DevExpress.XtraEditors.SimpleButton btnClearAll;
        private System.Windows.Forms.ToolStripSeparator mnuSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuRefreshStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colSite;
        private System.Windows.Forms.ToolStripSeparator mnuSep2;
        private DevExpress.XtraGrid.Columns.GridColumn colChassis;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colPlaque;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeId;
        private System.Windows.Forms.ToolStripMenuItem mnuAddTransaction;
        private System.Windows.Forms.ToolStripMenuItem mnuHistory;
        private System.Windows.Forms.ToolStripSeparator mnuSep3;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuMultipleTransaction;
        private System.Windows.Forms.ToolStripSeparator mnuSep4;
        private System.Windows.Forms.ToolStripSeparator mnuSep5;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus2;
    }
}
