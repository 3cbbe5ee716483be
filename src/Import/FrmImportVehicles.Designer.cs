using DevExpress.XtraEditors;

namespace NorbeRia.Import
{
    partial class FrmImportVehicles
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportVehicles));
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.btnLoadAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportFromExcel = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.BdgVehicle = new System.Windows.Forms.BindingSource(this.components);
            this.gvwVehicle = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlaque = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChassis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSiteId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpSite = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.colTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpType = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.colMarkId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpMark = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.tblFooter = new System.Windows.Forms.TableLayoutPanel();
            this.ofdExcel = new System.Windows.Forms.OpenFileDialog();
            this.btnClearAll = new DevExpress.XtraEditors.SimpleButton();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgVehicle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvwVehicle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpMark)).BeginInit();
            this.tblFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblHeader
            // 
            resources.ApplyResources(this.tblHeader, "tblHeader");
            this.tblHeader.Controls.Add(this.btnLoadAll, 0, 0);
            this.tblHeader.Controls.Add(this.btnImportFromExcel, 1, 0);
            this.tblHeader.Controls.Add(this.btnClearAll, 2, 0);
            this.tblHeader.Name = "tblHeader";
            // 
            // btnLoadAll
            // 
            resources.ApplyResources(this.btnLoadAll, "btnLoadAll");
            this.btnLoadAll.ImageOptions.Image = global::NorbeRia.Properties.Resources.listbullets_16x16;
            this.btnLoadAll.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnLoadAll.Name = "btnLoadAll";
            this.btnLoadAll.Click += new System.EventHandler(this.BtnLoadAll_Click);
            // 
            // btnImportFromExcel
            // 
            resources.ApplyResources(this.btnImportFromExcel, "btnImportFromExcel");
            this.btnImportFromExcel.ImageOptions.Image = global::NorbeRia.Properties.Resources.exporttoxls_16x16;
            this.btnImportFromExcel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnImportFromExcel.Name = "btnImportFromExcel";
            this.btnImportFromExcel.Click += new System.EventHandler(this.BtnImportFromExcel_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.BdgVehicle;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gvwVehicle;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLookUpSite,
            this.repositoryItemSearchLookUpType,
            this.repositoryItemSearchLookUpMark});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvwVehicle});
            // 
            // BdgVehicle
            // 
            this.BdgVehicle.DataSource = typeof(NorbeRia.Data.vehicle);
            // 
            // gvwVehicle
            // 
            this.gvwVehicle.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colPlaque,
            this.colChassis,
            this.colSiteId,
            this.colTypeId,
            this.colMarkId,
            this.colNotes});
            this.gvwVehicle.GridControl = this.gridControl1;
            this.gvwVehicle.Name = "gvwVehicle";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // colPlaque
            // 
            resources.ApplyResources(this.colPlaque, "colPlaque");
            this.colPlaque.FieldName = "Plaque";
            this.colPlaque.Name = "colPlaque";
            // 
            // colChassis
            // 
            resources.ApplyResources(this.colChassis, "colChassis");
            this.colChassis.FieldName = "Chassis";
            this.colChassis.Name = "colChassis";
            // 
            // colSiteId
            // 
            resources.ApplyResources(this.colSiteId, "colSiteId");
            this.colSiteId.ColumnEdit = this.repositoryItemSearchLookUpSite;
            this.colSiteId.FieldName = "SiteId";
            this.colSiteId.Name = "colSiteId";
            // 
            // repositoryItemSearchLookUpSite
            // 
            resources.ApplyResources(this.repositoryItemSearchLookUpSite, "repositoryItemSearchLookUpSite");
            this.repositoryItemSearchLookUpSite.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemSearchLookUpSite.Buttons"))))});
            this.repositoryItemSearchLookUpSite.Name = "repositoryItemSearchLookUpSite";
            // 
            // colTypeId
            // 
            resources.ApplyResources(this.colTypeId, "colTypeId");
            this.colTypeId.ColumnEdit = this.repositoryItemSearchLookUpType;
            this.colTypeId.FieldName = "TypeId";
            this.colTypeId.Name = "colTypeId";
            // 
            // repositoryItemSearchLookUpType
            // 
            resources.ApplyResources(this.repositoryItemSearchLookUpType, "repositoryItemSearchLookUpType");
            this.repositoryItemSearchLookUpType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemSearchLookUpType.Buttons"))))});
            this.repositoryItemSearchLookUpType.Name = "repositoryItemSearchLookUpType";
            // 
            // colMarkId
            // 
            resources.ApplyResources(this.colMarkId, "colMarkId");
            this.colMarkId.ColumnEdit = this.repositoryItemSearchLookUpMark;
            this.colMarkId.FieldName = "MarkId";
            this.colMarkId.Name = "colMarkId";
            // 
            // repositoryItemSearchLookUpMark
            // 
            resources.ApplyResources(this.repositoryItemSearchLookUpMark, "repositoryItemSearchLookUpMark");
            this.repositoryItemSearchLookUpMark.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemSearchLookUpMark.Buttons"))))});
            this.repositoryItemSearchLookUpMark.Name = "repositoryItemSearchLookUpMark";
            // 
            // colNotes
            // 
            resources.ApplyResources(this.colNotes, "colNotes");
            this.colNotes.FieldName = "Notes";
            this.colNotes.Name = "colNotes";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ImageOptions.Image = global::NorbeRia.Properties.Resources.apply_16x16;
            this.btnSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ImageOptions.Image = global::NorbeRia.Properties.Resources.cancel_16x16;
            this.btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnClose.Name = "btnClose";
            // 
            // tblFooter
            // 
            resources.ApplyResources(this.tblFooter, "tblFooter");
            this.tblFooter.Controls.Add(this.btnClose, 0, 0);
            this.tblFooter.Controls.Add(this.btnSave, 4, 0);
            this.tblFooter.Name = "tblFooter";
            // 
            // ofdExcel
            // 
            this.ofdExcel.FileName = "openFileDialog1";
            // 
            // btnClearAll
            // 
            resources.ApplyResources(this.btnClearAll, "btnClearAll");
            this.btnClearAll.ImageOptions.Image = global::NorbeRia.Properties.Resources.clearfilter_16x16;
            this.btnClearAll.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Click += new System.EventHandler(this.BtnClearAll_Click);
            // 
            // FrmImportVehicles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.tblFooter);
            this.Controls.Add(this.tblHeader);
            this.IconOptions.Image = global::NorbeRia.Properties.Resources.exporttoxls_16x16;
            this.Name = "FrmImportVehicles";
            this.Load += new System.EventHandler(this.FrmImportVehicles_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmImportVehicles_KeyDown);
            this.tblHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgVehicle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvwVehicle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpMark)).EndInit();
            this.tblFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvwVehicle;
        private System.Windows.Forms.BindingSource BdgVehicle;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colPlaque;
        private DevExpress.XtraGrid.Columns.GridColumn colChassis;
        private DevExpress.XtraGrid.Columns.GridColumn colSiteId;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeId;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkId;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpSite;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpType;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpMark;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.TableLayoutPanel tblFooter;
        private DevExpress.XtraEditors.SimpleButton btnLoadAll;
        private DevExpress.XtraEditors.SimpleButton btnImportFromExcel;
        private System.Windows.Forms.OpenFileDialog ofdExcel;
        private DevExpress.XtraEditors.SimpleButton btnClearAll;
    }
}
