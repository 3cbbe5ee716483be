/*
 * Covers the start of a session: the login form, the trial limit on transactions, privilege
 * checks, the set-up wizard's Finish and the registration form. Forms are opened and their
 * handlers invoked through Ui. Message boxes are captured in ElveVoMessages.Shown and answered
 * from its queue or default answer. Results are read back from MyInformation, the saved settings
 * or the database. AddUser writes users straight to the database, and CloseMain closes a main
 * window that a login opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElveVoLib;
using NorbeRia.Data;
using NorbeRia.General;
using NorbeRia.Properties;
using NorbeRia.Tools;
using Xunit;
using static NorbeRia.Tools.MyTypes;

namespace NorbeRia.Tests
{
    public class StartTests
    {
        public StartTests() => TestDb.Use(nameof(StartTests));

        /// <summary>Closes the main window and lets its home view's loading worker finish on this test's database.</summary>
        private static void CloseMain(FrmMain main)
        {
            // The worker is taken before Dispose so that it can still be polled afterwards.
            var worker = Ui.Get<System.ComponentModel.BackgroundWorker>(Ui.Get<NorbeRia.Uc.UcHome>(main, "_ucHome"), "backgroundWorker1");
            main.Dispose();
            // Runs at least 30 rounds of 50 ms and keeps going while the worker is busy, pumping
            // messages in each round so its completion can run.
            for (var i = 0; i < 30 || worker.IsBusy; i++) { System.Threading.Thread.Sleep(50); Application.DoEvents(); }
        }

        private static int AddUser(string username, string password, bool active, string privileges = null)
        {
            using (var db = new DbContext())
            {
                // The password is stored exactly as given, and Privileges stays null unless it is
                // passed.
                var u = db.user.Add(new user { Name = username, Username = username, Password = password, Active = active, Privileges = privileges });
                db.SaveChanges();
                return u.Id;
            }
        }

        [Fact]
        public void LoginLetsInOnlyAnActiveUserWithTheRightPassword()
        {
            var bob = AddUser("bob", "pw", true);
            AddUser("old", "pw", false);
            var admin = MyInformation.User;
            using (var login = Ui.Open(new FrmLogin()))
            {
                // Clears the captured messages first so each attempt's asserts see only its own. A
                // login counts as successful once a main form is open.
                bool Login(string name, string password)
                {
                    Ui.Get<TextEdit>(login, "txtUsername").Text = name;
                    Ui.Get<TextEdit>(login, "txtPassword").Text = password;
                    ElveVoMessages.Shown.Clear();
                    Ui.Call(login, "BtnLogin_Click");
                    return Application.OpenForms.OfType<FrmMain>().Any();
                }

                // Empty fields only mark the username editor, and no message box appears.
                Assert.False(Login("", ""));
                Assert.NotEmpty(Ui.Get<TextEdit>(login, "txtUsername").ErrorText);
                Assert.Empty(ElveVoMessages.Shown);
                // A password in the wrong case, an inactive user and an unknown name all get the
                // same single message.
                foreach (var (name, password) in new[] { ("bob", "PW"), ("old", "pw"), ("nobody", "pw") })
                {
                    Assert.False(Login(name, password));
                    Assert.Equal(new[] { "Wrong username or password" }, ElveVoMessages.Shown);
                }
                // Failed attempts leave the current user object untouched.
                Assert.Same(admin, MyInformation.User);

                Assert.True(Login("bob", "pw"));
                var main = Application.OpenForms.OfType<FrmMain>().Single();
                // The logged-in user becomes the current user, the login form is hidden, and the
                // unregistered state shows as a trial in the status bar.
                Assert.Equal(bob, MyInformation.User.Id);
                Assert.False(MyInformation.IsRegistered);
                Assert.False(login.Visible);
                Assert.Equal("User: bob", Ui.Get<ToolStripStatusLabel>(main, "tslUsername").Text);
                Assert.StartsWith("Trial Version", Ui.Get<ToolStripStatusLabel>(main, "tslTrial").Text);
                CloseMain(main);
                // The user's LastConnection has been set within the last minute.
                using (var db = new DbContext())
                    Assert.True(db.user.Single(u => u.Id == bob).LastConnection > DateTime.Now.AddMinutes(-1));
            }
        }

        [Fact]
        public void TrialAllowsOnlyTheFirstTenTransactions()
        {
            // With no transactions stored, adding is allowed and nothing is shown.
            Assert.True(MyFunctions.AllowAddTranx());
            using (var db = new DbContext())
            {
                var type = db.definition.Add(new definition { Did = (int)DefinitionGroup.TransactionType, Name = "Fuel" });
                var v = db.vehicle.Add(new vehicle { Name = "V", StatusId = 20 });
                // Ten transactions are written directly to the database, bypassing the check, so
                // no message appears.
                for (var i = 0; i < 10; i++)
                    db.transaction.Add(new transaction { Date = DateTime.Today, vehicle = v, definition = type, StatusId = 30 });
                db.SaveChanges();
            }
            Assert.Empty(ElveVoMessages.Shown);
            // With ten stored, the next one is refused, and the limit message is joined to the
            // activation message.
            Assert.False(MyFunctions.AllowAddTranx());
            Assert.Equal(new[] { Resources.msg_LimitReached + ". " + Resources.msg_ActivateProduct }, ElveVoMessages.Shown);
            // CheckRegistration also fails while the program is unregistered, and it shows the
            // activation message on its own.
            Assert.False(MyFunctions.CheckRegistration());
            Assert.Equal(Resources.msg_ActivateProduct, ElveVoMessages.Shown.Last());
        }

        [Fact]
        public void PrivilegesComeFromTheUsersListExceptForUserOne()
        {
            // The initial current user holds even the company privileges without any list.
            Assert.True(MyFunctions.HavePrivilege(Privilege.CompanyPrivileges));

            var id = AddUser("clerk", "pw", true, "100,201");
            // Only the id is set, so the privilege list has to come from the user's row.
            MyInformation.User = new user { Id = id };
            Assert.True(MyFunctions.HavePrivilege(Privilege.CompanyInformation));
            Assert.Empty(ElveVoMessages.Shown);
            // Passing false denies without a message, while the default call shows the
            // missing-privilege message.
            Assert.False(MyFunctions.HavePrivilege(Privilege.CompanyUsers, false));
            Assert.Empty(ElveVoMessages.Shown);
            Assert.False(MyFunctions.HavePrivilege(Privilege.CompanyUsers));
            Assert.Equal(new[] { Resources.msg_YouDonTHavePrivilege }, ElveVoMessages.Shown);

            // The list is read from the database each time, so a change counts at once.
            using (var db = new DbContext())
            {
                db.user.Single(u => u.Id == id).Privileges = null;
                db.SaveChanges();
            }
            // With the list cleared, even the privilege granted before is denied.
            Assert.False(MyFunctions.HavePrivilege(Privilege.CompanyInformation, false));
        }

        [Fact]
        public void WizardFinishSavesTheSettingsAndAsksForARestart()
        {
            // No restart: Finish then ends with Application.Exit, which closes the wizard.
            ElveVoMessages.DefaultAnswer = DialogResult.No;
            // Dialog runs the wizard modally while the handler works inside it. The first Finish,
            // with an empty database name, must only mark that field as required.
            AccountTests.Dialog<FrmElveVoWizard>(() => new FrmElveVoWizard(true).ShowDialog(), wizard =>
            {
                Ui.Get<RadioButton>(wizard, "radManual").Checked = true;
                Ui.Get<CheckBox>(wizard, "chkIsPrimaryServer").Checked = false;
                Ui.Get<CheckEdit>(wizard, "chkUpdateMySQLPass").Checked = false;
                Ui.Get<TextEdit>(wizard, "txtDb").Text = "";
                Ui.Call(wizard, "BtnFinish_Click");
                Assert.Equal(Resources.msg_Required, Ui.Get<TextEdit>(wizard, "txtDb").ErrorText);
                Ui.Get<TextEdit>(wizard, "txtDb").Text = "norberia_wizard";
                Ui.Call(wizard, "BtnFinish_Click");
            });
            Assert.Equal(Resources.msg_RestartApp, ElveVoMessages.Shown.Last());
            // Reload drops the in-memory values and rereads the stored settings, so the assert
            // proves Finish saved the database name and the program assembly's version.
            Settings.Default.Reload();
            Assert.Equal(("norberia_wizard", typeof(FrmMain).Assembly.GetName().Version.ToString()), (Settings.Default.DbName, Settings.Default.Version));
        }

        [Fact]
        public void RegistrationRefusesEveryKey()
        {
            // Forced to registered first, so the test can show that a refused key turns it off.
            MyInformation.IsRegistered = true;
            using (var frm = Ui.Open(new FrmRegistration()))
            {
                var key = Ui.Get<TextEdit>(frm, "txtKey");
                key.Text = "";
                Ui.Call(frm, "BtnRegister_Click");
                // An empty key only marks the field and leaves the state as it was.
                Assert.NotEmpty(key.ErrorText);
                Assert.True(MyInformation.IsRegistered);

                key.Text = "ABCD-1234-EFGH-5678";
                Ui.Call(frm, "BtnRegister_Click");
                // Any key is refused: the state drops to trial, yet the key is still saved in the
                // settings and exactly one message containing "refused" is shown.
                Assert.False(MyInformation.IsRegistered);
                Assert.Equal("ABCD-1234-EFGH-5678", Settings.Default.ActivationKey);
                Assert.Contains("refused", ElveVoMessages.Shown.Single());
                Assert.Equal("Trial Version", Ui.Get<Label>(frm, "lblState").Text);
            }
        }
    }
}
