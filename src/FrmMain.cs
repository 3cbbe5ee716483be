/*
 * The main MDI window hosts the application's screens as docked user controls in one panel, sends
 * menu and toolbar clicks to privilege-checked dialogs, and implements IElveVoUpdater so that an
 * ElveVoUpdater built from this form can run update checks. On Load it applies the saved skin and
 * status texts. It then starts a background worker that, when an internet connection is found,
 * creates a Firebase client, reads a per-serial record that can change the FirebaseAllowed setting
 * or exit the application, and then writes the record back. Each screen is created lazily, kept in
 * a field, added to pnlMain once and shown with BringToFront. RefreshData reloads whichever of
 * those screens are currently in the panel. Changing the language rebuilds the form's controls
 * under the new UI culture.
 */
#region Using

using ElveVoLib;
using ElveVoUpdate;
using NorbeRia.General;
using NorbeRia.List;
using NorbeRia.Properties;
using NorbeRia.Tools;
using static NorbeRia.Tools.MyClasses;
using static NorbeRia.Tools.MyTypes;
using NorbeRia.Uc;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using FireSharp;
using FireSharp.Config;
using FireSharp.Interfaces;
using FireSharp.Response;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Panel = System.Windows.Forms.Panel;
using Response = ElveVoLib.ElveVoMail.Response;

#endregion

namespace NorbeRia;

public partial class FrmMain : XtraForm, IElveVoUpdater
{
    #region IElveVoUpdater

    /// <summary>
    /// These members serve IElveVoUpdater. ApplicationVersion parses ProductVersion with the
    /// Version constructor, which throws if that text is not a dotted numeric version.
    /// </summary>
    public Icon ApplicationIcon => Icon;
    public string ApplicationId => Assembly.GetExecutingAssembly().GetName().Name;
    public string ApplicationName => Application.ProductName;
    public Version ApplicationVersion => new(Application.ProductVersion);
    public Form Context => this;
    /// <summary>
    /// Each read of this property builds a new Uri for the update descriptor's fixed location.
    /// </summary>
    public Uri UpdateXmlLocation => new("https://vendor.example/Apps/update.xml");

    #endregion

    /// <summary>
    /// This config is built once per form from MyInformation's Firebase values. Each time the
    /// background worker finds a connection, it creates a new FirebaseClient from it.
    /// </summary>
    private readonly IFirebaseConfig _config = new FirebaseConfig
    {
        AuthSecret = MyInformation.FireBaseSecret,
        BasePath = MyInformation.FireBasePath
    };

    //-------------------------------------------------
    private UcAccount _ucDrivers;
    /// <summary>
    /// Each screen field stays null until that screen is first shown; _ucWorkers and _ucHome are
    /// created in Load. The click handlers also recreate a screen whose control has been disposed.
    /// </summary>
    private UcHome _ucHome;
    private UcAccount _ucWorkers;
    private UcVehicle _ucVehicles;
    private UcTransaction _ucTransaction;
    private UcAlerts _ucAlerts;
    /// <summary>
    /// Only the background worker assigns this field, on its own thread, just before FireSharpTest
    /// uses it.
    /// </summary>
    private IFirebaseClient _client;
    /// <summary>
    /// ShowHideOptions creates this object again on each call. The check-updates menu therefore
    /// depends on Load having run first.
    /// </summary>
    private ElveVoUpdater _updater;

    public FrmMain()
    {
        InitializeComponent();
        // This runs after InitializeComponent, so the designer's controls already exist when the
        // form style is applied.
        MyStyles.ApplyFormStyle(this);
    }


    //----------------------------------------------------------------
    private bool Exit()
    {
        //قبل الخروج من التطبيق نطلب تأكيد الخروج من المستخدم للتطبيق
        var result = MyInformation.Msg.ShowQuestionMessage(Resources.msg_ConfirmExit, MessageBoxButtons.YesNo);
        // Only an explicit Yes counts; any other result returns false and keeps the application
        // open.
        return result == DialogResult.Yes;
    }

