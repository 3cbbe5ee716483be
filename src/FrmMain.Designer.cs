namespace NorbeRia;

partial class FrmMain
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
        this.fbd = new System.Windows.Forms.FolderBrowserDialog();
        this.menuCompany = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuManageUsers = new System.Windows.Forms.ToolStripMenuItem();
        this.privilegesListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuInformation = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDefinitions = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuStatus = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuAccountsTypes = new System.Windows.Forms.ToolStripMenuItem();
        this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuCalculator = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuRemoteViewer = new System.Windows.Forms.ToolStripMenuItem();
        this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuWebsite = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuDownloadLatestUpdate = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuRegistration = new System.Windows.Forms.ToolStripMenuItem();
        this.tlStrip18 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuLangEnglish = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuLangArabic = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuLangFrench = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuSendErrors = new System.Windows.Forms.ToolStripMenuItem();
        this.menu = new System.Windows.Forms.MenuStrip();
        this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuBackupRestore = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuTheme = new System.Windows.Forms.ToolStripMenuItem();
        this.cbxStyle = new System.Windows.Forms.ToolStripComboBox();
        this.mnuChangePassword = new System.Windows.Forms.ToolStripMenuItem();
        this.tlStrip2 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
        this.tl = new System.Windows.Forms.ToolStrip();
        this.tlHome = new System.Windows.Forms.ToolStripButton();
        this.tlSep1 = new System.Windows.Forms.ToolStripSeparator();
        this.tlWorkers = new System.Windows.Forms.ToolStripButton();
        this.tlDrivers = new System.Windows.Forms.ToolStripButton();
        this.tlSep2 = new System.Windows.Forms.ToolStripSeparator();
        this.tlExit = new System.Windows.Forms.ToolStripButton();
        this.tlAbout = new System.Windows.Forms.ToolStripButton();
        this.tlVehicles = new System.Windows.Forms.ToolStripButton();
        this.tlTransactions = new System.Windows.Forms.ToolStripButton();
        this.tlSep3 = new System.Windows.Forms.ToolStripSeparator();
        this.tlAlerts = new System.Windows.Forms.ToolStripButton();
        this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        this.tslUsername = new System.Windows.Forms.ToolStripStatusLabel();
        this.tslSpace1 = new System.Windows.Forms.ToolStripStatusLabel();
        this.tslTrial = new System.Windows.Forms.ToolStripStatusLabel();
        this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
        this.pnlMain = new System.Windows.Forms.Panel();
        this.menu.SuspendLayout();
        this.tl.SuspendLayout();
        this.statusStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // menuCompany
        // 
        this.menuCompany.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuManageUsers,
            this.privilegesListToolStripMenuItem,
            this.toolStripSeparator10,
            this.mnuInformation,
            this.mnuSettings,
            this.mnuDefinitions,
            this.mnuStatus,
            this.mnuAccountsTypes});
        this.menuCompany.Name = "menuCompany";
        resources.ApplyResources(this.menuCompany, "menuCompany");
        // 
        // mnuManageUsers
        // 
        this.mnuManageUsers.Image = global::NorbeRia.Properties.Resources.bouser_16x16;
        resources.ApplyResources(this.mnuManageUsers, "mnuManageUsers");
        this.mnuManageUsers.Name = "mnuManageUsers";
        this.mnuManageUsers.Click += new System.EventHandler(this.MnuManageUsers_Click);
        // 
        // privilegesListToolStripMenuItem
        // 
        this.privilegesListToolStripMenuItem.Image = global::NorbeRia.Properties.Resources.listbullets_16x16;
        resources.ApplyResources(this.privilegesListToolStripMenuItem, "privilegesListToolStripMenuItem");
        this.privilegesListToolStripMenuItem.Name = "privilegesListToolStripMenuItem";
        this.privilegesListToolStripMenuItem.Click += new System.EventHandler(this.PrivilegesListToolStripMenuItem_Click);
        // 
        // toolStripSeparator10
        // 
        this.toolStripSeparator10.Name = "toolStripSeparator10";
        resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
        // 
        // mnuInformation
        // 
        this.mnuInformation.Image = global::NorbeRia.Properties.Resources.info_16x16;
        resources.ApplyResources(this.mnuInformation, "mnuInformation");
        this.mnuInformation.Name = "mnuInformation";
        this.mnuInformation.Click += new System.EventHandler(this.MnuInformation_Click);
        // 
        // mnuSettings
        // 
        this.mnuSettings.Image = global::NorbeRia.Properties.Resources.technology_16x16;
        resources.ApplyResources(this.mnuSettings, "mnuSettings");
        this.mnuSettings.Name = "mnuSettings";
        this.mnuSettings.Click += new System.EventHandler(this.MnuSettings_Click);
        // 
        // mnuDefinitions
        // 
        this.mnuDefinitions.Image = global::NorbeRia.Properties.Resources.chartsshowlegend_16x16;
        resources.ApplyResources(this.mnuDefinitions, "mnuDefinitions");
        this.mnuDefinitions.Name = "mnuDefinitions";
        this.mnuDefinitions.Click += new System.EventHandler(this.MnuDefinitions_Click);
        // 
        // mnuStatus
        // 
        this.mnuStatus.Image = global::NorbeRia.Properties.Resources.list_16x16;
        resources.ApplyResources(this.mnuStatus, "mnuStatus");
        this.mnuStatus.Name = "mnuStatus";
        this.mnuStatus.Click += new System.EventHandler(this.MnuStatus_Click);
        // 
        // mnuAccountsTypes
        // 
        this.mnuAccountsTypes.Image = global::NorbeRia.Properties.Resources.list_16x16;
        resources.ApplyResources(this.mnuAccountsTypes, "mnuAccountsTypes");
        this.mnuAccountsTypes.Name = "mnuAccountsTypes";
        this.mnuAccountsTypes.Click += new System.EventHandler(this.MnuAccountsTypes_Click);
        // 
        // menuTools
        // 
        this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCalculator,
            this.mnuRemoteViewer});
        this.menuTools.Name = "menuTools";
        resources.ApplyResources(this.menuTools, "menuTools");
        // 
        // mnuCalculator
        // 
        this.mnuCalculator.Image = global::NorbeRia.Properties.Resources.calculatenow_16x16;
        resources.ApplyResources(this.mnuCalculator, "mnuCalculator");
        this.mnuCalculator.Name = "mnuCalculator";
        this.mnuCalculator.Click += new System.EventHandler(this.MnuCalculator_Click);
        // 
        // mnuRemoteViewer
        // 
        this.mnuRemoteViewer.Image = global::NorbeRia.Properties.Resources.viewonweb_16x16;
        resources.ApplyResources(this.mnuRemoteViewer, "mnuRemoteViewer");
        this.mnuRemoteViewer.Name = "mnuRemoteViewer";
        this.mnuRemoteViewer.Click += new System.EventHandler(this.MnuRemoteViewer_Click);
        // 
        // menuHelp
        // 
        this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWebsite,
            this.mnuCheckUpdates,
            this.mnuDownloadLatestUpdate,
            this.mnuRegistration,
            this.tlStrip18,
            this.mnuLanguage,
            this.mnuAbout,
            this.toolStripSeparator7,
            this.mnuSendErrors});
        this.menuHelp.Name = "menuHelp";
        resources.ApplyResources(this.menuHelp, "menuHelp");
        // 
        // mnuWebsite
        // 
        this.mnuWebsite.Image = global::NorbeRia.Properties.Resources.index_16x16;
        resources.ApplyResources(this.mnuWebsite, "mnuWebsite");
        this.mnuWebsite.Name = "mnuWebsite";
        this.mnuWebsite.Click += new System.EventHandler(this.MnuWebsite_Click);
        // 
        // mnuCheckUpdates
        // 
        this.mnuCheckUpdates.Image = global::NorbeRia.Properties.Resources.recurrence_16x16;
        resources.ApplyResources(this.mnuCheckUpdates, "mnuCheckUpdates");
        this.mnuCheckUpdates.Name = "mnuCheckUpdates";
        this.mnuCheckUpdates.Click += new System.EventHandler(this.MnuCheckUpdates_Click);
        // 
        // mnuDownloadLatestUpdate
        // 
        this.mnuDownloadLatestUpdate.Image = global::NorbeRia.Properties.Resources.download_16x16;
        resources.ApplyResources(this.mnuDownloadLatestUpdate, "mnuDownloadLatestUpdate");
        this.mnuDownloadLatestUpdate.Name = "mnuDownloadLatestUpdate";
        this.mnuDownloadLatestUpdate.Click += new System.EventHandler(this.MnuDownloadLastUpdate_Click);
        // 
        // mnuRegistration
        // 
        this.mnuRegistration.Image = global::NorbeRia.Properties.Resources.locknavigation_16x16;
        resources.ApplyResources(this.mnuRegistration, "mnuRegistration");
        this.mnuRegistration.Name = "mnuRegistration";
        this.mnuRegistration.Click += new System.EventHandler(this.MnuRegistration_Click);
        // 
        // tlStrip18
        // 
        this.tlStrip18.Name = "tlStrip18";
        resources.ApplyResources(this.tlStrip18, "tlStrip18");
        // 
        // mnuLanguage
        // 
        this.mnuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLangEnglish,
            this.mnuLangArabic,
            this.mnuLangFrench});
        this.mnuLanguage.Image = global::NorbeRia.Properties.Resources.language_16x16;
        resources.ApplyResources(this.mnuLanguage, "mnuLanguage");
        this.mnuLanguage.Name = "mnuLanguage";
        // 
        // mnuLangEnglish
        // 
        this.mnuLangEnglish.Image = global::NorbeRia.Properties.Resources.FlagUS128;
        this.mnuLangEnglish.Name = "mnuLangEnglish";
        resources.ApplyResources(this.mnuLangEnglish, "mnuLangEnglish");
        this.mnuLangEnglish.Click += new System.EventHandler(this.MnuLangEnglish_Click);
        // 
        // mnuLangArabic
        // 
        this.mnuLangArabic.Image = global::NorbeRia.Properties.Resources.FlagLB128;
        this.mnuLangArabic.Name = "mnuLangArabic";
        resources.ApplyResources(this.mnuLangArabic, "mnuLangArabic");
        this.mnuLangArabic.Click += new System.EventHandler(this.MnuLangArabic_Click);
        // 
        // mnuLangFrench
        // 
        this.mnuLangFrench.Image = global::NorbeRia.Properties.Resources.FlagFR128;
        this.mnuLangFrench.Name = "mnuLangFrench";
        resources.ApplyResources(this.mnuLangFrench, "mnuLangFrench");
        this.mnuLangFrench.Click += new System.EventHandler(this.MnuLangFrench_Click);
        // 
        // mnuAbout
        // 
        this.mnuAbout.Image = global::NorbeRia.Properties.Resources.info_16x16;
        resources.ApplyResources(this.mnuAbout, "mnuAbout");
        this.mnuAbout.Name = "mnuAbout";
        this.mnuAbout.Click += new System.EventHandler(this.MnuAbout_Click);
        // 
        // toolStripSeparator7
        // 
        this.toolStripSeparator7.Name = "toolStripSeparator7";
        resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
        // 
        // mnuSendErrors
        // 
        this.mnuSendErrors.Image = global::NorbeRia.Properties.Resources.mail_16x16;
        resources.ApplyResources(this.mnuSendErrors, "mnuSendErrors");
        this.mnuSendErrors.Name = "mnuSendErrors";
        this.mnuSendErrors.Click += new System.EventHandler(this.MnuSendErrors_Click);
        // 
        // menu
        // 
        this.menu.BackColor = System.Drawing.Color.White;
        this.menu.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuCompany,
            this.menuTools,
            this.menuHelp});
        resources.ApplyResources(this.menu, "menu");
        this.menu.Name = "menu";
        // 
        // menuFile
        // 
        this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBackupRestore,
            this.toolStripSeparator4,
            this.mnuTheme,
            this.mnuChangePassword,
            this.tlStrip2,
            this.mnuExit});
        this.menuFile.Name = "menuFile";
        resources.ApplyResources(this.menuFile, "menuFile");
        // 
        // mnuBackupRestore
        // 
        this.mnuBackupRestore.Image = global::NorbeRia.Properties.Resources.managedatasource_16x16;
        resources.ApplyResources(this.mnuBackupRestore, "mnuBackupRestore");
        this.mnuBackupRestore.Name = "mnuBackupRestore";
        this.mnuBackupRestore.Click += new System.EventHandler(this.MnuBackup_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
        // 
        // mnuTheme
        // 
        this.mnuTheme.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbxStyle});
        this.mnuTheme.Image = global::NorbeRia.Properties.Resources.savetheme_16x16;
        resources.ApplyResources(this.mnuTheme, "mnuTheme");
        this.mnuTheme.Name = "mnuTheme";
        // 
        // cbxStyle
        // 
        this.cbxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(this.cbxStyle, "cbxStyle");
        this.cbxStyle.Name = "cbxStyle";
        this.cbxStyle.SelectedIndexChanged += new System.EventHandler(this.CbxStyle_SelectedIndexChanged);
        // 
        // mnuChangePassword
        // 
        this.mnuChangePassword.Image = global::NorbeRia.Properties.Resources.publicfix_16x16;
        resources.ApplyResources(this.mnuChangePassword, "mnuChangePassword");
        this.mnuChangePassword.Name = "mnuChangePassword";
        this.mnuChangePassword.Click += new System.EventHandler(this.MnuChangePassword_Click);
        // 
        // tlStrip2
        // 
        this.tlStrip2.Name = "tlStrip2";
        resources.ApplyResources(this.tlStrip2, "tlStrip2");
        // 
        // mnuExit
        // 
        this.mnuExit.Image = global::NorbeRia.Properties.Resources.close_16x16;
        resources.ApplyResources(this.mnuExit, "mnuExit");
        this.mnuExit.Name = "mnuExit";
        this.mnuExit.Click += new System.EventHandler(this.MnuExit_Click);
        // 
        // tl
        // 
        this.tl.ImageScalingSize = new System.Drawing.Size(40, 40);
        this.tl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlHome,
            this.tlSep1,
            this.tlWorkers,
            this.tlDrivers,
            this.tlSep2,
            this.tlExit,
            this.tlAbout,
            this.tlVehicles,
            this.tlTransactions,
            this.tlSep3,
            this.tlAlerts});
        resources.ApplyResources(this.tl, "tl");
        this.tl.Name = "tl";
        // 
        // tlHome
        // 
        resources.ApplyResources(this.tlHome, "tlHome");
        this.tlHome.Image = global::NorbeRia.Properties.Resources.home_32x32;
        this.tlHome.Name = "tlHome";
        this.tlHome.Click += new System.EventHandler(this.TlHome_Click);
        // 
        // tlSep1
        // 
        this.tlSep1.Name = "tlSep1";
        resources.ApplyResources(this.tlSep1, "tlSep1");
        // 
        // tlWorkers
        // 
        resources.ApplyResources(this.tlWorkers, "tlWorkers");
        this.tlWorkers.Image = global::NorbeRia.Properties.Resources.bodepartment_32x32;
        this.tlWorkers.Name = "tlWorkers";
        this.tlWorkers.Click += new System.EventHandler(this.TlWorkers_Click);
        // 
        // tlDrivers
        // 
        resources.ApplyResources(this.tlDrivers, "tlDrivers");
        this.tlDrivers.Image = global::NorbeRia.Properties.Resources.usergroup_32x32;
        this.tlDrivers.Name = "tlDrivers";
        this.tlDrivers.Click += new System.EventHandler(this.TlDrivers_Click);
        // 
        // tlSep2
        // 
        this.tlSep2.Name = "tlSep2";
        resources.ApplyResources(this.tlSep2, "tlSep2");
        // 
        // tlExit
        // 
        this.tlExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        resources.ApplyResources(this.tlExit, "tlExit");
        this.tlExit.Image = global::NorbeRia.Properties.Resources.close_32x32;
        this.tlExit.Name = "tlExit";
        this.tlExit.Click += new System.EventHandler(this.MnuExit_Click);
        // 
        // tlAbout
        // 
        this.tlAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        resources.ApplyResources(this.tlAbout, "tlAbout");
        this.tlAbout.Image = global::NorbeRia.Properties.Resources.info_32x32;
        this.tlAbout.Name = "tlAbout";
        this.tlAbout.Click += new System.EventHandler(this.MnuAbout_Click);
        // 
        // tlVehicles
        // 
        this.tlVehicles.Image = global::NorbeRia.Properties.Resources.driving_32x32;
        resources.ApplyResources(this.tlVehicles, "tlVehicles");
        this.tlVehicles.Name = "tlVehicles";
        this.tlVehicles.Click += new System.EventHandler(this.TlVehicles_Click);
        // 
        // tlTransactions
        // 
        this.tlTransactions.Image = global::NorbeRia.Properties.Resources.chartsshowlegend_32x32;
        resources.ApplyResources(this.tlTransactions, "tlTransactions");
        this.tlTransactions.Name = "tlTransactions";
        this.tlTransactions.Click += new System.EventHandler(this.TlTransactions_Click);
        // 
        // tlSep3
        // 
        this.tlSep3.Name = "tlSep3";
        resources.ApplyResources(this.tlSep3, "tlSep3");
        // 
        // tlAlerts
        // 
        this.tlAlerts.Image = global::NorbeRia.Properties.Resources.switchtimescalesto_32x32;
        resources.ApplyResources(this.tlAlerts, "tlAlerts");
        this.tlAlerts.Name = "tlAlerts";
        this.tlAlerts.Click += new System.EventHandler(this.TlAlerts_Click);
        // 
        // statusStrip1
        // 
        this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslUsername,
            this.tslSpace1,
            this.tslTrial});
        resources.ApplyResources(this.statusStrip1, "statusStrip1");
        this.statusStrip1.Name = "statusStrip1";
        // 
        // tslUsername
        // 
        this.tslUsername.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
        this.tslUsername.Name = "tslUsername";
        resources.ApplyResources(this.tslUsername, "tslUsername");
        this.tslUsername.Click += new System.EventHandler(this.TlDeveloper_Click);
        // 
        // tslSpace1
        // 
        this.tslSpace1.Name = "tslSpace1";
        resources.ApplyResources(this.tslSpace1, "tslSpace1");
        this.tslSpace1.Spring = true;
        // 
        // tslTrial
        // 
        resources.ApplyResources(this.tslTrial, "tslTrial");
        this.tslTrial.ForeColor = System.Drawing.Color.Red;
        this.tslTrial.Name = "tslTrial";
        // 
        // backgroundWorker1
        // 
        this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1_DoWork);
        this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker1_RunWorkerCompleted);
        // 
        // pnlMain
        // 
        resources.ApplyResources(this.pnlMain, "pnlMain");
        this.pnlMain.Name = "pnlMain";
        // 
        // FrmMain
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.pnlMain);
        this.Controls.Add(this.statusStrip1);
        this.Controls.Add(this.tl);
        this.Controls.Add(this.menu);
        this.DoubleBuffered = true;
        this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmMain.IconOptions.Icon")));
        this.IconOptions.Image = global::NorbeRia.Properties.Resources.ElveVo;
        this.IsMdiContainer = true;
        this.Name = "FrmMain";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
        this.Load += new System.EventHandler(this.FrmMain_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
        this.menu.ResumeLayout(false);
        this.menu.PerformLayout();
        this.tl.ResumeLayout(false);
        this.tl.PerformLayout();
        this.statusStrip1.ResumeLayout(false);
        this.statusStrip1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.FolderBrowserDialog fbd;
    private System.Windows.Forms.ToolStripMenuItem menuCompany;
    private System.Windows.Forms.ToolStripMenuItem mnuManageUsers;
    private System.Windows.Forms.ToolStripMenuItem mnuSettings;
    private System.Windows.Forms.ToolStripMenuItem menuTools;
    private System.Windows.Forms.ToolStripMenuItem mnuCalculator;
    private System.Windows.Forms.ToolStripMenuItem menuHelp;
    private System.Windows.Forms.ToolStripMenuItem mnuWebsite;
    private System.Windows.Forms.ToolStripMenuItem mnuCheckUpdates;
    private System.Windows.Forms.ToolStripMenuItem mnuRegistration;
    private System.Windows.Forms.ToolStripSeparator tlStrip18;
    private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
    private System.Windows.Forms.ToolStripMenuItem mnuLangEnglish;
    private System.Windows.Forms.ToolStripMenuItem mnuLangArabic;
    private System.Windows.Forms.ToolStripMenuItem mnuLangFrench;
    private System.Windows.Forms.ToolStripMenuItem mnuAbout;
    private System.Windows.Forms.MenuStrip menu;
    private System.Windows.Forms.ToolStrip tl;
    private System.Windows.Forms.ToolStripButton tlWorkers;
    private System.Windows.Forms.ToolStripButton tlDrivers;
    private System.Windows.Forms.ToolStripButton tlExit;
    private System.Windows.Forms.ToolStripButton tlAbout;
    private System.Windows.Forms.ToolStripSeparator tlSep2;
    private System.Windows.Forms.ToolStripMenuItem mnuRemoteViewer;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripMenuItem mnuSendErrors;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel tslUsername;
    private System.Windows.Forms.ToolStripStatusLabel tslSpace1;
    private System.Windows.Forms.ToolStripStatusLabel tslTrial;
    private System.Windows.Forms.ToolStripSeparator tlSep1;
    private System.ComponentModel.BackgroundWorker backgroundWorker1;
    private System.Windows.Forms.ToolStripMenuItem privilegesListToolStripMenuItem;
    private System.Windows.Forms.Panel pnlMain;
    private System.Windows.Forms.ToolStripButton tlHome;
    private System.Windows.Forms.ToolStripMenuItem menuFile;
    private System.Windows.Forms.ToolStripMenuItem mnuBackupRestore;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem mnuChangePassword;
    private System.Windows.Forms.ToolStripSeparator tlStrip2;
    private System.Windows.Forms.ToolStripMenuItem mnuExit;
    private System.Windows.Forms.ToolStripMenuItem mnuInformation;
    private System.Windows.Forms.ToolStripMenuItem mnuDownloadLatestUpdate;
    private System.Windows.Forms.ToolStripMenuItem mnuDefinitions;
    private System.Windows.Forms.ToolStripMenuItem mnuTheme;
    private System.Windows.Forms.ToolStripComboBox cbxStyle;
    private System.Windows.Forms.ToolStripMenuItem mnuStatus;
    private System.Windows.Forms.ToolStripMenuItem mnuAccountsTypes;
    private System.Windows.Forms.ToolStripButton tlVehicles;
    private System.Windows.Forms.ToolStripButton tlTransactions;
    private System.Windows.Forms.ToolStripSeparator tlSep3;
    private System.Windows.Forms.ToolStripButton tlAlerts;
}
