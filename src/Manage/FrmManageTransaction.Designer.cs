namespace NorbeRia.Manage
{
    partial class FrmManageTransaction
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageTransaction));
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            DateDateEdit = new DevExpress.XtraEditors.DateEdit();
            BdgTransaction = new System.Windows.Forms.BindingSource(components);
            VehicleIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            TransactionTypeIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            VehicleStateIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            PriceTextEdit = new DevExpress.XtraEditors.TextEdit();
            IssueDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            ExpiryDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            ImageTextEdit = new DevExpress.XtraEditors.TextEdit();
            CompanyIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            StatusIdSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            NotesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            imgImage = new DevExpress.XtraEditors.PictureEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ItemForDate = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForVehicleId = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForTransactionTypeId = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForVehicleStateId = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForPrice = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForIssueDate = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForExpiryDate = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForStatusId = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForNotes = new DevExpress.XtraLayout.LayoutControlItem();
            lytCancel = new DevExpress.XtraLayout.LayoutControlItem();
            lytSave = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            lytImage = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForCompanyId = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForImage = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(dataLayoutControl1)).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BdgTransaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(VehicleIdSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TransactionTypeIdSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(VehicleStateIdSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PriceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(IssueDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(IssueDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ExpiryDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ExpiryDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ImageTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CompanyIdSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(StatusIdSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(NotesMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(imgImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForVehicleId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForTransactionTypeId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForVehicleStateId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForIssueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForExpiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForStatusId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lytCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lytSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lytImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForCompanyId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForImage)).BeginInit();
            SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(btnSave);
            dataLayoutControl1.Controls.Add(btnCancel);
            dataLayoutControl1.Controls.Add(DateDateEdit);
            dataLayoutControl1.Controls.Add(VehicleIdSearchLookUpEdit);
            dataLayoutControl1.Controls.Add(TransactionTypeIdSearchLookUpEdit);
            dataLayoutControl1.Controls.Add(VehicleStateIdSearchLookUpEdit);
            dataLayoutControl1.Controls.Add(PriceTextEdit);
            dataLayoutControl1.Controls.Add(IssueDateDateEdit);
            dataLayoutControl1.Controls.Add(ExpiryDateDateEdit);
            dataLayoutControl1.Controls.Add(ImageTextEdit);
            dataLayoutControl1.Controls.Add(CompanyIdSearchLookUpEdit);
            dataLayoutControl1.Controls.Add(StatusIdSearchLookUpEdit);
            dataLayoutControl1.Controls.Add(NotesMemoEdit);
            dataLayoutControl1.Controls.Add(imgImage);
            dataLayoutControl1.DataSource = BdgTransaction;
            resources.ApplyResources(dataLayoutControl1, "dataLayoutControl1");
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.Root = Root;
            // 
            // btnSave
            // 
            btnSave.ImageOptions.Image = global::NorbeRia.Properties.Resources.apply_16x16;
            btnSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.Name = "btnSave";
            btnSave.StyleController = dataLayoutControl1;
            btnSave.Click += new System.EventHandler(BtnSave_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.ImageOptions.Image = global::NorbeRia.Properties.Resources.cancel_16x16;
            btnCancel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.StyleController = dataLayoutControl1;
            btnCancel.Click += new System.EventHandler(BtnCancel_Click);
            // 
            // DateDateEdit
            // 
            DateDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "Date", true));
            resources.ApplyResources(DateDateEdit, "DateDateEdit");
            DateDateEdit.Name = "DateDateEdit";
            DateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("DateDateEdit.Properties.Buttons"))});
            DateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("DateDateEdit.Properties.CalendarTimeProperties.Buttons"))});
            DateDateEdit.StyleController = dataLayoutControl1;
            // 
            // BdgTransaction
            // 
            BdgTransaction.DataSource = typeof(NorbeRia.Data.transaction);
            // 
            // VehicleIdSearchLookUpEdit
            // 
            VehicleIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "VehicleId", true));
            resources.ApplyResources(VehicleIdSearchLookUpEdit, "VehicleIdSearchLookUpEdit");
            VehicleIdSearchLookUpEdit.Name = "VehicleIdSearchLookUpEdit";
            VehicleIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            VehicleIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            VehicleIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("VehicleIdSearchLookUpEdit.Properties.Buttons"))});
            VehicleIdSearchLookUpEdit.Properties.NullText = resources.GetString("VehicleIdSearchLookUpEdit.Properties.NullText");
            VehicleIdSearchLookUpEdit.Properties.PopupView = searchLookUpEdit1View;
            VehicleIdSearchLookUpEdit.StyleController = dataLayoutControl1;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // TransactionTypeIdSearchLookUpEdit
            // 
            TransactionTypeIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "TransactionTypeId", true));
            resources.ApplyResources(TransactionTypeIdSearchLookUpEdit, "TransactionTypeIdSearchLookUpEdit");
            TransactionTypeIdSearchLookUpEdit.Name = "TransactionTypeIdSearchLookUpEdit";
            TransactionTypeIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            TransactionTypeIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            TransactionTypeIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("TransactionTypeIdSearchLookUpEdit.Properties.Buttons"))});
            TransactionTypeIdSearchLookUpEdit.Properties.NullText = resources.GetString("TransactionTypeIdSearchLookUpEdit.Properties.NullText");
            TransactionTypeIdSearchLookUpEdit.Properties.PopupView = gridView1;
            TransactionTypeIdSearchLookUpEdit.StyleController = dataLayoutControl1;
            // 
            // gridView1
            // 
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView1.Name = "gridView1";
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // VehicleStateIdSearchLookUpEdit
            // 
            VehicleStateIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "VehicleStateId", true));
            resources.ApplyResources(VehicleStateIdSearchLookUpEdit, "VehicleStateIdSearchLookUpEdit");
            VehicleStateIdSearchLookUpEdit.Name = "VehicleStateIdSearchLookUpEdit";
            VehicleStateIdSearchLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            VehicleStateIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            VehicleStateIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            VehicleStateIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("VehicleStateIdSearchLookUpEdit.Properties.Buttons"))});
            VehicleStateIdSearchLookUpEdit.Properties.NullText = resources.GetString("VehicleStateIdSearchLookUpEdit.Properties.NullText");
            VehicleStateIdSearchLookUpEdit.Properties.PopupView = gridView2;
            VehicleStateIdSearchLookUpEdit.StyleController = dataLayoutControl1;
            // 
            // gridView2
            // 
            gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView2.Name = "gridView2";
            gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // PriceTextEdit
            // 
            PriceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "Price", true));
            resources.ApplyResources(PriceTextEdit, "PriceTextEdit");
            PriceTextEdit.Name = "PriceTextEdit";
            PriceTextEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            PriceTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            PriceTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            PriceTextEdit.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("PriceTextEdit.Properties.Mask.UseMaskAsDisplayFormat");
            PriceTextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            PriceTextEdit.Properties.MaskSettings.Set("mask", "F");
            PriceTextEdit.StyleController = dataLayoutControl1;
            // 
            // IssueDateDateEdit
            // 
            IssueDateDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "IssueDate", true));
            resources.ApplyResources(IssueDateDateEdit, "IssueDateDateEdit");
            IssueDateDateEdit.Name = "IssueDateDateEdit";
            IssueDateDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            IssueDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("IssueDateDateEdit.Properties.Buttons"))});
            IssueDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("IssueDateDateEdit.Properties.CalendarTimeProperties.Buttons"))});
            IssueDateDateEdit.StyleController = dataLayoutControl1;
            // 
            // ExpiryDateDateEdit
            // 
            ExpiryDateDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "ExpiryDate", true));
            resources.ApplyResources(ExpiryDateDateEdit, "ExpiryDateDateEdit");
            ExpiryDateDateEdit.Name = "ExpiryDateDateEdit";
            ExpiryDateDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            ExpiryDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("ExpiryDateDateEdit.Properties.Buttons"))});
            ExpiryDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("ExpiryDateDateEdit.Properties.CalendarTimeProperties.Buttons"))});
            ExpiryDateDateEdit.StyleController = dataLayoutControl1;
            // 
            // ImageTextEdit
            // 
            ImageTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "Image", true));
            resources.ApplyResources(ImageTextEdit, "ImageTextEdit");
            ImageTextEdit.Name = "ImageTextEdit";
            ImageTextEdit.Properties.ReadOnly = true;
            ImageTextEdit.StyleController = dataLayoutControl1;
            // 
            // CompanyIdSearchLookUpEdit
            // 
            CompanyIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "CompanyId", true));
            resources.ApplyResources(CompanyIdSearchLookUpEdit, "CompanyIdSearchLookUpEdit");
            CompanyIdSearchLookUpEdit.Name = "CompanyIdSearchLookUpEdit";
            CompanyIdSearchLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            CompanyIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            CompanyIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            CompanyIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("CompanyIdSearchLookUpEdit.Properties.Buttons"))});
            CompanyIdSearchLookUpEdit.Properties.NullText = resources.GetString("CompanyIdSearchLookUpEdit.Properties.NullText");
            CompanyIdSearchLookUpEdit.Properties.PopupView = gridView3;
            CompanyIdSearchLookUpEdit.StyleController = dataLayoutControl1;
            // 
            // gridView3
            // 
            gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView3.Name = "gridView3";
            gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // StatusIdSearchLookUpEdit
            // 
            StatusIdSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "StatusId", true));
            resources.ApplyResources(StatusIdSearchLookUpEdit, "StatusIdSearchLookUpEdit");
            StatusIdSearchLookUpEdit.Name = "StatusIdSearchLookUpEdit";
            StatusIdSearchLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            StatusIdSearchLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            StatusIdSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("StatusIdSearchLookUpEdit.Properties.Buttons"))});
            StatusIdSearchLookUpEdit.Properties.NullText = resources.GetString("StatusIdSearchLookUpEdit.Properties.NullText");
            StatusIdSearchLookUpEdit.Properties.PopupView = gridView4;
            StatusIdSearchLookUpEdit.StyleController = dataLayoutControl1;
            // 
            // gridView4
            // 
            gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView4.Name = "gridView4";
            gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // NotesMemoEdit
            // 
            NotesMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", BdgTransaction, "Notes", true));
            resources.ApplyResources(NotesMemoEdit, "NotesMemoEdit");
            NotesMemoEdit.Name = "NotesMemoEdit";
            NotesMemoEdit.StyleController = dataLayoutControl1;
            // 
            // imgImage
            // 
            resources.ApplyResources(imgImage, "imgImage");
            imgImage.Name = "imgImage";
            imgImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            imgImage.StyleController = dataLayoutControl1;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlGroup1});
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(1046, 264);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.AllowDrawBackground = false;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                ItemForDate,
                ItemForVehicleId,
                ItemForTransactionTypeId,
                ItemForVehicleStateId,
                ItemForPrice,
                ItemForIssueDate,
                ItemForExpiryDate,
                ItemForStatusId,
                ItemForNotes,
                lytCancel,
                lytSave,
                emptySpaceItem1,
                lytImage,
                ItemForCompanyId,
                ItemForImage});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "autoGeneratedGroup0";
            layoutControlGroup1.Size = new System.Drawing.Size(1026, 244);
            // 
            // ItemForDate
            // 
            ItemForDate.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            ItemForDate.AppearanceItemCaption.Options.UseBackColor = true;
            ItemForDate.Control = DateDateEdit;
            ItemForDate.Location = new System.Drawing.Point(0, 0);
            ItemForDate.Name = "ItemForDate";
            ItemForDate.Size = new System.Drawing.Size(400, 24);
            resources.ApplyResources(ItemForDate, "ItemForDate");
            ItemForDate.TextSize = new System.Drawing.Size(95, 14);
            // 
            // ItemForVehicleId
            // 
            ItemForVehicleId.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            ItemForVehicleId.AppearanceItemCaption.Options.UseBackColor = true;
            ItemForVehicleId.Control = VehicleIdSearchLookUpEdit;
            ItemForVehicleId.Location = new System.Drawing.Point(400, 0);
            ItemForVehicleId.Name = "ItemForVehicleId";
            ItemForVehicleId.Size = new System.Drawing.Size(400, 24);
            resources.ApplyResources(ItemForVehicleId, "ItemForVehicleId");
            ItemForVehicleId.TextSize = new System.Drawing.Size(95, 14);
            // 
            // ItemForTransactionTypeId
            // 
            ItemForTransactionTypeId.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            ItemForTransactionTypeId.AppearanceItemCaption.Options.UseBackColor = true;
            ItemForTransactionTypeId.Control = TransactionTypeIdSearchLookUpEdit;
            ItemForTransactionTypeId.Location = new System.Drawing.Point(0, 24);
            ItemForTransactionTypeId.Name = "ItemForTransactionTypeId";
            ItemForTransactionTypeId.Size = new System.Drawing.Size(400, 24);
            resources.ApplyResources(ItemForTransactionTypeId, "ItemForTransactionTypeId");
            ItemForTransactionTypeId.TextSize = new System.Drawing.Size(95, 14);
            // 
            // ItemForVehicleStateId
            // 
            ItemForVehicleStateId.Control = VehicleStateIdSearchLookUpEdit;
            ItemForVehicleStateId.Location = new System.Drawing.Point(400, 24);
            ItemForVehicleStateId.Name = "ItemForVehicleStateId";
            ItemForVehicleStateId.Size = new System.Drawing.Size(400, 24);
            resources.ApplyResources(ItemForVehicleStateId, "ItemForVehicleStateId");
            ItemForVehicleStateId.TextSize = new System.Drawing.Size(95, 14);
            // 
            // ItemForPrice
            // 
            ItemForPrice.Control = PriceTextEdit;
            ItemForPrice.Location = new System.Drawing.Point(0, 48);
            ItemForPrice.Name = "ItemForPrice";
            ItemForPrice.Size = new System.Drawing.Size(400, 24);
            resources.ApplyResources(ItemForPrice, "ItemForPrice");
            ItemForPrice.TextSize = new System.Drawing.Size(95, 14);
            // 
            // ItemForIssueDate
            // 
            ItemForIssueDate.Control = IssueDateDateEdit;
            ItemForIssueDate.Location = new System.Drawing.Point(400, 48);
            ItemForIssueDate.Name = "ItemForIssueDate";
            ItemForIssueDate.Size = new System.Drawing.Size(400, 24);
            resources.ApplyResources(ItemForIssueDate, "ItemForIssueDate");
            ItemForIssueDate.TextSize = new System.Drawing.Size(95, 14);
            // 
            // ItemForExpiryDate
            // 
            ItemForExpiryDate.Control = ExpiryDateDateEdit;
            ItemForExpiryDate.Location = new System.Drawing.Point(0, 72);
            ItemForExpiryDate.Name = "ItemForExpiryDate";
            ItemForExpiryDate.Size = new System.Drawing.Size(400, 24);
            resources.ApplyResources(ItemForExpiryDate, "ItemForExpiryDate");
            ItemForExpiryDate.TextSize = new System.Drawing.Size(95, 14);
            // 
            // ItemForStatusId
            // 
            ItemForStatusId.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            ItemForStatusId.AppearanceItemCaption.Options.UseBackColor = true;
            ItemForStatusId.Control = StatusIdSearchLookUpEdit;
            ItemForStatusId.Location = new System.Drawing.Point(0, 96);
            ItemForStatusId.Name = "ItemForStatusId";
            ItemForStatusId.Size = new System.Drawing.Size(400, 24);
            resources.ApplyResources(ItemForStatusId, "ItemForStatusId");
            ItemForStatusId.TextSize = new System.Drawing.Size(95, 14);
            ItemForStatusId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // ItemForNotes
            // 
            ItemForNotes.Control = NotesMemoEdit;
            ItemForNotes.Location = new System.Drawing.Point(0, 120);
            ItemForNotes.Name = "ItemForNotes";
            ItemForNotes.Size = new System.Drawing.Size(800, 94);
            ItemForNotes.StartNewLine = true;
            resources.ApplyResources(ItemForNotes, "ItemForNotes");
            ItemForNotes.TextSize = new System.Drawing.Size(95, 14);
            // 
            // lytCancel
            // 
            lytCancel.Control = btnCancel;
            lytCancel.Location = new System.Drawing.Point(0, 214);
            lytCancel.MaxSize = new System.Drawing.Size(200, 30);
            lytCancel.MinSize = new System.Drawing.Size(200, 30);
            lytCancel.Name = "lytCancel";
            lytCancel.Size = new System.Drawing.Size(200, 30);
            lytCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lytCancel.TextSize = new System.Drawing.Size(0, 0);
            lytCancel.TextVisible = false;
            // 
            // lytSave
            // 
            lytSave.Control = btnSave;
            lytSave.Location = new System.Drawing.Point(826, 214);
            lytSave.MaxSize = new System.Drawing.Size(200, 30);
            lytSave.MinSize = new System.Drawing.Size(200, 30);
            lytSave.Name = "lytSave";
            lytSave.Size = new System.Drawing.Size(200, 30);
            lytSave.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lytSave.TextSize = new System.Drawing.Size(0, 0);
            lytSave.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(200, 214);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(626, 30);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lytImage
            // 
            lytImage.Control = imgImage;
            lytImage.Location = new System.Drawing.Point(800, 0);
            lytImage.MaxSize = new System.Drawing.Size(226, 0);
            lytImage.MinSize = new System.Drawing.Size(226, 1);
            lytImage.Name = "lytImage";
            lytImage.Size = new System.Drawing.Size(226, 214);
            lytImage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lytImage.TextSize = new System.Drawing.Size(0, 0);
            lytImage.TextVisible = false;
            // 
            // ItemForCompanyId
            // 
            ItemForCompanyId.Control = CompanyIdSearchLookUpEdit;
            ItemForCompanyId.Location = new System.Drawing.Point(400, 72);
            ItemForCompanyId.Name = "ItemForCompanyId";
            ItemForCompanyId.Size = new System.Drawing.Size(400, 24);
            resources.ApplyResources(ItemForCompanyId, "ItemForCompanyId");
            ItemForCompanyId.TextSize = new System.Drawing.Size(95, 14);
            // 
            // ItemForImage
            // 
            ItemForImage.Control = ImageTextEdit;
            ItemForImage.Location = new System.Drawing.Point(400, 96);
            ItemForImage.Name = "ItemForImage";
            ItemForImage.Size = new System.Drawing.Size(400, 24);
            resources.ApplyResources(ItemForImage, "ItemForImage");
            ItemForImage.TextSize = new System.Drawing.Size(95, 14);
            ItemForImage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // FrmManageTransaction
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(dataLayoutControl1);
            IconOptions.Image = global::NorbeRia.Properties.Resources.chartsshowlegend_32x32;
            IconOptions.LargeImage = global::NorbeRia.Properties.Resources.chartsshowlegend_32x32;
            Name = "FrmManageTransaction";
            Load += new System.EventHandler(FrmManageTransaction_Load);
            Shown += new System.EventHandler(FrmManageTransaction_Shown);
            KeyDown += new System.Windows.Forms.KeyEventHandler(FrmManageTransaction_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(dataLayoutControl1)).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(DateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(BdgTransaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(VehicleIdSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TransactionTypeIdSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(VehicleStateIdSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PriceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(IssueDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(IssueDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ExpiryDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ExpiryDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ImageTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CompanyIdSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(StatusIdSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(NotesMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(imgImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForVehicleId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForTransactionTypeId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForVehicleStateId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForIssueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForExpiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForStatusId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lytCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lytSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lytImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForCompanyId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ItemForImage)).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private System.Windows.Forms.BindingSource BdgTransaction;
        private DevExpress.XtraEditors.DateEdit DateDateEdit;
        private DevExpress.XtraEditors.SearchLookUpEdit VehicleIdSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.SearchLookUpEdit TransactionTypeIdSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SearchLookUpEdit VehicleStateIdSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.TextEdit PriceTextEdit;
        private DevExpress.XtraEditors.DateEdit IssueDateDateEdit;
        private DevExpress.XtraEditors.DateEdit ExpiryDateDateEdit;
        private DevExpress.XtraEditors.TextEdit ImageTextEdit;
        private DevExpress.XtraEditors.SearchLookUpEdit CompanyIdSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.SearchLookUpEdit StatusIdSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem ItemForDate;
        private DevExpress.XtraLayout.LayoutControlItem ItemForVehicleId;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTransactionTypeId;
        private DevExpress.XtraLayout.LayoutControlItem ItemForVehicleStateId;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPrice;
        private DevExpress.XtraLayout.LayoutControlItem ItemForIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem ItemForExpiryDate;
        private DevExpress.XtraLayout.LayoutControlItem ItemForImage;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCompanyId;
        private DevExpress.XtraLayout.LayoutControlItem ItemForStatusId;
        private DevExpress.XtraEditors.MemoEdit NotesMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForNotes;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem lytCancel;
        private DevExpress.XtraLayout.LayoutControlItem lytSave;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.PictureEdit imgImage;
        private DevExpress.XtraLayout.LayoutControlItem lytImage;
    }
}