    //----------------------------------------------------------------
    private async void FireSharpTest()
    {
        // The record lives at SharpApps/ProductName/serial/DbName, so each machine serial and
        // database pair has its own node. Every exception inside the try, network failures
        // included, is swallowed, so a failed check leaves the user undisturbed.
        try
        {
            //التأكد من التطبيق مسموح دخوله
            //-----------------------------------------------
            var response = await _client.GetAsync("SharpApps/" + Application.ProductName + "/" +
                                        ElveVoSerials.GetSerialNumber() + "/" +
                                        Settings.Default.DbName);

            //قراءة بيانات الحالة المسموحة
            //------------------------------------
            var old = response.ResultAs<ClsFireBaseSharp>();

            //للحالة التي يكون فيها الحساب غير مسموح
            //------------------------------------------
            if (old != null)
                if (old.Active == 0)
                {
                    // Active 0 blocks use. The setting is saved as false so that, with no
                    // connection, the background worker's offline branch also refuses to run; then
                    // the application exits.
                    Settings.Default.FirebaseAllowed = false;
                    Settings.Default.Save();
                    MyInformation.Msg.ShowWarningMessage("Can not use the application. Please contact company.");
                    Application.Exit();
                }
                else if (old.Active == 1 && Settings.Default.FirebaseAllowed == false)
                {
                    // Active 1 writes the setting only when permission had been revoked, which
                    // avoids a settings save on every start. A null record leaves the setting
                    // unchanged.
                    Settings.Default.FirebaseAllowed = true;
                    Settings.Default.Save();
                }

            //أجراء عملية تحديث بيانات معلومات الزبائن
            //------------------------------------------
            ClsFireBaseSharp xx = new()
            {
                ActivationKey = Settings.Default.ActivationKey,
                Address = MyInformation.Info.Address1,
                Company = MyInformation.Info.Name1,
                Email = MyInformation.Info.Email,
                Fax = MyInformation.Info.Fax,
                Mobile = MyInformation.Info.Tel1,
                Phone = MyInformation.Info.Tel2,
                Website = MyInformation.Info.Website,
                SerialKey = ElveVoSerials.GetSerialNumber(),
                Active = 1,
                LastUsed = DateTime.Now.ToUniversalTime(),
                Version = ApplicationVersion.ToString()
            };
            // This overwrites the node read above with the current company details, serial, UTC
            // last-used time and version, with Active set to 1. If the read found no record, this
            // call creates it.
            await _client.SetAsync("SharpApps/" + Application.ProductName + "/" + ElveVoSerials.GetSerialNumber() +
                                   "/" +
                                   Settings.Default.DbName, xx);
        }
        catch (Exception)
        {
            //ignored
        }
    }

    //---------------------------------------------
    public void RefreshData(bool account = false, bool vehicles = false, bool transactions = false,
        bool alerts = false)
    {
        // Nothing happens unless the RefreshAfterCrud setting is on. Each flag reloads only
        // screens that are currently in pnlMain, so screens never opened are skipped. The account
        // flag reloads both the worker and driver lists.
        if (!Settings.Default.RefreshAfterCrud) return;
        if (pnlMain.Controls.Contains(_ucDrivers) && account) _ucDrivers.LoadData();
        if (pnlMain.Controls.Contains(_ucWorkers) && account) _ucWorkers.LoadData();
        if (pnlMain.Controls.Contains(_ucVehicles) && vehicles) _ucVehicles.LoadData();
        if (pnlMain.Controls.Contains(_ucTransaction) && transactions) _ucTransaction.LoadData();
        if (pnlMain.Controls.Contains(_ucAlerts) && alerts) _ucAlerts.LoadData();
    }

