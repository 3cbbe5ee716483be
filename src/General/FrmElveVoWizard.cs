/*
 * Lets a user set up the database connection and, for a primary server, the MySQL bin path and
 * whether MySQL runs as a Windows service. Load fills the controls from Settings.Default and from
 * the first line of the file at MyInformation.MySqlBinPath. Finish validates the fields, detects
 * the path in automatic mode, writes the path file, creates or removes the "MySQL" service, can
 * update the root password, saves the settings and then restarts or exits the application. The
 * check-box and radio handlers only toggle which groups are visible.
 */
using ElveVoLib;
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using NorbeRia.Properties;
using NorbeRia.Tools;
using DevExpress.XtraEditors;

namespace NorbeRia.General
{
    public partial class FrmElveVoWizard : Form
    {
        /// <summary>
        /// When true, closing the form in any way other than through Application.Exit ends the
        /// whole application; it is set once, in the constructor.
        /// </summary>
        private readonly bool _exitOnClose;

        /// <summary>
        /// The default of true makes this the application's main window; pass false when another
        /// form should keep running after the wizard closes.
        /// </summary>
        public FrmElveVoWizard(bool exitOnClose = true)
        {
            InitializeComponent();
            _exitOnClose = exitOnClose;
        }

        #region --- Functions ---

        /// <summary>
        /// Fills rtxMySQLPath and returns true only when a non-empty path results. It returns false
        /// after a warning if the install check fails or the path is empty, and false after logging
        /// if anything throws. In automatic mode, Finish stops saving when this returns false.
        /// </summary>
        private bool GetMySqlPath()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var isInstalled = MyFindApp.IsApplicationInstalled(out _, out _, out string basePath, @"MySql Server", false);
                if (!isInstalled)
                {
                    MyInformation.Msg.ShowWarningMessage(@"MySQL not installed!! Please install first");
                    Cursor.Current = Cursors.Default;
                    return false;
                }

                // An administrator gets the path from ElveVoFunctions; anyone else gets basePath
                // with \bin appended.
                rtxMySQLPath.Text = MyFunctions.IsAdministrator() ? ElveVoFunctions.GetMySqlBinPath() : basePath + @"\bin";
                // Only the administrator branch can leave the text empty, because the other branch
                // always appends \bin, even to a null basePath.
                if (!string.IsNullOrEmpty(rtxMySQLPath.Text))
                    return true;

                MyInformation.Msg.ShowWarningMessage(@"MySQL not installed!! Please install first");
                return false;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region --- Events ---

