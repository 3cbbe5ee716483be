namespace NorbeRia.General
{
    partial class FrmInformation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInformation));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.Name1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.BdgCompany = new System.Windows.Forms.BindingSource(this.components);
            this.Name2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Address1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Address2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Tel1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Tel2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FaxTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.EmailTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PoBoxTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.RegNoTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.VatNoTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LogoPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.WebsiteTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NoteTextEdit = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForName1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForName2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTel1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTel2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForFax = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForPoBox = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForRegNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForVatNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForLogo = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForWebsite = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAddress2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAddress1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Name1TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Name2TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Address1TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Address2TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tel1TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tel2TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaxTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PoBoxTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegNoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VatNoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebsiteTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoteTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForName1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForName2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRegNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForVatNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddress1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(213, 97, 80);
            this.btnClose.Image = global::NorbeRia.Properties.Resources.cancel_16x16;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(141, 187, 54);
            this.btnSave.Image = global::NorbeRia.Properties.Resources.apply_16x16;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.Name1TextEdit);
            this.dataLayoutControl1.Controls.Add(this.Name2TextEdit);
            this.dataLayoutControl1.Controls.Add(this.Address1TextEdit);
            this.dataLayoutControl1.Controls.Add(this.Address2TextEdit);
            this.dataLayoutControl1.Controls.Add(this.Tel1TextEdit);
            this.dataLayoutControl1.Controls.Add(this.Tel2TextEdit);
            this.dataLayoutControl1.Controls.Add(this.FaxTextEdit);
            this.dataLayoutControl1.Controls.Add(this.EmailTextEdit);
            this.dataLayoutControl1.Controls.Add(this.PoBoxTextEdit);
            this.dataLayoutControl1.Controls.Add(this.RegNoTextEdit);
            this.dataLayoutControl1.Controls.Add(this.btnClose);
            this.dataLayoutControl1.Controls.Add(this.VatNoTextEdit);
            this.dataLayoutControl1.Controls.Add(this.btnSave);
            this.dataLayoutControl1.Controls.Add(this.LogoPictureEdit);
            this.dataLayoutControl1.Controls.Add(this.WebsiteTextEdit);
            this.dataLayoutControl1.Controls.Add(this.NoteTextEdit);
            this.dataLayoutControl1.DataSource = this.BdgCompany;
            resources.ApplyResources(this.dataLayoutControl1, "dataLayoutControl1");
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.Root;
            // 
            // Name1TextEdit
            // 
            this.Name1TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "Name1", true));
            resources.ApplyResources(this.Name1TextEdit, "Name1TextEdit");
            this.Name1TextEdit.Name = "Name1TextEdit";
            this.Name1TextEdit.StyleController = this.dataLayoutControl1;
            // 
            // BdgCompany
            // 
            this.BdgCompany.DataSource = typeof(NorbeRia.Data.company);
            // 
            // Name2TextEdit
            // 
            this.Name2TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "Name2", true));
            resources.ApplyResources(this.Name2TextEdit, "Name2TextEdit");
            this.Name2TextEdit.Name = "Name2TextEdit";
            this.Name2TextEdit.StyleController = this.dataLayoutControl1;
            // 
            // Address1TextEdit
            // 
            this.Address1TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "Address1", true));
            resources.ApplyResources(this.Address1TextEdit, "Address1TextEdit");
            this.Address1TextEdit.Name = "Address1TextEdit";
            this.Address1TextEdit.StyleController = this.dataLayoutControl1;
            // 
            // Address2TextEdit
            // 
            this.Address2TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "Address2", true));
            resources.ApplyResources(this.Address2TextEdit, "Address2TextEdit");
            this.Address2TextEdit.Name = "Address2TextEdit";
            this.Address2TextEdit.StyleController = this.dataLayoutControl1;
            // 
            // Tel1TextEdit
            // 
            this.Tel1TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "Tel1", true));
            resources.ApplyResources(this.Tel1TextEdit, "Tel1TextEdit");
            this.Tel1TextEdit.Name = "Tel1TextEdit";
            this.Tel1TextEdit.StyleController = this.dataLayoutControl1;
            // 
            // Tel2TextEdit
            // 
            this.Tel2TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "Tel2", true));
            resources.ApplyResources(this.Tel2TextEdit, "Tel2TextEdit");
            this.Tel2TextEdit.Name = "Tel2TextEdit";
            this.Tel2TextEdit.StyleController = this.dataLayoutControl1;
            // 
            // FaxTextEdit
            // 
            this.FaxTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "Fax", true));
            resources.ApplyResources(this.FaxTextEdit, "FaxTextEdit");
            this.FaxTextEdit.Name = "FaxTextEdit";
            this.FaxTextEdit.StyleController = this.dataLayoutControl1;
            // 
            // EmailTextEdit
            // 
            this.EmailTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "Email", true));
            resources.ApplyResources(this.EmailTextEdit, "EmailTextEdit");
            this.EmailTextEdit.Name = "EmailTextEdit";
            this.EmailTextEdit.StyleController = this.dataLayoutControl1;
            // 
            // PoBoxTextEdit
            // 
            this.PoBoxTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "PoBox", true));
            resources.ApplyResources(this.PoBoxTextEdit, "PoBoxTextEdit");
            this.PoBoxTextEdit.Name = "PoBoxTextEdit";
            this.PoBoxTextEdit.StyleController = this.dataLayoutControl1;
            // 
            // RegNoTextEdit
            // 
            this.RegNoTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "RegNo", true));
            resources.ApplyResources(this.RegNoTextEdit, "RegNoTextEdit");
            this.RegNoTextEdit.Name = "RegNoTextEdit";
            this.RegNoTextEdit.StyleController = this.dataLayoutControl1;
            // 
            // VatNoTextEdit
            // 
            this.VatNoTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "VatNo", true));
            resources.ApplyResources(this.VatNoTextEdit, "VatNoTextEdit");
            this.VatNoTextEdit.Name = "VatNoTextEdit";
            this.VatNoTextEdit.StyleController = this.dataLayoutControl1;
            // 
            // LogoPictureEdit
            // 
            this.LogoPictureEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "Logo", true));
            resources.ApplyResources(this.LogoPictureEdit, "LogoPictureEdit");
            this.LogoPictureEdit.Name = "LogoPictureEdit";
            this.LogoPictureEdit.Properties.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
            this.LogoPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.LogoPictureEdit.StyleController = this.dataLayoutControl1;
            // 
            // WebsiteTextEdit
            // 
            this.WebsiteTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "Website", true));
            resources.ApplyResources(this.WebsiteTextEdit, "WebsiteTextEdit");
            this.WebsiteTextEdit.Name = "WebsiteTextEdit";
            this.WebsiteTextEdit.StyleController = this.dataLayoutControl1;
            // 
            // NoteTextEdit
            // 
            this.NoteTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BdgCompany, "Note", true));
            resources.ApplyResources(this.NoteTextEdit, "NoteTextEdit");
            this.NoteTextEdit.Name = "NoteTextEdit";
            this.NoteTextEdit.StyleController = this.dataLayoutControl1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(806, 289);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowDrawBackground = false;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForName1,
            this.ItemForName2,
            this.ItemForTel1,
            this.ItemForTel2,
            this.ItemForFax,
            this.ItemForPoBox,
            this.ItemForRegNo,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.ItemForLogo,
            this.ItemForNote,
            this.ItemForAddress2,
            this.ItemForAddress1,
            this.ItemForWebsite,
            this.ItemForEmail,
            this.ItemForVatNo});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "autoGeneratedGroup0";
            this.layoutControlGroup1.Size = new System.Drawing.Size(786, 269);
            // 
            // ItemForName1
            // 
            this.ItemForName1.Control = this.Name1TextEdit;
            this.ItemForName1.Location = new System.Drawing.Point(0, 0);
            this.ItemForName1.Name = "ItemForName1";
            this.ItemForName1.Size = new System.Drawing.Size(309, 24);
            resources.ApplyResources(this.ItemForName1, "ItemForName1");
            this.ItemForName1.TextSize = new System.Drawing.Size(50, 14);
            // 
            // ItemForName2
            // 
            this.ItemForName2.Control = this.Name2TextEdit;
            this.ItemForName2.Location = new System.Drawing.Point(309, 0);
            this.ItemForName2.Name = "ItemForName2";
            this.ItemForName2.Size = new System.Drawing.Size(309, 24);
            resources.ApplyResources(this.ItemForName2, "ItemForName2");
            this.ItemForName2.TextSize = new System.Drawing.Size(50, 14);
            // 
            // ItemForTel1
            // 
            this.ItemForTel1.Control = this.Tel1TextEdit;
            this.ItemForTel1.Location = new System.Drawing.Point(0, 72);
            this.ItemForTel1.Name = "ItemForTel1";
            this.ItemForTel1.Size = new System.Drawing.Size(309, 24);
            resources.ApplyResources(this.ItemForTel1, "ItemForTel1");
            this.ItemForTel1.TextSize = new System.Drawing.Size(50, 14);
            // 
            // ItemForTel2
            // 
            this.ItemForTel2.Control = this.Tel2TextEdit;
            this.ItemForTel2.Location = new System.Drawing.Point(309, 72);
            this.ItemForTel2.Name = "ItemForTel2";
            this.ItemForTel2.Size = new System.Drawing.Size(309, 24);
            resources.ApplyResources(this.ItemForTel2, "ItemForTel2");
            this.ItemForTel2.TextSize = new System.Drawing.Size(50, 14);
            // 
            // ItemForFax
            // 
            this.ItemForFax.Control = this.FaxTextEdit;
            this.ItemForFax.Location = new System.Drawing.Point(0, 120);
            this.ItemForFax.Name = "ItemForFax";
            this.ItemForFax.Size = new System.Drawing.Size(309, 24);
            resources.ApplyResources(this.ItemForFax, "ItemForFax");
            this.ItemForFax.TextSize = new System.Drawing.Size(50, 14);
            // 
            // ItemForEmail
            // 
            this.ItemForEmail.Control = this.EmailTextEdit;
            this.ItemForEmail.Location = new System.Drawing.Point(309, 96);
            this.ItemForEmail.Name = "ItemForEmail";
            this.ItemForEmail.Size = new System.Drawing.Size(309, 24);
            resources.ApplyResources(this.ItemForEmail, "ItemForEmail");
            this.ItemForEmail.TextSize = new System.Drawing.Size(50, 14);
            // 
            // ItemForPoBox
            // 
            this.ItemForPoBox.Control = this.PoBoxTextEdit;
            this.ItemForPoBox.Location = new System.Drawing.Point(0, 144);
            this.ItemForPoBox.Name = "ItemForPoBox";
            this.ItemForPoBox.Size = new System.Drawing.Size(309, 24);
            resources.ApplyResources(this.ItemForPoBox, "ItemForPoBox");
            this.ItemForPoBox.TextSize = new System.Drawing.Size(50, 14);
            // 
            // ItemForRegNo
            // 
            this.ItemForRegNo.Control = this.RegNoTextEdit;
            this.ItemForRegNo.Location = new System.Drawing.Point(309, 120);
            this.ItemForRegNo.Name = "ItemForRegNo";
            this.ItemForRegNo.Size = new System.Drawing.Size(309, 24);
            resources.ApplyResources(this.ItemForRegNo, "ItemForRegNo");
            this.ItemForRegNo.TextSize = new System.Drawing.Size(50, 14);
            // 
            // ItemForVatNo
            // 
            this.ItemForVatNo.Control = this.VatNoTextEdit;
            this.ItemForVatNo.Location = new System.Drawing.Point(309, 144);
            this.ItemForVatNo.Name = "ItemForVatNo";
            this.ItemForVatNo.Size = new System.Drawing.Size(309, 24);
            resources.ApplyResources(this.ItemForVatNo, "ItemForVatNo");
            this.ItemForVatNo.TextSize = new System.Drawing.Size(50, 14);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnSave;
            this.layoutControlItem1.Location = new System.Drawing.Point(393, 216);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(24, 53);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(393, 53);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnClose;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(24, 53);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(393, 53);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // ItemForLogo
            // 
            this.ItemForLogo.Control = this.LogoPictureEdit;
            this.ItemForLogo.Location = new System.Drawing.Point(618, 0);
            this.ItemForLogo.MaxSize = new System.Drawing.Size(168, 168);
            this.ItemForLogo.MinSize = new System.Drawing.Size(168, 168);
            this.ItemForLogo.Name = "ItemForLogo";
            this.ItemForLogo.Size = new System.Drawing.Size(168, 168);
            this.ItemForLogo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ItemForLogo.StartNewLine = true;
            resources.ApplyResources(this.ItemForLogo, "ItemForLogo");
            this.ItemForLogo.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForLogo.TextVisible = false;
            // 
            // ItemForWebsite
            // 
            this.ItemForWebsite.Control = this.WebsiteTextEdit;
            this.ItemForWebsite.Location = new System.Drawing.Point(0, 96);
            this.ItemForWebsite.Name = "ItemForWebsite";
            this.ItemForWebsite.Size = new System.Drawing.Size(309, 24);
            resources.ApplyResources(this.ItemForWebsite, "ItemForWebsite");
            this.ItemForWebsite.TextSize = new System.Drawing.Size(50, 14);
            // 
            // ItemForNote
            // 
            this.ItemForNote.Control = this.NoteTextEdit;
            this.ItemForNote.Location = new System.Drawing.Point(0, 168);
            this.ItemForNote.Name = "ItemForNote";
            this.ItemForNote.Size = new System.Drawing.Size(786, 48);
            resources.ApplyResources(this.ItemForNote, "ItemForNote");
            this.ItemForNote.TextSize = new System.Drawing.Size(50, 14);
            // 
            // ItemForAddress2
            // 
            this.ItemForAddress2.Control = this.Address2TextEdit;
            this.ItemForAddress2.Location = new System.Drawing.Point(0, 48);
            this.ItemForAddress2.Name = "ItemForAddress2";
            this.ItemForAddress2.Size = new System.Drawing.Size(618, 24);
            resources.ApplyResources(this.ItemForAddress2, "ItemForAddress2");
            this.ItemForAddress2.TextSize = new System.Drawing.Size(50, 14);
            // 
            // ItemForAddress1
            // 
            this.ItemForAddress1.Control = this.Address1TextEdit;
            this.ItemForAddress1.Location = new System.Drawing.Point(0, 24);
            this.ItemForAddress1.Name = "ItemForAddress1";
            this.ItemForAddress1.Size = new System.Drawing.Size(618, 24);
            resources.ApplyResources(this.ItemForAddress1, "ItemForAddress1");
            this.ItemForAddress1.TextSize = new System.Drawing.Size(50, 14);
            // 
            // FrmInformation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.dataLayoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmInformation.IconOptions.Icon")));
            this.Name = "FrmInformation";
            this.Load += new System.EventHandler(this.FrmInformation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Name1TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Name2TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Address1TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Address2TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tel1TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tel2TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaxTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PoBoxTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegNoTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VatNoTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebsiteTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoteTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForName1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForName2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRegNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForVatNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddress1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraEditors.TextEdit Name1TextEdit;
        private System.Windows.Forms.BindingSource BdgCompany;
        private DevExpress.XtraEditors.TextEdit Name2TextEdit;
        private DevExpress.XtraEditors.TextEdit Address1TextEdit;
        private DevExpress.XtraEditors.TextEdit Address2TextEdit;
        private DevExpress.XtraEditors.TextEdit Tel1TextEdit;
        private DevExpress.XtraEditors.TextEdit Tel2TextEdit;
        private DevExpress.XtraEditors.TextEdit FaxTextEdit;
        private DevExpress.XtraEditors.TextEdit EmailTextEdit;
        private DevExpress.XtraEditors.TextEdit PoBoxTextEdit;
        private DevExpress.XtraEditors.TextEdit RegNoTextEdit;
        private DevExpress.XtraEditors.TextEdit VatNoTextEdit;
        private DevExpress.XtraEditors.PictureEdit LogoPictureEdit;
        private DevExpress.XtraEditors.TextEdit WebsiteTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem ItemForName1;
        private DevExpress.XtraLayout.LayoutControlItem ItemForName2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAddress1;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAddress2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTel1;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTel2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForFax;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEmail;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPoBox;
        private DevExpress.XtraLayout.LayoutControlItem ItemForRegNo;
        private DevExpress.XtraLayout.LayoutControlItem ItemForVatNo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForLogo;
        private DevExpress.XtraLayout.LayoutControlItem ItemForWebsite;
        private DevExpress.XtraLayout.LayoutControlItem ItemForNote;
        private DevExpress.XtraEditors.MemoEdit NoteTextEdit;
    }
}