    //----------------------------------------------------------------
    private void ShowHideOptions()
    {
        // This method runs at Load, after the settings, information and developer dialogs, and
        // after a language change. Each step therefore has to cope with running again: the skin
        // list is cleared before it is refilled, and the updater is recreated.
        try
        {
            var settings = Settings.Default;

            // An empty SkinName keeps the current skin. A palette is applied only together with a
            // skin name.
            if (!string.IsNullOrEmpty(settings.SkinName))
            {
                if (!string.IsNullOrEmpty(settings.Palette))
                    UserLookAndFeel.Default.SetSkinStyle(settings.SkinName, settings.Palette);
                else
                    UserLookAndFeel.Default.SetSkinStyle(settings.SkinName);
            }

            //إعدادات الخاصة بالبرنامج
            //------------------------------------------       
            _updater = new ElveVoUpdater(this);
            Text = Application.ProductName + @" " + Application.ProductVersion;

            tslUsername.Text = @"User: " + MyInformation.User.Username;
            // The year in the suffix comes from the current clock.
            tslTrial.Text = MyInformation.IsRegistered
                ? @"Full Version " + DateTime.Now.Year
                : @"Trial Version " + DateTime.Now.Year;

            //إعداد خيارات النمط
            //-----------------------------------------------------------------------
            cbxStyle.Items.Clear();
            foreach (SkinContainer skin in SkinManager.Default.Skins) cbxStyle.Items.Add(skin.SkinName);
            // Setting Text to the saved name selects the matching list item. This can raise
            // SelectedIndexChanged, which then reapplies the same skin.
            cbxStyle.Text = settings.SkinName;

            // The home screen is found by the control Name "UcHome", not through the _ucHome
            // field. On the first call from Load the panel is still empty, so this loop only has
            // an effect on later calls.
            foreach (Control control in pnlMain.Controls)
                if (control.Name == "UcHome")
                    ((UcHome)control).LoadImage();

            MyInformation.FrmMain = this;
        }
        catch (Exception ff)
        {
            // The error is shown and logged instead of thrown, so Load and the dialog handlers
            // carry on afterwards.
            MyInformation.Msg.ShowErrorMessageWithLog(ff, true);
        }
    }

    //--------------------:: Form Events
    private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Only closes started by the user are confirmed; closes from Application.Exit or a system
        // shutdown return here at once. The skin and palette are saved before the question, so
        // they persist even if the user cancels.
        if (e.CloseReason != CloseReason.UserClosing) return;
        //حفظ نمط الاستايل الخاص بالبرنامج
        //----------------------------------------------
        var settings = Settings.Default;
        settings.SkinName = UserLookAndFeel.Default.SkinName;
        settings.Palette = UserLookAndFeel.Default.ActiveSvgPaletteName;
        settings.Save();