        private void FrmWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Finish ends in Application.Exit or Restart, which closes this form with
            // ApplicationExitCall; the reason check stops Exit from being called again during that
            // shutdown.
            if (_exitOnClose && e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        private void FrmWizard_Load(object sender, EventArgs e)
        {
            try
            {
                lblCompanyTitle.Text = Application.ProductName;

                // grpMain is shown only in manual mode, the same rule that the two radio handlers
                // keep.
                radAutomatic.Checked = Settings.Default.IsAutomatic;
                radManual.Checked = !Settings.Default.IsAutomatic;
                grpMain.Visible = !Settings.Default.IsAutomatic;

                chkIsPrimaryServer.Checked = Settings.Default.IsPrimaryServer;
                // The bin-path group is shown only for a primary server, as in
                // ChkIsPrimaryServer_CheckedChanged.
                grpMySQLBinPath.Visible = Settings.Default.IsPrimaryServer;

                txtIp.Text = Settings.Default.DbIP;
                txtDb.Text = Settings.Default.DbName;
                // DbUser is stored Base64-encoded, and Finish encodes it again on save. DbPass is
                // not loaded, so txtPass starts empty.
                txtUser.Text = ElveVoCodec.Base64Decode(Settings.Default.DbUser);
                txtCharset.Text = Settings.Default.DbCharacterSet;
                txtPort.EditValue = Settings.Default.DbPort;

                // Only the first line is read, which matches the single WriteLine in Finish. A
                // missing file throws here, and the catch reports it while the fields already
                // filled stay set.
                var binPath = File.ReadLines(MyInformation.MySqlBinPath).FirstOrDefault();
                if (!string.IsNullOrEmpty(binPath))
                    rtxMySQLPath.Text = binPath;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void BtnAbout_Click(object sender, EventArgs e)
        {
            using var frm = new FrmAbout();
            frm.ShowDialog();
        }

        private void BtnBrowseMySQLAutomatic_Click(object sender, EventArgs e)
        {
            GetMySqlPath();
        }

        private void BtnBrowseMySQLManual_Click(object sender, EventArgs e)
        {
            string selectedPath = rtxMySQLPath.Text;
            // FolderBrowserDialog needs an STA thread, so it runs on its own STA thread. Join
            // blocks the UI thread until the dialog closes, and ShowDialog is called with no owner
            // window.
            var dialog = new FolderBrowserDialog();
            Thread th = new Thread(() =>
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    selectedPath = dialog.SelectedPath;
                }
            });
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
            th.Join();
            // A cancelled dialog leaves selectedPath as it was, so Cancel keeps the path box.
            rtxMySQLPath.Text = selectedPath;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnFinish_Click(object sender, EventArgs e)
        {
            try
            {
                var hasError = false;
                // All five checks run before the return, so every empty field is marked with the
                // shared required text at once.
                if (string.IsNullOrEmpty(txtIp.Text)) { txtIp.ErrorText = Resources.msg_Required; hasError = true; }
                if (string.IsNullOrEmpty(txtDb.Text)) { txtDb.ErrorText = Resources.msg_Required; hasError = true; }
                if (string.IsNullOrEmpty(txtUser.Text)) { txtUser.ErrorText = Resources.msg_Required; hasError = true; }
                if (string.IsNullOrEmpty(txtCharset.Text)) { txtCharset.ErrorText = Resources.msg_Required; hasError = true; }
                if (string.IsNullOrEmpty(txtPort.Text)) { txtPort.ErrorText = Resources.msg_Required; hasError = true; }

                if (hasError) return;
                // Automatic mode always detects the path afresh, replacing any typed path, and it
                // forces the service option on.
                if (radAutomatic.Checked)
                {
                    if (!GetMySqlPath()) return;
                    chkMySQLService.Checked = true;
                }

                if (chkIsPrimaryServer.Checked)
                {
                    if (txtIp.Text != @"localhost" && txtIp.Text != @"127.0.0.1")
                    {
                        txtIp.Text = @"127.0.0.1";
                    }

                    if (string.IsNullOrEmpty(rtxMySQLPath.Text.Trim()))
                    {
                        MyInformation.Msg.ShowWarningMessage(@"Please fill MySQL path");
                        rtxMySQLPath.Focus();
                        return;
                    }

                    // Overwrites the file that Load reads back. MyInformation.MySqlPath is updated
                    // next, so the service removal and the password update below use the new path.
                    using (StreamWriter sw = new StreamWriter(MyInformation.MySqlBinPath))
                    {
                        sw.WriteLine(rtxMySQLPath.Text);
                        sw.Close();
                    }
                    MyInformation.MySqlPath = rtxMySQLPath.Text;

                    // If the "MySQL" service exists but is stopped, it is started. If it is
                    // missing, it is created from the bin path and started after a one-second
                    // pause. Another one-second pause follows in both cases. When the box is
                    // unchecked, an existing service is stopped if it is running and then removed.
                    if (chkMySQLService.Checked)
                    {
                        if (ElveVoMySQLService.ServiceExists(@"MySQL"))
                        {
                            if (!ElveVoMySQLService.ServiceIsRunning(@"MySQL"))
                                ElveVoMySQLService.StartService(@"MySQL");
                        }
                        else
                        {
                            ElveVoMySQLService.CreateMySQLService(rtxMySQLPath.Text);
                            Thread.Sleep(1000);
                            ElveVoMySQLService.StartService(@"MySQL");
                        }
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        if (ElveVoMySQLService.ServiceExists(@"MySQL"))
                        {
                            if (ElveVoMySQLService.ServiceIsRunning(@"MySQL"))
                                ElveVoMySQLService.StopService(@"MySQL");
                            ElveVoMySQLService.RemoveMySQLService(@"MySQL", MyInformation.MySqlPath);
                        }
                    }
                }

                // Update password in MySql
                if (chkUpdateMySQLPass.Checked)
                    MyFunctions.UpdateUser(txtOldPass.Text, txtPass.Text, MyInformation.MySqlPath, @"*", @"root");

                Settings.Default.IsAutomatic = radAutomatic.Checked;
                // IsPrimaryServer is saved as true when either the check box or automatic mode is
                // set, and MySqlAsService as true when either the service box or the primary box
                // is checked.
                Settings.Default.IsPrimaryServer = chkIsPrimaryServer.Checked || radAutomatic.Checked;
                Settings.Default.MySqlAsService = chkMySQLService.Checked || chkIsPrimaryServer.Checked;
                Settings.Default.DbIP = txtIp.Text;
                Settings.Default.DbName = txtDb.Text;
                Settings.Default.DbUser = ElveVoCodec.Base64Encode(txtUser.Text);
                // The stored password changes only when Change is checked; otherwise the earlier
                // DbPass is kept.
                if (chkChangePassword.Checked) Settings.Default.DbPass = ElveVoCodec.Base64Encode(txtPass.Text);
                Settings.Default.DbCharacterSet = txtCharset.Text;
                // A null EditValue is passed as an empty string before parsing.
                Settings.Default.DbPort = ElveVoNumbers.GetIntegerNumber(txtPort.EditValue ?? "", false);
                Settings.Default.Version = Application.ProductVersion;
                Settings.Default.Save();
                
                // Both answers leave the application: Yes restarts it and No exits.
                var result = MyInformation.Msg.ShowQuestionMessage(Resources.msg_RestartApp, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                    Application.Restart();
                else
                    Application.Exit();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void ChkIsPrimaryServer_CheckedChanged(object sender, EventArgs e)
        {
            grpMySQLBinPath.Visible = chkIsPrimaryServer.Checked;
            // The service box follows the primary flag, so unchecking Primary Server also clears
            // the service choice.
            chkMySQLService.Checked = chkIsPrimaryServer.Checked;
        }

        private void RadAutomatic_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios sit in the same container, so switching raises CheckedChanged on each of
            // them, and both handlers set the same visibility.
            grpMain.Visible = !radAutomatic.Checked;
        }

        private void RadManual_CheckedChanged(object sender, EventArgs e)
        {
            grpMain.Visible = radManual.Checked;
        }

        private void BtnTestConnection_Click(object sender, EventArgs e)
        {
            // Uses the current, unsaved text boxes, including the typed password; a message is
            // shown here only on success.
            var isOk = MyConnection.TestConnection(txtIp.Text, false, txtDb.Text, txtUser.Text, txtPass.Text, true);
            if (isOk) MyInformation.Msg.ShowOkMessage();
        }

        private void BtnCheckIp_Click(object sender, EventArgs e)
        {
            try
            {
                using var pingSender = new Ping();
                // The timeout is 2000 ms. A status other than Success, such as a timeout, is
                // reported by its name. An unresolvable host throws, and the catch below handles
                // it.
                var reply = pingSender.Send(txtIp.Text, 2000);
                if (reply == null)
                {
                    MyInformation.Msg.ShowErrorMessage($"The server {txtIp.Text} is unreachable");
                    return;
                }

                if (reply.Status != IPStatus.Success)
                {
                    MyInformation.Msg.ShowErrorMessage($"Error connection to server {txtIp.Text}\r\nState: {reply.Status}");
                    return;
                }

                MyInformation.Msg.ShowInfoMessage(@"IP is successful");
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void ChkUpdateMySQLPass_CheckedChanged(object sender, EventArgs e)
        {
            // Old Pass can be edited only while the update box is checked.
            txtOldPass.ReadOnly = !chkUpdateMySQLPass.Checked;
        }

        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Changes the root user's password, with "*" passed as the host argument, using
                // the old and new passwords and whatever MySqlPath currently holds. Finish makes
                // the same call when the box is checked.
                MyFunctions.UpdateUser(txtOldPass.Text, txtPass.Text, MyInformation.MySqlPath, @"*", @"root");
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        #endregion
    }
}
