/*
 * Once shown, the splash form makes sure a database is configured and reachable, opening the
 * wizard modally if not. It then runs the schema and patch work on a background worker and, only
 * after that completes normally, starts a 10 ms timer that counts from 1% to 100%. At 100% it
 * loads the shared lookup data into MyInformation, opens the login form and hides itself. The
 * version setting is shared state: it is captured at construction, the worker overwrites it after
 * patching, and LoadInfo compares the captured copy with the running version. The image click
 * handlers pause the countdown and restart it only when the worker is idle.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorbeRia.General;
using NorbeRia.Data;
using NorbeRia.Properties;
using NorbeRia.Tools;
using InteractivePreGeneratedViews;
using Timer = System.Windows.Forms.Timer;

namespace NorbeRia
{
    public partial class FrmMainSplash : XtraForm
    {
        public FrmMainSplash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tick counter driving the percentage label; it is never reset, so one countdown reaches
        /// 100 after 100 ticks, nominally about one second at the 10 ms interval.
        /// </summary>
        private int _percentage;

        /// <summary>The version saved before this start; the worker saves the new one before LoadInfo runs.</summary>
        private readonly string _savedVersion = Settings.Default.Version;

        private void LoadInfo()
        {
            try
            {
                using (var db = new DbContext())
                {
                    // For a product name "My App" this yields "<startup folder>\MyApp.xml",
                    // because spaces are stripped before the extension is added.
                    string viewCachePath = Application.StartupPath + @"\" + Application.ProductName.Replace(" ", "") + ".xml";
                    // Only on a version change is the cached views file deleted and a file-backed
                    // view cache factory registered for that path; an unchanged version sets no
                    // factory here.
                    if (_savedVersion != Application.ProductVersion)
                    {
                        if (System.IO.File.Exists(viewCachePath))
                            System.IO.File.Delete(viewCachePath);
                        db.SetViewCacheFactory(new FileViewCacheFactory(viewCachePath));
                    }
                    // First() throws on an empty company table, and that exception lands in the
                    // catch below like any other load failure.
                    MyInformation.Info = db.company.First();
                    MyInformation.OptionList = db.option.ToList();
                    MyInformation.StatusList = db.status.ToList();
                    MyInformation.LcCurrencyName = Settings.Default.Currency;
                }
            }
            catch (Exception exception)
            {
                // Failures are reported and end the application here, so Timer1_Tick's own catch
                // sees nothing thrown from this method.
                MyInformation.Msg.ShowErrorMessageWithLog(exception);
                Application.Exit();
            }
        }

        private void FrmSplash_Load(object sender, EventArgs e)
        {
            // The title shows the database address the form will connect to, e.g. "ElveVo @"
            // followed by the configured IP.
            Text = Application.ProductName + " @" + Settings.Default.DbIP;
            lblVersion.Text = @"v. " + Application.ProductVersion;
        }

        private void FrmSplash_Shown(object sender, EventArgs e)
        {
            try
            {
                // An empty saved version means no setup has finished yet, so the wizard opens
                // before any connection test; a failed connection test opens it as well.
                if (string.IsNullOrEmpty(Settings.Default.Version))
                {
                    var frm = new FrmElveVoWizard(true);
                    frm.ShowDialog();
                }
                else if (!MyConnection.TestConnection(Settings.Default.DbIP, true))
                {
                    var frm = new FrmElveVoWizard(true);
                    frm.ShowDialog();
                }
                // The worker starts whatever the wizard's outcome; the IsBusy guard avoids calling
                // RunWorkerAsync while a run is still active.
                if(!backgroundWorker1.IsBusy)
                    backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception);
                var dialog = MyInformation.Msg.ShowQuestionMessage("Open Wizard?");
                if (dialog == DialogResult.Yes)
                {
                    var frm = new FrmElveVoWizard(true);
                    frm.ShowDialog();
                }
                else
                {
                    Application.Exit();
                }
            }
        }

        private void imgDownloadSetup_Click(object sender, EventArgs e)
        {
            // The countdown pauses while the question is open so login cannot open behind it, and
            // it resumes on either answer, unless the schema work still runs: its completion
            // starts it.
            timer1.Stop();
            var dialog = MyInformation.Msg.ShowQuestionMessage("Download?");
            if (dialog == DialogResult.Yes)
                Process.Start("http://downloads.example/Apps/MachineRentals_Setup.msi");
            if (!backgroundWorker1.IsBusy) timer1.Start();
        }

        private void imgSendErrors_Click(object sender, EventArgs e)
        {
            // The finally block restarts the countdown even when sending the logs fails, unless the
            // schema work still runs: its completion starts it.
            timer1.Stop();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                MyInformation.ElveVoMail.SendErrorLogsByEmail("support@errors.example", Application.ProductName, Application.CompanyName);
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                if (!backgroundWorker1.IsBusy) timer1.Start();
            }
        }

        private void imgWizard_Click(object sender, EventArgs e)
        {
            // The wizard is refused while the schema work runs, and the countdown stopped here is
            // not restarted when the wizard closes.
            if (backgroundWorker1.IsBusy) return;
            timer1.Stop();
            var frm = new FrmElveVoWizard(true);
            frm.ShowDialog();
        }

        /// <summary>
        /// This runs on a worker thread; any dialogs it shows open from there.
        /// </summary>
        private void BackgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // A missing backup path defaults to a Backups folder under the startup directory.
                if (string.IsNullOrEmpty(Settings.Default.BackupPath))
                    Settings.Default.BackupPath = Application.StartupPath + @"\Backups\";
                MyConfigManager.ModifyConfigurationManager();
                // Only a primary server creates or patches the schema. Patching runs when the
                // saved version differs, the database is missing, or RunPatchesAlways is set.
                if (Settings.Default.IsPrimaryServer)
                {
                    var dbExists = false;
                    using (var db = new DbContext())
                    {
                        dbExists = db.Database.Exists();
                    }
                    if ((Settings.Default.Version != Application.ProductVersion || !dbExists) || Settings.Default.RunPatchesAlways)
                    {
                        // An existing database is patched before the creation script runs and
                        // again after it; a new one is only patched after the script.
                        if (dbExists)
                            MyPatches.RunPatches();
                        MyConnection.RunTransaction(MyConnection.ConString(false), MyConnection.Query());
                        MyPatches.RunPatches();
                        // The version is saved only after the script and patches succeed, so a
                        // failure leaves the old value and the work repeats on the next start.
                        Settings.Default.Version = Application.ProductVersion;
                        Settings.Default.Save();
                    }
                }
            }
            catch (Exception exception)
            {
                // One specific HResult offers a restart; every other exception is logged, and both
                // are swallowed here, so the completion handler sees no error.
                if (exception.HResult == -2146233036)
                {
                    var dialog = MyInformation.Msg.ShowQuestionMessage(exception.Message + ".\r\nRestart App?");
                    if (dialog == DialogResult.Yes)
                        Application.Restart();
                }
                else
                {
                    MyInformation.Msg.ShowErrorMessageWithLog(exception);
                }
            }
        }

        /// <summary>
        /// This runs on the UI thread. Only the normal-completion branch starts the countdown; the
        /// error branch ends in the wizard or an exit.
        /// </summary>
        private void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                {
                    // The user canceled the operation.
                    Text = @"Canceled!";
                }
                else if (e.Error != null)
                {
                    // There was an error during the operation.
                    MyInformation.Msg.ShowWarningMessage(@"Error: " + e.Error.Message);
                    var dialog = MyInformation.Msg.ShowQuestionMessage("Open Wizard?");
                    if (dialog == DialogResult.Yes)
                    {
                        var frm = new FrmElveVoWizard(true);
                        frm.ShowDialog();
                    }
                    else
                    {
                        Application.Exit();
                    }
                }
                else
                {
                    // The operation completed normally.
                    timer1.Start();
                }
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception);
                var dialog = MyInformation.Msg.ShowQuestionMessage("Open Wizard?");
                if (dialog == DialogResult.Yes)
                {
                    var frm = new FrmElveVoWizard(true);
                    frm.ShowDialog();
                }
                else
                {
                    Application.Exit();
                }
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            _percentage++;
            lblLoading.Text = _percentage + @"%";
            // Each tick below 100 only updates the label; the timer stops before the loading work
            // so no further ticks arrive while it runs.
            if (_percentage != 100) return;
            timer1.Stop();
            try
            {
                LoadInfo();
                var frm = new FrmLogin();
                frm.Show();
                // The splash is hidden rather than closed, so the form stays alive while the login
                // form is shown.
                Hide();
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception);
                Application.Exit();
            }
        }
    }
}