        // Application.Exit raises FormClosing again with CloseReason.ApplicationExitCall. The
        // early return above stops a second prompt.
        if (Exit())
            Application.Exit();
        else
            e.Cancel = true;
    }

    private void FrmMain_KeyDown(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// The order is: options first, then the online check, then the workers and home screens. Home
    /// is added last and brought to front, so it is visible while the workers list sits behind it
    /// without loaded data.
    /// </summary>
    private void FrmMain_Load(object sender, EventArgs e)
    {
        //Load All Options
        //------------------------------
        ShowHideOptions();

        //Start background check online
        //-----------------------------
        if (!backgroundWorker1.IsBusy) backgroundWorker1.RunWorkerAsync();

        //Initial First PageChanged
        //-----------------------------
        _ucWorkers = new UcAccount(TypeAccount.Worker);
        if (!pnlMain.Controls.Contains(_ucWorkers))
        {
            pnlMain.Controls.Add(_ucWorkers);
            _ucWorkers.Dock = DockStyle.Fill;
        }

        _ucHome = new UcHome();
        if (!pnlMain.Controls.Contains(_ucHome))
        {
            pnlMain.Controls.Add(_ucHome);
            _ucHome.Dock = DockStyle.Fill;
        }

        _ucHome.BringToFront();

        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Each screen button follows the same pattern. It checks the privilege, creates the screen
    /// when missing or disposed, and adds and docks it on first display. Otherwise it reloads only
    /// when the LoadUcDataOnActivate option is on, and then raises the screen. Only a recreated
    /// workers list loads its data immediately.
    /// </summary>
    private void TlWorkers_Click(object sender, EventArgs e)
    {
        if (!MyFunctions.HavePrivilege(Privilege.AccountView)) return;
        if (_ucWorkers == null || _ucWorkers.IsDisposed)
        {
            _ucWorkers = new UcAccount(TypeAccount.Worker);
            _ucWorkers.LoadData();
        }

        if (!pnlMain.Controls.Contains(_ucWorkers))
        {
            pnlMain.Controls.Add(_ucWorkers);
            _ucWorkers.Dock = DockStyle.Fill;
        }
        else
        {
            if (MyFunctions.GetOptionBool(Options.LoadUcDataOnActivate)) _ucWorkers.LoadData();
        }

        _ucWorkers.BringToFront();
    }

    /// <summary>
    /// Drivers and workers share UcAccount, told apart by the TypeAccount passed in. Both need the
    /// AccountView privilege.
    /// </summary>
    private void TlDrivers_Click(object sender, EventArgs e)
    {
        if (!MyFunctions.HavePrivilege(Privilege.AccountView)) return;
        if (_ucDrivers == null || _ucDrivers.IsDisposed)
        {
            _ucDrivers = new UcAccount(TypeAccount.Driver);
        }

        if (!pnlMain.Controls.Contains(_ucDrivers))
        {
            pnlMain.Controls.Add(_ucDrivers);
            _ucDrivers.Dock = DockStyle.Fill;
        }
        else
        {
            if (MyFunctions.GetOptionBool(Options.LoadUcDataOnActivate)) _ucDrivers.LoadData();
        }

        _ucDrivers.BringToFront();
    }

    private void TlVehicles_Click(object sender, EventArgs e)
    {
        if (!MyFunctions.HavePrivilege(Privilege.VehicleView)) return;
        if (_ucVehicles == null || _ucVehicles.IsDisposed)
            _ucVehicles = new UcVehicle();

        if (!pnlMain.Controls.Contains(_ucVehicles))
        {
            pnlMain.Controls.Add(_ucVehicles);
            _ucVehicles.Dock = DockStyle.Fill;
        }
        else
        {
            if (MyFunctions.GetOptionBool(Options.LoadUcDataOnActivate)) _ucVehicles.LoadData();
        }

        _ucVehicles.BringToFront();
    }

    private void TlTransactions_Click(object sender, EventArgs e)
    {
        if (!MyFunctions.HavePrivilege(Privilege.TransactionView)) return;
        if (_ucTransaction == null || _ucTransaction.IsDisposed)
            _ucTransaction = new UcTransaction(0);

        if (!pnlMain.Controls.Contains(_ucTransaction))
        {
            pnlMain.Controls.Add(_ucTransaction);
            _ucTransaction.Dock = DockStyle.Fill;
        }
        else
        {
            if (MyFunctions.GetOptionBool(Options.LoadUcDataOnActivate)) _ucTransaction.LoadData();
        }

        _ucTransaction.BringToFront();
    }

    private void TlAlerts_Click(object sender, EventArgs e)
    {
        if (!MyFunctions.HavePrivilege(Privilege.Alerts)) return;
        if (_ucAlerts == null || _ucAlerts.IsDisposed) _ucAlerts = new UcAlerts();

        if (!pnlMain.Controls.Contains(_ucAlerts))
        {
            pnlMain.Controls.Add(_ucAlerts);
            _ucAlerts.Dock = DockStyle.Fill;
        }
        else
        {
            if (MyFunctions.GetOptionBool(Options.LoadUcDataOnActivate)) _ucAlerts.LoadData();
        }

        _ucAlerts.BringToFront();
    }

    //----------------------------------------------------------------
    private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {
        // The worker thread only decides whether to go online. FireSharpTest is started without
        // being awaited, so DoWork returns before the Firebase calls finish.
        try
        {
            if (MyFunctions.CheckForInternetConnection())
            {
                //التحقق من الرقم التسلسل للبرنامج
                //-----------------------------------------
                _client = new FirebaseClient(_config);

                FireSharpTest();
            }
            else
            {
                // When offline, a previously granted permission lets the user continue. Otherwise
                // the application is closed.
                if (Settings.Default.FirebaseAllowed) return;
                MyInformation.Msg.ShowWarningMessage("Can not use the application");
                Application.Exit();
            }
        }
        catch (Exception)
        {
            //ignored
        }
    }

    private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// The chosen skin applies at once. It is written to settings only when the user closes the
    /// form.
    /// </summary>
    private void CbxStyle_SelectedIndexChanged(object sender, EventArgs e)
    {
        UserLookAndFeel.Default.SkinName = cbxStyle.Text;
    }

    /// <summary>
    /// Clicking the user name label asks for a pass code. InputBoxPassCode receives the current
    /// year followed by the unpadded day of the month. After the developer form closes, the options
    /// are reapplied.
    /// </summary>
    private void TlDeveloper_Click(object sender, EventArgs e)
    {
        var y = MyFunctions.InputBoxPassCode($@"{DateTime.Now.Year}{DateTime.Today.Day}");
        if (!y) return;
        FrmDeveloper frm = new();
        frm.ShowDialog();
        ShowHideOptions();
    }

    /// <summary>
    /// Home has no privilege check, unlike the other screens, and it does not reload data when
    /// shown again.
    /// </summary>
    private void TlHome_Click(object sender, EventArgs e)
    {
        if (_ucHome == null || _ucHome.IsDisposed) _ucHome = new UcHome();

        if (!pnlMain.Controls.Contains(_ucHome))
        {
            pnlMain.Controls.Add(_ucHome);
            _ucHome.Dock = DockStyle.Fill;
        }

        _ucHome.BringToFront();
    }

    //---------------------::File
    private void MnuBackup_Click(object sender, EventArgs e)
    {
        FrmBackup frm = new();
        frm.ShowDialog();
    }

    private void MnuChangePassword_Click(object sender, EventArgs e)
    {
        FrmChangePassword frm = new();
        frm.ShowDialog();
    }

    private void MnuExit_Click(object sender, EventArgs e)
    {
        Close();
    }

    //----------Company
    private void PrivilegesListToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Both checks must pass, and registration is checked first.
        if (!MyFunctions.CheckRegistration(true)) return;
        if (!MyFunctions.HavePrivilege(Privilege.CompanyPrivileges)) return;

        FrmListPrivileges frm = new();
        frm.ShowDialog();
    }

    private void MnuStatus_Click(object sender, EventArgs e)
    {
        if (!MyFunctions.HavePrivilege(Privilege.CompanyStatus)) return;

        FrmStatus frm = new();
        frm.ShowDialog();
    }

    private void MnuAccountsTypes_Click(object sender, EventArgs e)
    {
        if (!MyFunctions.HavePrivilege(Privilege.CompanyAccountTypes)) return;

        FrmAccountType frm = new();
        frm.ShowDialog();
    }

    private void MnuDefinitions_Click(object sender, EventArgs e)
    {
        if (!MyFunctions.HavePrivilege(Privilege.CompanyDefinitions)) return;

        // The definitions dialog opens on DefinitionGroup.Mark.
        FrmDefinitions frm = new(DefinitionGroup.Mark);
        frm.ShowDialog();
    }

    private void MnuInformation_Click(object sender, EventArgs e)
    {
        if (!MyFunctions.HavePrivilege(Privilege.CompanyInformation)) return;

        FrmInformation frm = new();
        frm.ShowDialog();
        // Options are reapplied after the dialog closes, so the title, status labels and home
        // image reflect any saved changes.
        ShowHideOptions();
    }

    private void MnuManageUsers_Click(object sender, EventArgs e)
    {
        if (!MyFunctions.HavePrivilege(Privilege.CompanyUsers)) return;

        FrmListUsers frm = new();
        frm.ShowDialog();
    }

    /// <summary>
    /// No privilege check guards this dialog. Options are reapplied when it closes.
    /// </summary>
    private void MnuSettings_Click(object sender, EventArgs e)
    {
        FrmSettings frm = new();
        frm.ShowDialog();
        ShowHideOptions();
    }

    //---------------------:: Tools
    private void MnuCalculator_Click(object sender, EventArgs e)
    {
        // This depends on calc.exe being found on the system search path.
        Process.Start("calc.exe");
    }

    private void MnuRemoteViewer_Click(object sender, EventArgs e)
    {
        //Connect to remote on any desk
        //------------------------------
        Process.Start("https://go.anydesk.com/");
    }

    //---------------------:: Help

    //------------------::: Language
    private void ChangeLanguage(string language)
    {
        // The UI is rebuilt under the new culture. Children are closed and the thread's UI culture
        // is set, so ComponentResourceManager picks resources for that language. Then the controls
        // are cleared and recreated. Controls.Clear removes the old screens without disposing
        // them, so the screen fields still point at them and the click handlers add them to the
        // new pnlMain.
        foreach (Form frm in MdiChildren) //First, close all MDI children from the container
            frm.Close();
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
        Controls.Clear();
        Settings.Default.CultureUI = language;
        Settings.Default.Save();

        // InitializeComponent attaches all event handlers again on the same form, so the form's own
        // ones are detached first.
        FormClosing -= FrmMain_FormClosing; Load -= FrmMain_Load; KeyDown -= FrmMain_KeyDown;
        InitializeComponent();
        // This reapplies the skin, texts and updater on the new controls. The home screen is not
        // added back here, so the new panel stays empty until a toolbar button is used.
        ShowHideOptions();

        // Toggling the window state makes the window lay itself out again as maximized with the
        // rebuilt controls.
        WindowState = FormWindowState.Minimized;
        WindowState = FormWindowState.Maximized;

        var result = MyInformation.Msg.ShowQuestionMessage(Resources.msg_RestartApp, MessageBoxButtons.YesNo);
        // Choosing No keeps the rebuilt form running. The chosen culture is already saved in
        // CultureUI.
        if (result == DialogResult.Yes) Application.Restart();
    }

    /// <summary>
    /// These are neutral culture names; CultureInfo throws for a name it does not recognise.
    /// </summary>
    private void MnuLangArabic_Click(object sender, EventArgs e)
    {
        ChangeLanguage("ar");
    }

    private void MnuLangEnglish_Click(object sender, EventArgs e)
    {
        ChangeLanguage("en");
    }

    private void MnuLangFrench_Click(object sender, EventArgs e)
    {
        ChangeLanguage("fr");
    }

    private void MnuAbout_Click(object sender, EventArgs e)
    {
        FrmAbout frm = new();
        frm.ShowDialog();
    }

    private void MnuCheckUpdates_Click(object sender, EventArgs e)
    {
        // _updater exists only after ShowHideOptions has run, which happens during Load.
        _updater.DoUpdate();
    }

    private void MnuDownloadLastUpdate_Click(object sender, EventArgs e)
    {
        // The user is asked first; Yes hands the installer address to Process.Start.
        var result = MyInformation.Msg.ShowQuestionMessage("Download?", MessageBoxButtons.YesNo);
        if (result == DialogResult.Yes) Process.Start("https://vendor.example/Apps/MachineRentals_Setup.msi");
    }

    private void MnuRegistration_Click(object sender, EventArgs e)
    {
        FrmRegistration frm = new();
        frm.ShowDialog();
    }

    /// <summary>
    /// A wait splash and wait cursor cover the blocking mail call. Afterwards each Response value
    /// maps to a message: Done shows the OK message, internet and SMTP failures get their own
    /// warnings, and any other value is printed.
    /// </summary>
    private void MnuSendErrors_Click(object sender, EventArgs e)
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, typeof(FrmWait), true, true);
            var result = MyInformation.ElveVoMail.SendErrorLogsByEmail("errors@vendor.example", Application.ProductName,
                MyInformation.Info.Name1);
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            Cursor.Current = Cursors.Default;

            switch (result)
            {
                case Response.Done:
                    MyInformation.Msg.ShowOkMessage();
                    break;
                case Response.InternetError:
                    MyInformation.Msg.ShowWarningMessage("Check Internet Connection");
                    break;
                case Response.SmtpClientError:
                    MyInformation.Msg.ShowWarningMessage("Check Email");
                    break;
                default:
                    MyInformation.Msg.ShowWarningMessage($@"Error: {result}");
                    break;
            }
        }
        catch (Exception err)
        {
            // An exception skips the normal cleanup lines, so the splash is closed and the cursor
            // restored here before the error is reported.
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            Cursor.Current = Cursors.Default;
            MyInformation.Msg.ShowErrorMessageWithLog(err, true);
        }
    }

    private void MnuWebsite_Click(object sender, EventArgs e)
    {
        Process.Start("https://www.vendor.example/");
    }
}
