namespace NorbeRia.Uc
{
    partial class UcAccount
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcAccount));
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.chkStatus = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearAll = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.ctxAccount = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMakeActiveInactive = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRefreshStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.BdgAccount = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpColor = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.ctxAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BdgAccount)).BeginInit();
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
            this.gridControl1.ContextMenuStrip = this.ctxAccount;
            this.gridControl1.DataSource = this.BdgAccount;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLookUpColor});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // ctxAccount
            // 
            this.ctxAccount.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAdd,
            this.mnuEdit,
            this.mnuDelete,
            this.mnuSep2,
            this.mnuMakeActiveInactive,
            this.mnuReload,
            this.toolStripSeparator1,
            this.mnuRefreshStatus});
            this.ctxAccount.Name = "ctxEmployees";
            resources.ApplyResources(this.ctxAccount, "ctxAccount");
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
            // mnuSep2
            // 
            this.mnuSep2.Name = "mnuSep2";
            resources.ApplyResources(this.mnuSep2, "mnuSep2");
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mnuRefreshStatus
            // 
            this.mnuRefreshStatus.Image = global::NorbeRia.Properties.Resources.refresh2_16x16;
            resources.ApplyResources(this.mnuRefreshStatus, "mnuRefreshStatus");
            this.mnuRefreshStatus.Name = "mnuRefreshStatus";
            this.mnuRefreshStatus.Click += new System.EventHandler(this.MnuRefreshStatus_Click);
            // 
            // BdgAccount
            // 
            this.BdgAccount.DataSource = typeof(NorbeRia.Data.account);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colPhone,
            this.colAddress,
            this.colEmail,
            this.colNotes,
            this.colStatusId,
            this.colCreatedAt,
            this.colCreatedBy,
            this.colUpdatedAt,
            this.colUpdatedBy,
            this.colStatusColor,
            this.colSite});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridView1_RowCellStyle);
            this.gridView1.DoubleClick += new System.EventHandler(this.GridView1_DoubleClick);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 22;
            this.colName.Name = "colName";
            // 
            // colPhone
            // 
            resources.ApplyResources(this.colPhone, "colPhone");
            this.colPhone.FieldName = "Phone";
            this.colPhone.MinWidth = 22;
            this.colPhone.Name = "colPhone";
            // 
            // colAddress
            // 
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.FieldName = "Address";
            this.colAddress.MinWidth = 22;
            this.colAddress.Name = "colAddress";
            // 
            // colEmail
            // 
            resources.ApplyResources(this.colEmail, "colEmail");
            this.colEmail.FieldName = "Email";
            this.colEmail.MinWidth = 22;
            this.colEmail.Name = "colEmail";
            // 
            // colNotes
            // 
            resources.ApplyResources(this.colNotes, "colNotes");
            this.colNotes.FieldName = "Notes";
            this.colNotes.MinWidth = 22;
            this.colNotes.Name = "colNotes";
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
            // UcAccount
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.tblHeader);
            this.Name = "UcAccount";
            this.Load += new System.EventHandler(this.UcAccount_Load);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ctxAccount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BdgAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource BdgAccount;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private System.Windows.Forms.ContextMenuStrip ctxAccount;
        private System.Windows.Forms.ToolStripMenuItem mnuAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuReload;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpColor;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.CheckedComboBoxEdit chkStatus;
        private System.Windows.Forms.Label lblStatus;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusId;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdatedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusColor;
        private System.Windows.Forms.ToolStripMenuItem mnuMakeActiveInactive;
        private DevExpress.XtraEditors.SimpleButton btnClearAll;
        private System.Windows.Forms.ToolStripSeparator mnuSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuRefreshStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colSite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
