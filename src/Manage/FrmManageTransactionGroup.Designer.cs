namespace NorbeRia.Manage
{
	public partial class FrmManageTransactionGroup : DevExpress.XtraEditors.XtraForm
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
			if (disposing && components != null)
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
			components = new System.ComponentModel.Container();
			dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
			btnSave = new DevExpress.XtraEditors.SimpleButton();
			gridControl1 = new DevExpress.XtraGrid.GridControl();
			ctxTransactions = new System.Windows.Forms.ContextMenuStrip(components);
			mnuImage = new System.Windows.Forms.ToolStripMenuItem();
			bdgAllTransactions = new System.Windows.Forms.BindingSource(components);
			gvwTransactions = new DevExpress.XtraGrid.Views.Grid.GridView();
			colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			colIssueDate = new DevExpress.XtraGrid.Columns.GridColumn();
			colExpiryDate = new DevExpress.XtraGrid.Columns.GridColumn();
			colImage = new DevExpress.XtraGrid.Columns.GridColumn();
			colUpdatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
			colUpdatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
			colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
			colCreatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
			colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
			TransactionTypeIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
			BdgTransaction = new System.Windows.Forms.BindingSource(components);
			VehicleStateIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			VehicleIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
			DateDateEdit = new DevExpress.XtraEditors.DateEdit();
			CompanyIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
			Root = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			ItemForTransactionTypeId = new DevExpress.XtraLayout.LayoutControlItem();
			ItemForVehicleId = new DevExpress.XtraLayout.LayoutControlItem();
			ItemForDate = new DevExpress.XtraLayout.LayoutControlItem();
			ItemForCompanyId = new DevExpress.XtraLayout.LayoutControlItem();
			ItemForVehicleStateId = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			lytCancel = new DevExpress.XtraLayout.LayoutControlItem();
			lytSave = new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			colStatusId = new DevExpress.XtraGrid.Columns.GridColumn();
			repositoryItemSearchLookUpStatus = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
			repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
			((System.ComponentModel.ISupportInitialize)dataLayoutControl1).BeginInit();
			dataLayoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
			ctxTransactions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)bdgAllTransactions).BeginInit();
			((System.ComponentModel.ISupportInitialize)gvwTransactions).BeginInit();
			((System.ComponentModel.ISupportInitialize)TransactionTypeIdSearchLookUpEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)BdgTransaction).BeginInit();
			((System.ComponentModel.ISupportInitialize)VehicleStateIdSearchLookUpEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)VehicleIdSearchLookUpEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)DateDateEdit.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)DateDateEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)CompanyIdSearchLookUpEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)Root).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)ItemForTransactionTypeId).BeginInit();
			((System.ComponentModel.ISupportInitialize)ItemForVehicleId).BeginInit();
			((System.ComponentModel.ISupportInitialize)ItemForDate).BeginInit();
			((System.ComponentModel.ISupportInitialize)ItemForCompanyId).BeginInit();
			((System.ComponentModel.ISupportInitialize)ItemForVehicleStateId).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)lytCancel).BeginInit();
			((System.ComponentModel.ISupportInitialize)lytSave).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemSearchLookUpStatus).BeginInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemSearchLookUpEdit1View).BeginInit();
			SuspendLayout();
			// 
			// dataLayoutControl1
			// 
			dataLayoutControl1.Controls.Add(btnSave);
			dataLayoutControl1.Controls.Add(gridControl1);
			dataLayoutControl1.Controls.Add(TransactionTypeIdSearchLookUpEdit);
			dataLayoutControl1.Controls.Add(VehicleStateIdSearchLookUpEdit);
			dataLayoutControl1.Controls.Add(btnCancel);
			dataLayoutControl1.Controls.Add(VehicleIdSearchLookUpEdit);
			dataLayoutControl1.Controls.Add(DateDateEdit);
			dataLayoutControl1.Controls.Add(CompanyIdSearchLookUpEdit);
			dataLayoutControl1.DataSource = BdgTransaction;
			dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
			dataLayoutControl1.Name = "dataLayoutControl1";
			dataLayoutControl1.Root = Root;
			dataLayoutControl1.Size = new System.Drawing.Size(1183, 455);
			dataLayoutControl1.TabIndex = 0;
			dataLayoutControl1.Text = "dataLayoutControl1";
			// 
			// btnSave
			// 
			btnSave.ImageOptions.Image = Properties.Resources.apply_16x16;
			btnSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			btnSave.Location = new System.Drawing.Point(975, 417);
			btnSave.Name = "btnSave";
			btnSave.Size = new System.Drawing.Size(196, 26);
			btnSave.StyleController = dataLayoutControl1;
			btnSave.TabIndex = 9;
			btnSave.Text = "Save";
			btnSave.Click += BtnSave_Click;
			// 
			// gridControl1
			// 
			gridControl1.ContextMenuStrip = ctxTransactions;
			gridControl1.DataSource = bdgAllTransactions;
			gridControl1.Location = new System.Drawing.Point(12, 60);
			gridControl1.MainView = gvwTransactions;
			gridControl1.Name = "gridControl1";
			gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemSearchLookUpStatus });
			gridControl1.Size = new System.Drawing.Size(1159, 353);
			gridControl1.TabIndex = 7;
			gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvwTransactions });
			// 
			// ctxTransactions
			// 
			ctxTransactions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuImage });
			ctxTransactions.Name = "ctxTransactions";
			ctxTransactions.Size = new System.Drawing.Size(108, 26);
			// 
			// mnuImage
			// 
			mnuImage.Image = Properties.Resources.list_16x16;
			mnuImage.Name = "mnuImage";
			mnuImage.Size = new System.Drawing.Size(107, 22);
			mnuImage.Text = "Image";
			mnuImage.Click += MnuImage_Click;
			// 
			// bdgAllTransactions
			// 
			bdgAllTransactions.DataSource = typeof(Data.transaction);
			// 
			// gvwTransactions
			// 
			gvwTransactions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colPrice, colIssueDate, colExpiryDate, colStatusId, colNotes, colImage, colUpdatedAt, colUpdatedBy, colCreatedAt, colCreatedBy });
			gvwTransactions.GridControl = gridControl1;
			gvwTransactions.Name = "gvwTransactions";
			// 
			// colPrice
			// 
			colPrice.Caption = "Price";
			colPrice.FieldName = "Price";
			colPrice.Name = "colPrice";
			colPrice.Visible = true;
			colPrice.VisibleIndex = 1;
			// 
			// colIssueDate
			// 
			colIssueDate.Caption = "Issue Date";
			colIssueDate.FieldName = "IssueDate";
			colIssueDate.Name = "colIssueDate";
			colIssueDate.Visible = true;
			colIssueDate.VisibleIndex = 0;
			// 
			// colExpiryDate
			// 
			colExpiryDate.Caption = "Expiry Date";
			colExpiryDate.FieldName = "ExpiryDate";
			colExpiryDate.Name = "colExpiryDate";
			colExpiryDate.Visible = true;
			colExpiryDate.VisibleIndex = 2;
			// 
			// colImage
			// 
			colImage.Caption = "Image";
			colImage.FieldName = "Image";
			colImage.Name = "colImage";
			// 
			// colUpdatedAt
			// 
			colUpdatedAt.Caption = "Updated At";
			colUpdatedAt.FieldName = "UpdatedAt";
			colUpdatedAt.Name = "colUpdatedAt";
			// 
			// colUpdatedBy
			// 
			colUpdatedBy.Caption = "Updated By";
			colUpdatedBy.FieldName = "UpdatedBy";
			colUpdatedBy.Name = "colUpdatedBy";
			// 
			// colNotes
			// 
			colNotes.Caption = "Notes";
			colNotes.FieldName = "Notes";
			colNotes.Name = "colNotes";
			colNotes.Visible = true;
			colNotes.VisibleIndex = 4;
			// 
			// colCreatedAt
			// 
			colCreatedAt.FieldName = "CreatedAt";
			colCreatedAt.Name = "colCreatedAt";
			// 
			// colCreatedBy
			// 
			colCreatedBy.FieldName = "CreatedBy";
			colCreatedBy.Name = "colCreatedBy";
			// 
			// TransactionTypeIdSearchLookUpEdit
			// 
			TransactionTypeIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "TransactionTypeId", true));
			TransactionTypeIdSearchLookUpEdit.Location = new System.Drawing.Point(506, 12);
			TransactionTypeIdSearchLookUpEdit.Name = "TransactionTypeIdSearchLookUpEdit";
			TransactionTypeIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
			TransactionTypeIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			TransactionTypeIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			TransactionTypeIdSearchLookUpEdit.Properties.NullText = "";
			TransactionTypeIdSearchLookUpEdit.Size = new System.Drawing.Size(277, 20);
			TransactionTypeIdSearchLookUpEdit.StyleController = dataLayoutControl1;
			TransactionTypeIdSearchLookUpEdit.TabIndex = 4;
			// 
			// BdgTransaction
			// 
			BdgTransaction.DataSource = typeof(Data.transaction);
			// 
			// VehicleStateIdSearchLookUpEdit
			// 
			VehicleStateIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "VehicleStateId", true));
			VehicleStateIdSearchLookUpEdit.Location = new System.Drawing.Point(894, 12);
			VehicleStateIdSearchLookUpEdit.Name = "VehicleStateIdSearchLookUpEdit";
			VehicleStateIdSearchLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			VehicleStateIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
			VehicleStateIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			VehicleStateIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			VehicleStateIdSearchLookUpEdit.Properties.NullText = "";
			VehicleStateIdSearchLookUpEdit.Size = new System.Drawing.Size(277, 20);
			VehicleStateIdSearchLookUpEdit.StyleController = dataLayoutControl1;
			VehicleStateIdSearchLookUpEdit.TabIndex = 5;
			// 
			// btnCancel
			// 
			btnCancel.ImageOptions.Image = Properties.Resources.cancel_16x16;
			btnCancel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			btnCancel.Location = new System.Drawing.Point(12, 417);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(196, 26);
			btnCancel.StyleController = dataLayoutControl1;
			btnCancel.TabIndex = 8;
			btnCancel.Text = "Cancel";
			btnCancel.Click += BtnCancel_Click;
			// 
			// VehicleIdSearchLookUpEdit
			// 
			VehicleIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "VehicleId", true));
			VehicleIdSearchLookUpEdit.Location = new System.Drawing.Point(119, 12);
			VehicleIdSearchLookUpEdit.Name = "VehicleIdSearchLookUpEdit";
			VehicleIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
			VehicleIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			VehicleIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			VehicleIdSearchLookUpEdit.Properties.NullText = "";
			VehicleIdSearchLookUpEdit.Size = new System.Drawing.Size(276, 20);
			VehicleIdSearchLookUpEdit.StyleController = dataLayoutControl1;
			VehicleIdSearchLookUpEdit.TabIndex = 10;
			// 
			// DateDateEdit
			// 
			DateDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "Date", true));
			DateDateEdit.EditValue = null;
			DateDateEdit.Location = new System.Drawing.Point(119, 36);
			DateDateEdit.Name = "DateDateEdit";
			DateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			DateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			DateDateEdit.Size = new System.Drawing.Size(276, 20);
			DateDateEdit.StyleController = dataLayoutControl1;
			DateDateEdit.TabIndex = 11;
			// 
			// CompanyIdSearchLookUpEdit
			// 
			CompanyIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "CompanyId", true));
			CompanyIdSearchLookUpEdit.Location = new System.Drawing.Point(506, 36);
			CompanyIdSearchLookUpEdit.Name = "CompanyIdSearchLookUpEdit";
			CompanyIdSearchLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			CompanyIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
			CompanyIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			CompanyIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			CompanyIdSearchLookUpEdit.Properties.NullText = "";
			CompanyIdSearchLookUpEdit.Size = new System.Drawing.Size(277, 20);
			CompanyIdSearchLookUpEdit.StyleController = dataLayoutControl1;
			CompanyIdSearchLookUpEdit.TabIndex = 12;
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1, layoutControlItem1, lytCancel, lytSave, emptySpaceItem1 });
			Root.Name = "Root";
			Root.Size = new System.Drawing.Size(1183, 455);
			Root.TextVisible = false;
			// 
			// layoutControlGroup1
			// 
			layoutControlGroup1.AllowDrawBackground = false;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { ItemForTransactionTypeId, ItemForVehicleId, ItemForDate, ItemForCompanyId, ItemForVehicleStateId });
			layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			layoutControlGroup1.Name = "autoGeneratedGroup0";
			layoutControlGroup1.Size = new System.Drawing.Size(1163, 48);
			// 
			// ItemForTransactionTypeId
			// 
			ItemForTransactionTypeId.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			ItemForTransactionTypeId.AppearanceItemCaption.Options.UseBackColor = true;
			ItemForTransactionTypeId.Control = TransactionTypeIdSearchLookUpEdit;
			ItemForTransactionTypeId.Location = new System.Drawing.Point(387, 0);
			ItemForTransactionTypeId.Name = "ItemForTransactionTypeId";
			ItemForTransactionTypeId.Size = new System.Drawing.Size(388, 24);
			ItemForTransactionTypeId.Text = "Transaction Type";
			ItemForTransactionTypeId.TextSize = new System.Drawing.Size(95, 14);
			// 
			// ItemForVehicleId
			// 
			ItemForVehicleId.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			ItemForVehicleId.AppearanceItemCaption.Options.UseBackColor = true;
			ItemForVehicleId.Control = VehicleIdSearchLookUpEdit;
			ItemForVehicleId.Location = new System.Drawing.Point(0, 0);
			ItemForVehicleId.Name = "ItemForVehicleId";
			ItemForVehicleId.Size = new System.Drawing.Size(387, 24);
			ItemForVehicleId.Text = "Vehicle";
			ItemForVehicleId.TextSize = new System.Drawing.Size(95, 14);
			// 
			// ItemForDate
			// 
			ItemForDate.Control = DateDateEdit;
			ItemForDate.Location = new System.Drawing.Point(0, 24);
			ItemForDate.Name = "ItemForDate";
			ItemForDate.Size = new System.Drawing.Size(387, 24);
			ItemForDate.Text = "Date";
			ItemForDate.TextSize = new System.Drawing.Size(95, 14);
			// 
			// ItemForCompanyId
			// 
			ItemForCompanyId.Control = CompanyIdSearchLookUpEdit;
			ItemForCompanyId.Location = new System.Drawing.Point(387, 24);
			ItemForCompanyId.Name = "ItemForCompanyId";
			ItemForCompanyId.Size = new System.Drawing.Size(388, 24);
			ItemForCompanyId.Text = "Company";
			ItemForCompanyId.TextSize = new System.Drawing.Size(95, 14);
			// 
			// ItemForVehicleStateId
			// 
			ItemForVehicleStateId.Control = VehicleStateIdSearchLookUpEdit;
			ItemForVehicleStateId.Location = new System.Drawing.Point(775, 0);
			ItemForVehicleStateId.Name = "ItemForVehicleStateId";
			ItemForVehicleStateId.Size = new System.Drawing.Size(388, 48);
			ItemForVehicleStateId.Text = "Vehicle State";
			ItemForVehicleStateId.TextSize = new System.Drawing.Size(95, 14);
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = gridControl1;
			layoutControlItem1.Location = new System.Drawing.Point(0, 48);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new System.Drawing.Size(1163, 357);
			layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem1.TextVisible = false;
			// 
			// lytCancel
			// 
			lytCancel.Control = btnCancel;
			lytCancel.Location = new System.Drawing.Point(0, 405);
			lytCancel.MaxSize = new System.Drawing.Size(200, 30);
			lytCancel.MinSize = new System.Drawing.Size(200, 30);
			lytCancel.Name = "lytCancel";
			lytCancel.Size = new System.Drawing.Size(200, 30);
			lytCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			lytCancel.Text = "Cancel";
			lytCancel.TextSize = new System.Drawing.Size(0, 0);
			lytCancel.TextVisible = false;
			// 
			// lytSave
			// 
			lytSave.Control = btnSave;
			lytSave.Location = new System.Drawing.Point(963, 405);
			lytSave.MaxSize = new System.Drawing.Size(200, 30);
			lytSave.MinSize = new System.Drawing.Size(200, 30);
			lytSave.Name = "lytSave";
			lytSave.Size = new System.Drawing.Size(200, 30);
			lytSave.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			lytSave.Text = "Save";
			lytSave.TextSize = new System.Drawing.Size(0, 0);
			lytSave.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			emptySpaceItem1.AllowHotTrack = false;
			emptySpaceItem1.Location = new System.Drawing.Point(200, 405);
			emptySpaceItem1.Name = "emptySpaceItem1";
			emptySpaceItem1.Size = new System.Drawing.Size(763, 30);
			emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// colStatusId
			// 
			colStatusId.Caption = "Status";
			colStatusId.ColumnEdit = repositoryItemSearchLookUpStatus;
			colStatusId.FieldName = "StatusId";
			colStatusId.Name = "colStatusId";
			colStatusId.Visible = true;
			colStatusId.VisibleIndex = 3;
			// 
			// repositoryItemSearchLookUpStatus
			// 
			repositoryItemSearchLookUpStatus.AutoHeight = false;
			repositoryItemSearchLookUpStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			repositoryItemSearchLookUpStatus.Name = "repositoryItemSearchLookUpStatus";
			repositoryItemSearchLookUpStatus.PopupView = repositoryItemSearchLookUpEdit1View;
			// 
			// repositoryItemSearchLookUpEdit1View
			// 
			repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
			repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
			repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
			// 
			// FrmManageTransactionGroup
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1183, 455);
			Controls.Add(dataLayoutControl1);
			IconOptions.Image = Properties.Resources.chartsshowlegend_32x32;
			Name = "FrmManageTransactionGroup";
			Text = "Manage Transaction Group";
			Load += FrmManageTransactionGroup_Load;
			Shown += FrmManageTransactionGroup_Shown;
			KeyDown += FrmManageTransactionGroup_KeyDown;
			((System.ComponentModel.ISupportInitialize)dataLayoutControl1).EndInit();
			dataLayoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
			ctxTransactions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)bdgAllTransactions).EndInit();
			((System.ComponentModel.ISupportInitialize)gvwTransactions).EndInit();
			((System.ComponentModel.ISupportInitialize)TransactionTypeIdSearchLookUpEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)BdgTransaction).EndInit();
			((System.ComponentModel.ISupportInitialize)VehicleStateIdSearchLookUpEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)VehicleIdSearchLookUpEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)DateDateEdit.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)DateDateEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)CompanyIdSearchLookUpEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)Root).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)ItemForTransactionTypeId).EndInit();
			((System.ComponentModel.ISupportInitialize)ItemForVehicleId).EndInit();
			((System.ComponentModel.ISupportInitialize)ItemForDate).EndInit();
			((System.ComponentModel.ISupportInitialize)ItemForCompanyId).EndInit();
			((System.ComponentModel.ISupportInitialize)ItemForVehicleStateId).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)lytCancel).EndInit();
			((System.ComponentModel.ISupportInitialize)lytSave).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemSearchLookUpStatus).EndInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemSearchLookUpEdit1View).EndInit();
			ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private System.Windows.Forms.BindingSource BdgTransaction;
		private DevExpress.XtraEditors.SearchLookUpEdit TransactionTypeIdSearchLookUpEdit;
		private DevExpress.XtraEditors.SearchLookUpEdit VehicleStateIdSearchLookUpEdit;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem ItemForTransactionTypeId;
		private DevExpress.XtraLayout.LayoutControlItem ItemForVehicleStateId;
		private DevExpress.XtraEditors.SimpleButton btnSave;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gvwTransactions;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem lytCancel;
		private DevExpress.XtraLayout.LayoutControlItem lytSave;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.SearchLookUpEdit VehicleIdSearchLookUpEdit;
		private DevExpress.XtraLayout.LayoutControlItem ItemForVehicleId;
		private System.Windows.Forms.BindingSource bdgAllTransactions;
		private DevExpress.XtraGrid.Columns.GridColumn colPrice;
		private DevExpress.XtraGrid.Columns.GridColumn colIssueDate;
		private DevExpress.XtraGrid.Columns.GridColumn colExpiryDate;
		private DevExpress.XtraGrid.Columns.GridColumn colImage;
		private DevExpress.XtraGrid.Columns.GridColumn colUpdatedAt;
		private DevExpress.XtraGrid.Columns.GridColumn colUpdatedBy;
		private DevExpress.XtraGrid.Columns.GridColumn colNotes;
		private DevExpress.XtraEditors.DateEdit DateDateEdit;
		private DevExpress.XtraLayout.LayoutControlItem ItemForDate;
		private DevExpress.XtraLayout.LayoutControlItem ItemForCompanyId;
		private DevExpress.XtraGrid.Columns.GridColumn colCreatedAt;
		private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
		private DevExpress.XtraEditors.SearchLookUpEdit CompanyIdSearchLookUpEdit;
		private System.Windows.Forms.ContextMenuStrip ctxTransactions;
		private System.Windows.Forms.ToolStripMenuItem mnuImage;
		private DevExpress.XtraGrid.Columns.GridColumn colStatusId;
		private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpStatus;
		private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
	}
}
