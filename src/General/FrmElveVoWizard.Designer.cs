namespace NorbeRia.General
{
    partial class FrmElveVoWizard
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmElveVoWizard));
            this.grpServer = new System.Windows.Forms.GroupBox();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.chkUpdateMySQLPass = new DevExpress.XtraEditors.CheckEdit();
            this.txtPass = new DevExpress.XtraEditors.TextEdit();
            this.txtUser = new DevExpress.XtraEditors.TextEdit();
            this.txtDb = new DevExpress.XtraEditors.TextEdit();
            this.txtIp = new DevExpress.XtraEditors.TextEdit();
            this.btnCheckIp = new DevExpress.XtraEditors.SimpleButton();
            this.chkChangePassword = new DevExpress.XtraEditors.CheckEdit();
            this.txtCharset = new DevExpress.XtraEditors.TextEdit();
            this.txtPort = new DevExpress.XtraEditors.TextEdit();
            this.txtOldPass = new DevExpress.XtraEditors.TextEdit();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lytIp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytDb = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytCheckIp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytCharset = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytPass = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytChangePassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytUpdateMySQLPass = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytOldPass = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytUpdate = new DevExpress.XtraLayout.LayoutControlItem();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblCompanyTitle = new System.Windows.Forms.Label();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.tblBottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpMySQLBinPath = new System.Windows.Forms.GroupBox();
            this.chkMySQLService = new System.Windows.Forms.CheckBox();
            this.BtnTestConnection = new System.Windows.Forms.Button();
            this.btnBrowseMySQLAutomatic = new System.Windows.Forms.Button();
            this.rtxMySQLPath = new System.Windows.Forms.RichTextBox();
            this.btnBrowseMySQLManual = new System.Windows.Forms.Button();
            this.chkIsPrimaryServer = new System.Windows.Forms.CheckBox();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.radAutomatic = new System.Windows.Forms.RadioButton();
            this.radManual = new System.Windows.Forms.RadioButton();
            this.lblConfiguration = new System.Windows.Forms.Label();
            this.grpServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateMySQLPass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOldPass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytDb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytCheckIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytCharset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytChangePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytUpdateMySQLPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytOldPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytUpdate)).BeginInit();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.tblBottom.SuspendLayout();
            this.grpMySQLBinPath.SuspendLayout();
            this.grpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpServer
            // 
            this.grpServer.Controls.Add(this.layoutControl1);
            this.grpServer.Location = new System.Drawing.Point(8, 17);
            this.grpServer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpServer.Name = "grpServer";
            this.grpServer.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpServer.Size = new System.Drawing.Size(452, 178);
            this.grpServer.TabIndex = 0;
            this.grpServer.TabStop = false;
            this.grpServer.Text = "Server";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.chkUpdateMySQLPass);
            this.layoutControl1.Controls.Add(this.txtPass);
            this.layoutControl1.Controls.Add(this.txtUser);
            this.layoutControl1.Controls.Add(this.txtDb);
            this.layoutControl1.Controls.Add(this.txtIp);
            this.layoutControl1.Controls.Add(this.btnCheckIp);
            this.layoutControl1.Controls.Add(this.chkChangePassword);
            this.layoutControl1.Controls.Add(this.txtCharset);
            this.layoutControl1.Controls.Add(this.txtPort);
            this.layoutControl1.Controls.Add(this.txtOldPass);
            this.layoutControl1.Controls.Add(this.btnUpdate);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(3, 15);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(446, 161);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // chkUpdateMySQLPass
            // 
            this.chkUpdateMySQLPass.EditValue = true;
            this.chkUpdateMySQLPass.Location = new System.Drawing.Point(4, 126);
            this.chkUpdateMySQLPass.Name = "chkUpdateMySQLPass";
            this.chkUpdateMySQLPass.Properties.Caption = "Update in MySQL";
            this.chkUpdateMySQLPass.Size = new System.Drawing.Size(143, 20);
            this.chkUpdateMySQLPass.StyleController = this.layoutControl1;
            this.chkUpdateMySQLPass.TabIndex = 12;
            this.chkUpdateMySQLPass.CheckedChanged += new System.EventHandler(this.ChkUpdateMySQLPass_CheckedChanged);
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(59, 102);
            this.txtPass.Name = "txtPass";
            this.txtPass.Properties.UseSystemPasswordChar = true;
            this.txtPass.Size = new System.Drawing.Size(161, 20);
            this.txtPass.StyleController = this.layoutControl1;
            this.txtPass.TabIndex = 7;
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(59, 54);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(383, 20);
            this.txtUser.StyleController = this.layoutControl1;
            this.txtUser.TabIndex = 6;
            // 
            // txtDb
            // 
            this.txtDb.Location = new System.Drawing.Point(59, 30);
            this.txtDb.Name = "txtDb";
            this.txtDb.Size = new System.Drawing.Size(383, 20);
            this.txtDb.StyleController = this.layoutControl1;
            this.txtDb.TabIndex = 5;
            // 
            // txtIp
            // 
            this.txtIp.EditValue = "127.0.0.1";
            this.txtIp.Location = new System.Drawing.Point(59, 4);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(161, 20);
            this.txtIp.StyleController = this.layoutControl1;
            this.txtIp.TabIndex = 4;
            // 
            // btnCheckIp
            // 
            this.btnCheckIp.Location = new System.Drawing.Point(224, 4);
            this.btnCheckIp.Name = "btnCheckIp";
            this.btnCheckIp.Size = new System.Drawing.Size(218, 22);
            this.btnCheckIp.StyleController = this.layoutControl1;
            this.btnCheckIp.TabIndex = 8;
            this.btnCheckIp.Text = "Check IP";
            this.btnCheckIp.Click += new System.EventHandler(this.BtnCheckIp_Click);
            // 
            // chkChangePassword
            // 
            this.chkChangePassword.Location = new System.Drawing.Point(224, 102);
            this.chkChangePassword.Name = "chkChangePassword";
            this.chkChangePassword.Properties.Caption = "Change";
            this.chkChangePassword.Size = new System.Drawing.Size(218, 20);
            this.chkChangePassword.StyleController = this.layoutControl1;
            this.chkChangePassword.TabIndex = 9;
            // 
            // txtCharset
            // 
            this.txtCharset.Location = new System.Drawing.Point(59, 78);
            this.txtCharset.Name = "txtCharset";
            this.txtCharset.Size = new System.Drawing.Size(161, 20);
            this.txtCharset.StyleController = this.layoutControl1;
            this.txtCharset.TabIndex = 10;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(279, 78);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(163, 20);
            this.txtPort.StyleController = this.layoutControl1;
            this.txtPort.TabIndex = 11;
            // 
            // txtOldPass
            // 
            this.txtOldPass.Location = new System.Drawing.Point(206, 126);
            this.txtOldPass.Name = "txtOldPass";
            this.txtOldPass.Properties.ReadOnly = true;
            this.txtOldPass.Properties.UseSystemPasswordChar = true;
            this.txtOldPass.Size = new System.Drawing.Size(88, 20);
            this.txtOldPass.StyleController = this.layoutControl1;
            this.txtOldPass.TabIndex = 11;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(298, 126);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(144, 22);
            this.btnUpdate.StyleController = this.layoutControl1;
            this.btnUpdate.TabIndex = 13;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lytIp,
            this.lytDb,
            this.lytUser,
            this.lytCheckIp,
            this.lytCharset,
            this.lytPass,
            this.lytChangePassword,
            this.lytUpdateMySQLPass,
            this.lytPort,
            this.lytOldPass,
            this.lytUpdate});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(446, 161);
            this.Root.TextVisible = false;
            // 
            // lytIp
            // 
            this.lytIp.Control = this.txtIp;
            this.lytIp.Location = new System.Drawing.Point(0, 0);
            this.lytIp.Name = "lytIp";
            this.lytIp.Size = new System.Drawing.Size(220, 26);
            this.lytIp.Text = "Ip";
            this.lytIp.TextSize = new System.Drawing.Size(45, 14);
            // 
            // lytDb
            // 
            this.lytDb.Control = this.txtDb;
            this.lytDb.Location = new System.Drawing.Point(0, 26);
            this.lytDb.Name = "lytDb";
            this.lytDb.Size = new System.Drawing.Size(442, 24);
            this.lytDb.Text = "Db";
            this.lytDb.TextSize = new System.Drawing.Size(45, 14);
            // 
            // lytUser
            // 
            this.lytUser.Control = this.txtUser;
            this.lytUser.Location = new System.Drawing.Point(0, 50);
            this.lytUser.Name = "lytUser";
            this.lytUser.Size = new System.Drawing.Size(442, 24);
            this.lytUser.Text = "User";
            this.lytUser.TextSize = new System.Drawing.Size(45, 14);
            // 
            // lytCheckIp
            // 
            this.lytCheckIp.Control = this.btnCheckIp;
            this.lytCheckIp.Location = new System.Drawing.Point(220, 0);
            this.lytCheckIp.Name = "lytCheckIp";
            this.lytCheckIp.Size = new System.Drawing.Size(222, 26);
            this.lytCheckIp.TextSize = new System.Drawing.Size(0, 0);
            this.lytCheckIp.TextVisible = false;
            // 
            // lytCharset
            // 
            this.lytCharset.Control = this.txtCharset;
            this.lytCharset.Location = new System.Drawing.Point(0, 74);
            this.lytCharset.Name = "lytCharset";
            this.lytCharset.Size = new System.Drawing.Size(220, 24);
            this.lytCharset.Text = "Charset";
            this.lytCharset.TextSize = new System.Drawing.Size(45, 14);
            // 
            // lytPass
            // 
            this.lytPass.Control = this.txtPass;
            this.lytPass.Location = new System.Drawing.Point(0, 98);
            this.lytPass.Name = "lytPass";
            this.lytPass.Size = new System.Drawing.Size(220, 24);
            this.lytPass.Text = "Pass";
            this.lytPass.TextSize = new System.Drawing.Size(45, 14);
            // 
            // lytChangePassword
            // 
            this.lytChangePassword.Control = this.chkChangePassword;
            this.lytChangePassword.Location = new System.Drawing.Point(220, 98);
            this.lytChangePassword.Name = "lytChangePassword";
            this.lytChangePassword.Size = new System.Drawing.Size(222, 24);
            this.lytChangePassword.Text = "Change";
            this.lytChangePassword.TextSize = new System.Drawing.Size(0, 0);
            this.lytChangePassword.TextVisible = false;
            // 
            // lytUpdateMySQLPass
            // 
            this.lytUpdateMySQLPass.Control = this.chkUpdateMySQLPass;
            this.lytUpdateMySQLPass.Location = new System.Drawing.Point(0, 122);
            this.lytUpdateMySQLPass.Name = "lytUpdateMySQLPass";
            this.lytUpdateMySQLPass.Size = new System.Drawing.Size(147, 35);
            this.lytUpdateMySQLPass.TextSize = new System.Drawing.Size(0, 0);
            this.lytUpdateMySQLPass.TextVisible = false;
            // 
            // lytPort
            // 
            this.lytPort.Control = this.txtPort;
            this.lytPort.Location = new System.Drawing.Point(220, 74);
            this.lytPort.Name = "lytPort";
            this.lytPort.Size = new System.Drawing.Size(222, 24);
            this.lytPort.Text = "Port";
            this.lytPort.TextSize = new System.Drawing.Size(45, 14);
            // 
            // lytOldPass
            // 
            this.lytOldPass.Control = this.txtOldPass;
            this.lytOldPass.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lytOldPass.CustomizationFormText = "Port";
            this.lytOldPass.Location = new System.Drawing.Point(147, 122);
            this.lytOldPass.Name = "lytOldPass";
            this.lytOldPass.Size = new System.Drawing.Size(147, 35);
            this.lytOldPass.Text = "Old Pass";
            this.lytOldPass.TextSize = new System.Drawing.Size(45, 14);
            // 
            // lytUpdate
            // 
            this.lytUpdate.Control = this.btnUpdate;
            this.lytUpdate.Location = new System.Drawing.Point(294, 122);
            this.lytUpdate.Name = "lytUpdate";
            this.lytUpdate.Size = new System.Drawing.Size(148, 35);
            this.lytUpdate.TextSize = new System.Drawing.Size(0, 0);
            this.lytUpdate.TextVisible = false;
            // 
            // tblHeader
            // 
            this.tblHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblHeader.ColumnCount = 2;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tblHeader.Controls.Add(this.lblCompanyTitle, 0, 0);
            this.tblHeader.Controls.Add(this.imgLogo, 1, 0);
            this.tblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblHeader.Location = new System.Drawing.Point(0, 0);
            this.tblHeader.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeader.Size = new System.Drawing.Size(481, 70);
            this.tblHeader.TabIndex = 1;
            // 
            // lblCompanyTitle
            // 
            this.lblCompanyTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompanyTitle.AutoSize = true;
            this.lblCompanyTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCompanyTitle.Location = new System.Drawing.Point(4, 26);
            this.lblCompanyTitle.Name = "lblCompanyTitle";
            this.lblCompanyTitle.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblCompanyTitle.Size = new System.Drawing.Size(367, 17);
            this.lblCompanyTitle.TabIndex = 2;
            this.lblCompanyTitle.Text = "Welcome to ElveVo";
            // 
            // imgLogo
            // 
            this.imgLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgLogo.Image = global::NorbeRia.Properties.Resources.ElveVo;
            this.imgLogo.Location = new System.Drawing.Point(378, 3);
            this.imgLogo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(99, 64);
            this.imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgLogo.TabIndex = 1;
            this.imgLogo.TabStop = false;
            // 
            // tblBottom
            // 
            this.tblBottom.ColumnCount = 5;
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tblBottom.Controls.Add(this.btnAbout, 3, 0);
            this.tblBottom.Controls.Add(this.btnFinish, 4, 0);
            this.tblBottom.Controls.Add(this.btnCancel, 0, 0);
            this.tblBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblBottom.Location = new System.Drawing.Point(0, 491);
            this.tblBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblBottom.Name = "tblBottom";
            this.tblBottom.RowCount = 1;
            this.tblBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBottom.Size = new System.Drawing.Size(481, 49);
            this.tblBottom.TabIndex = 16;
            // 
            // btnAbout
            // 
            this.btnAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbout.Image = global::NorbeRia.Properties.Resources.info_16x16;
            this.btnAbout.Location = new System.Drawing.Point(288, 2);
            this.btnAbout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(92, 45);
            this.btnAbout.TabIndex = 19;
            this.btnAbout.Text = "About";
            this.btnAbout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.BtnAbout_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.Image = global::NorbeRia.Properties.Resources.apply_16x16;
            this.btnFinish.Location = new System.Drawing.Point(386, 2);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(92, 45);
            this.btnFinish.TabIndex = 19;
            this.btnFinish.Text = "Finish";
            this.btnFinish.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFinish.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Image = global::NorbeRia.Properties.Resources.cancel_16x16;
            this.btnCancel.Location = new System.Drawing.Point(3, 2);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 45);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // grpMySQLBinPath
            // 
            this.grpMySQLBinPath.Controls.Add(this.chkMySQLService);
            this.grpMySQLBinPath.Controls.Add(this.BtnTestConnection);
            this.grpMySQLBinPath.Controls.Add(this.btnBrowseMySQLAutomatic);
            this.grpMySQLBinPath.Controls.Add(this.rtxMySQLPath);
            this.grpMySQLBinPath.Controls.Add(this.btnBrowseMySQLManual);
            this.grpMySQLBinPath.Location = new System.Drawing.Point(12, 332);
            this.grpMySQLBinPath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpMySQLBinPath.Name = "grpMySQLBinPath";
            this.grpMySQLBinPath.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpMySQLBinPath.Size = new System.Drawing.Size(455, 146);
            this.grpMySQLBinPath.TabIndex = 17;
            this.grpMySQLBinPath.TabStop = false;
            this.grpMySQLBinPath.Text = "MySQL Bin Path";
            // 
            // chkMySQLService
            // 
            this.chkMySQLService.AutoSize = true;
            this.chkMySQLService.Checked = true;
            this.chkMySQLService.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMySQLService.Location = new System.Drawing.Point(6, 124);
            this.chkMySQLService.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkMySQLService.Name = "chkMySQLService";
            this.chkMySQLService.Size = new System.Drawing.Size(133, 17);
            this.chkMySQLService.TabIndex = 19;
            this.chkMySQLService.Text = "Run MySQL as Service";
            this.chkMySQLService.UseVisualStyleBackColor = true;
            // 
            // BtnTestConnection
            // 
            this.BtnTestConnection.Location = new System.Drawing.Point(4, 78);
            this.BtnTestConnection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnTestConnection.Name = "BtnTestConnection";
            this.BtnTestConnection.Size = new System.Drawing.Size(111, 29);
            this.BtnTestConnection.TabIndex = 8;
            this.BtnTestConnection.Text = "Test Connection";
            this.BtnTestConnection.UseVisualStyleBackColor = true;
            this.BtnTestConnection.Click += new System.EventHandler(this.BtnTestConnection_Click);
            // 
            // btnBrowseMySQLAutomatic
            // 
            this.btnBrowseMySQLAutomatic.Location = new System.Drawing.Point(147, 78);
            this.btnBrowseMySQLAutomatic.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBrowseMySQLAutomatic.Name = "btnBrowseMySQLAutomatic";
            this.btnBrowseMySQLAutomatic.Size = new System.Drawing.Size(111, 29);
            this.btnBrowseMySQLAutomatic.TabIndex = 8;
            this.btnBrowseMySQLAutomatic.Text = "Browse Automatic";
            this.btnBrowseMySQLAutomatic.UseVisualStyleBackColor = true;
            this.btnBrowseMySQLAutomatic.Click += new System.EventHandler(this.BtnBrowseMySQLAutomatic_Click);
            // 
            // rtxMySQLPath
            // 
            this.rtxMySQLPath.Location = new System.Drawing.Point(4, 17);
            this.rtxMySQLPath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rtxMySQLPath.Name = "rtxMySQLPath";
            this.rtxMySQLPath.Size = new System.Drawing.Size(449, 57);
            this.rtxMySQLPath.TabIndex = 7;
            this.rtxMySQLPath.Text = "";
            // 
            // btnBrowseMySQLManual
            // 
            this.btnBrowseMySQLManual.Location = new System.Drawing.Point(264, 78);
            this.btnBrowseMySQLManual.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBrowseMySQLManual.Name = "btnBrowseMySQLManual";
            this.btnBrowseMySQLManual.Size = new System.Drawing.Size(111, 29);
            this.btnBrowseMySQLManual.TabIndex = 6;
            this.btnBrowseMySQLManual.Text = "Browse Manual";
            this.btnBrowseMySQLManual.UseVisualStyleBackColor = true;
            this.btnBrowseMySQLManual.Click += new System.EventHandler(this.BtnBrowseMySQLManual_Click);
            // 
            // chkIsPrimaryServer
            // 
            this.chkIsPrimaryServer.AutoSize = true;
            this.chkIsPrimaryServer.Checked = true;
            this.chkIsPrimaryServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsPrimaryServer.Location = new System.Drawing.Point(8, 211);
            this.chkIsPrimaryServer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkIsPrimaryServer.Name = "chkIsPrimaryServer";
            this.chkIsPrimaryServer.Size = new System.Drawing.Size(97, 17);
            this.chkIsPrimaryServer.TabIndex = 18;
            this.chkIsPrimaryServer.Text = "Primary Server";
            this.chkIsPrimaryServer.UseVisualStyleBackColor = true;
            this.chkIsPrimaryServer.CheckedChanged += new System.EventHandler(this.ChkIsPrimaryServer_CheckedChanged);
            // 
            // grpMain
            // 
            this.grpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMain.Controls.Add(this.chkIsPrimaryServer);
            this.grpMain.Controls.Add(this.grpServer);
            this.grpMain.Location = new System.Drawing.Point(7, 100);
            this.grpMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpMain.Name = "grpMain";
            this.grpMain.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpMain.Size = new System.Drawing.Size(466, 387);
            this.grpMain.TabIndex = 19;
            this.grpMain.TabStop = false;
            this.grpMain.Text = "Options";
            // 
            // radAutomatic
            // 
            this.radAutomatic.AutoSize = true;
            this.radAutomatic.Checked = true;
            this.radAutomatic.Location = new System.Drawing.Point(188, 74);
            this.radAutomatic.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radAutomatic.Name = "radAutomatic";
            this.radAutomatic.Size = new System.Drawing.Size(73, 17);
            this.radAutomatic.TabIndex = 19;
            this.radAutomatic.TabStop = true;
            this.radAutomatic.Text = "Automatic";
            this.radAutomatic.UseVisualStyleBackColor = true;
            this.radAutomatic.CheckedChanged += new System.EventHandler(this.RadAutomatic_CheckedChanged);
            // 
            // radManual
            // 
            this.radManual.AutoSize = true;
            this.radManual.Location = new System.Drawing.Point(293, 74);
            this.radManual.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radManual.Name = "radManual";
            this.radManual.Size = new System.Drawing.Size(59, 17);
            this.radManual.TabIndex = 20;
            this.radManual.Text = "Manual";
            this.radManual.UseVisualStyleBackColor = true;
            this.radManual.CheckedChanged += new System.EventHandler(this.RadManual_CheckedChanged);
            // 
            // lblConfiguration
            // 
            this.lblConfiguration.AutoSize = true;
            this.lblConfiguration.Location = new System.Drawing.Point(9, 76);
            this.lblConfiguration.Name = "lblConfiguration";
            this.lblConfiguration.Size = new System.Drawing.Size(154, 13);
            this.lblConfiguration.TabIndex = 21;
            this.lblConfiguration.Text = "Choose type of configuration :";
            // 
            // FrmElveVoWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 540);
            this.Controls.Add(this.radManual);
            this.Controls.Add(this.grpMySQLBinPath);
            this.Controls.Add(this.radAutomatic);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.tblBottom);
            this.Controls.Add(this.lblConfiguration);
            this.Controls.Add(this.tblHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmElveVoWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CT ElveVo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWizard_FormClosing);
            this.Load += new System.EventHandler(this.FrmWizard_Load);
            this.grpServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateMySQLPass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOldPass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytIp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytDb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytCheckIp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytCharset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytChangePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytUpdateMySQLPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytOldPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytUpdate)).EndInit();
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.tblBottom.ResumeLayout(false);
            this.grpMySQLBinPath.ResumeLayout(false);
            this.grpMySQLBinPath.PerformLayout();
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpServer;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private System.Windows.Forms.Label lblCompanyTitle;
        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.TableLayoutPanel tblBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpMySQLBinPath;
        private System.Windows.Forms.Button btnBrowseMySQLAutomatic;
        private System.Windows.Forms.RichTextBox rtxMySQLPath;
        private System.Windows.Forms.Button btnBrowseMySQLManual;
        private System.Windows.Forms.CheckBox chkIsPrimaryServer;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.RadioButton radManual;
        private System.Windows.Forms.RadioButton radAutomatic;
        private System.Windows.Forms.Label lblConfiguration;
        private System.Windows.Forms.CheckBox chkMySQLService;
        private System.Windows.Forms.Button BtnTestConnection;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit txtPass;
        private DevExpress.XtraEditors.TextEdit txtUser;
        private DevExpress.XtraEditors.TextEdit txtDb;
        private DevExpress.XtraEditors.TextEdit txtIp;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem lytIp;
        private DevExpress.XtraLayout.LayoutControlItem lytDb;
        private DevExpress.XtraLayout.LayoutControlItem lytUser;
        private DevExpress.XtraLayout.LayoutControlItem lytPass;
        private DevExpress.XtraEditors.SimpleButton btnCheckIp;
        private DevExpress.XtraLayout.LayoutControlItem lytCheckIp;
        private DevExpress.XtraEditors.CheckEdit chkChangePassword;
        private DevExpress.XtraLayout.LayoutControlItem lytChangePassword;
        private DevExpress.XtraEditors.TextEdit txtCharset;
        private DevExpress.XtraEditors.TextEdit txtPort;
        private DevExpress.XtraLayout.LayoutControlItem lytCharset;
        private DevExpress.XtraLayout.LayoutControlItem lytPort;
        private DevExpress.XtraEditors.CheckEdit chkUpdateMySQLPass;
        private DevExpress.XtraLayout.LayoutControlItem lytUpdateMySQLPass;
        private DevExpress.XtraEditors.TextEdit txtOldPass;
        private DevExpress.XtraLayout.LayoutControlItem lytOldPass;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraLayout.LayoutControlItem lytUpdate;
    }
}
