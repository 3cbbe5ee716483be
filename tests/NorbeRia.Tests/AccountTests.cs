/*
 * Drives the Drivers and Workers views and the account edit dialog through their private handlers,
 * called by name, with each test run against a database named after this class. The constructor
 * installs a new FrmMain as the shared main form and clears both saved status filters. Dispose
 * clears and saves them again and releases the form, so no filter carries over into the next test.
 * View opens a view the way its toolbar button does. Seed writes accounts straight to the
 * database, and Rows and Focus read and move the view's binding source. Dialog runs a modal dialog
 * from a timer so that a test can act inside it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElveVoLib;
using NorbeRia.Data;
using NorbeRia.Manage;
using NorbeRia.Properties;
using NorbeRia.Tools;
using NorbeRia.Uc;
using Xunit;
using static NorbeRia.Tools.MyTypes;

namespace NorbeRia.Tests
{
    public class AccountTests : IDisposable
    {
        private readonly FrmMain _main;

        public AccountTests()
        {
            // xUnit builds a new instance for every test, so this runs before each one.
            TestDb.Use(nameof(AccountTests));
            // The form is kept both in the field and in MyInformation.FrmMain, so the tests and
            // any code that reads the shared main form use this same instance; Dispose sets the
            // shared one back to null.
            MyInformation.FrmMain = _main = new FrmMain();
            // With both saved filters null, each view starts by listing every status; the filter
            // test relies on the Worker filter still being null after the Driver filter is set.
            UcSettings.Default.UcStatusAccountDriver = UcSettings.Default.UcStatusAccountWorker = null;
        }

        public void Dispose()
        {
            UcSettings.Default.UcStatusAccountDriver = UcSettings.Default.UcStatusAccountWorker = null;
            // Saving after the reset writes the cleared filters, so a filter chosen by a test is
            // not left in the stored settings.
            UcSettings.Default.Save();
            MyInformation.FrmMain = null;
            _main.Dispose();
        }

        /// <summary>The main window's Drivers or Workers view, as its button opens it, loaded.</summary>
        private UcAccount View(TypeAccount type)
        {
            Ui.Call(_main, type == TypeAccount.Driver ? "TlDrivers_Click" : "TlWorkers_Click");
            var uc = Ui.Get<UcAccount>(_main, type == TypeAccount.Driver ? "_ucDrivers" : "_ucWorkers");
            // Load is called by hand so the binding source is filled before a test reads Rows.
            Ui.Call(uc, "UcAccount_Load");
            return uc;
        }

        /// <summary>
        /// Each row becomes "Name:StatusId", for example "Dan:10", in binding-source order, so a
        /// whole list is checked with one Assert.Equal.
        /// </summary>
        private static string[] Rows(UcAccount uc) =>
            Ui.Get<BindingSource>(uc, "BdgAccount").List.Cast<account>().Select(a => a.Name + ":" + a.StatusId).ToArray();

        private static void Focus(UcAccount uc, string name)
        {
            var bdg = Ui.Get<BindingSource>(uc, "BdgAccount");
            // Moving the binding source makes this account the current row, which the edit, toggle
            // and delete handlers act on.
            bdg.Position = bdg.List.Cast<account>().ToList().FindIndex(a => a.Name == name);
        }

        private static int Seed(string name, TypeAccount type, int status = 10)
        {
            using (var db = new DbContext())
            {
                // The status defaults to 10, the same value the add test expects a newly saved
                // account to get.
                var a = db.account.Add(new account { Name = name, TypeId = (int)type, StatusId = status });
                db.SaveChanges();
                // The Id is read after SaveChanges, when the database has assigned it; the tests
                // use it to find the row again.
                return a.Id;
            }
        }

        /// <summary>
        /// Runs open (a click that shows a dialog) and, once a dialog of type T shows, act on it; the
        /// dialog is then closed if still open. Fails when no such dialog showed; what act throws is
        /// thrown here, not into the dialog's message loop.
        /// </summary>
        internal static void Dialog<T>(Action open, Action<T> act, int wait = 50) where T : Form
        {
            var shown = false;
            Exception error = null;
            using (var timer = new Timer { Interval = wait })
            {
                timer.Tick += (s, e) =>
                {
                    // The most recently opened visible modal form of type T is chosen; until one
                    // shows, the tick returns and the timer polls again every wait milliseconds.
                    var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && f.Modal);
                    if (form == null) return;
                    // The timer is stopped before act runs, so a tick raised while act pumps
                    // messages cannot act on the dialog a second time.
                    timer.Stop();
                    shown = true;
                    try { act(form); }
                    catch (Exception e2) { error = e2; }
                    finally { if (!form.IsDisposed && form.Visible) form.Close(); }
                };
                timer.Start();
                // open blocks while the modal dialog runs its message loop; the ticks run inside
                // that loop, and open returns once the dialog has closed.
                open();
            }
            // ExceptionDispatchInfo rethrows the error with its original stack trace, and it is
            // checked before shown so that act's own failure is reported.
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            Assert.True(shown, typeof(T).Name + " did not show");
        }

        private static void Fill(FrmManageAccount f, string name, string phone = null)
        {
            Ui.Get<TextEdit>(f, "NameTextEdit").EditValue = name;
            // A null phone leaves the field as it is, so a test can fill in only the name.
            if (phone != null) Ui.Get<TextEdit>(f, "PhoneTextEdit").EditValue = phone;
            Ui.Call(f, "BtnSave_Click");
        }

        [Fact]
        public void AddFromTheWorkersViewSavesAWorkerAndTheListShowsIt()
        {
            // The seeded driver shows that a worker added here does not turn up in the Drivers
            // view.
            Seed("Dan", TypeAccount.Driver);
            var drivers = View(TypeAccount.Driver);
            var workers = View(TypeAccount.Worker);
            // With CloseOnSave on, the dialog should close itself on save; closed captures its
            // visibility right after Fill.
            Settings.Default.CloseOnSave = true;
            var closed = false;
            Dialog<FrmManageAccount>(() => Ui.Call(workers, "BtnAdd_Click"), f => { Fill(f, "Wanda", "555"); closed = !f.Visible; });

            Assert.True(closed);
            using (var db = new DbContext())
            {
                var a = db.account.Single(s => s.Name == "Wanda");
                // The new account gets the Worker type of the view it came from and status 10.
                Assert.Equal(((int)TypeAccount.Worker, 10, "555"), (a.TypeId, a.StatusId, a.Phone));
            }
            Assert.Equal(new[] { "Wanda:10" }, Rows(workers));
            Assert.Equal(new[] { "Dan:10" }, Rows(drivers));
        }

        [Fact]
        public void EditFromTheDriversViewSavesTheChangeAndTheListShowsIt()
        {
            var id = Seed("Dan", TypeAccount.Driver);
            var drivers = View(TypeAccount.Driver);
            Focus(drivers, "Dan");
            // With CloseOnSave off, the dialog stays open after the save and Dialog closes it.
            Settings.Default.CloseOnSave = false;
            Dialog<FrmManageAccount>(() => Ui.Call(drivers, "BtnEdit_Click"), f => Fill(f, "Danny", "777"));

            Assert.Contains("Done successfully.", ElveVoMessages.Shown);
            using (var db = new DbContext())
            {
                var a = db.account.Single(s => s.Id == id);
                Assert.Equal(("Danny", "777", (int)TypeAccount.Driver), (a.Name, a.Phone, a.TypeId));
            }
            Assert.Equal(new[] { "Danny:10" }, Rows(drivers));
        }

        [Fact]
        public void StatusFilterShowsTheCheckedStatusesAndIsSavedPerType()
        {
            Seed("Active", TypeAccount.Driver);
            Seed("Idle", TypeAccount.Driver, 12);
            Seed("Worker", TypeAccount.Worker, 12);
            var drivers = View(TypeAccount.Driver);
            // Checking status 12 and pressing OK filters the drivers list and stores "12" only in
            // the Driver setting.
            Ui.Get<CheckedComboBoxEdit>(drivers, "chkStatus").SetEditValue("12");
            Ui.Call(drivers, "ChkStatusOkButton_Click");
            Assert.Equal(new[] { "Idle:12" }, Rows(drivers));
            Assert.Equal("12", UcSettings.Default.UcStatusAccountDriver);
            Assert.Null(UcSettings.Default.UcStatusAccountWorker);

            // A new drivers view starts with the saved checks; Clear filter shows all again.
            using (var again = new UcAccount(TypeAccount.Driver))
            {
                Ui.Call(again, "UcAccount_Load");
                Assert.Equal(new[] { "Idle:12" }, Rows(again));
                Ui.Call(again, "BtnClearAllFilter_Click");
                Assert.Equal(new[] { "Active:10", "Idle:12" }, Rows(again));
            }
        }

        [Fact]
        public void MakeActiveInactiveTogglesOnlyActiveAndInactiveAndRefreshStatusResetsTheRest()
        {
            Seed("Ann", TypeAccount.Driver);
            var busy = Seed("Busy", TypeAccount.Driver, 11);
            var drivers = View(TypeAccount.Driver);
            Focus(drivers, "Ann");
            Ui.Call(drivers, "MnuMakeActiveInactive_Click");
            Assert.Equal(new[] { "Ann:12", "Busy:11" }, Rows(drivers));
            Focus(drivers, "Ann");
            // The queued No refuses the confirmation, so Ann stays at 12; the next call has no
            // queued answer and sets Ann back to 10.
            ElveVoMessages.Answers.Enqueue(DialogResult.No);
            Ui.Call(drivers, "MnuMakeActiveInactive_Click");
            Assert.Equal(new[] { "Ann:12", "Busy:11" }, Rows(drivers));
            Ui.Call(drivers, "MnuMakeActiveInactive_Click");
            Assert.Equal(new[] { "Ann:10", "Busy:11" }, Rows(drivers));

            Focus(drivers, "Busy");
            var asked = ElveVoMessages.Shown.Count;
            Ui.Call(drivers, "MnuMakeActiveInactive_Click");
            // Busy, at 11, is not toggled and no message is shown, so the count of shown messages
            // is unchanged.
            Assert.Equal(asked, ElveVoMessages.Shown.Count);

            Seed("Gone", TypeAccount.Driver, 12);
            Ui.Call(drivers, "MnuRefreshStatus_Click");
            // Refresh sets Busy from 11 to 10 in the list and in the database, and also reloads
            // the rows: Gone, seeded after the view loaded, appears at its 12.
            Assert.Equal(new[] { "Ann:10", "Busy:10", "Gone:12" }, Rows(drivers));
            using (var db = new DbContext()) Assert.Equal(10, db.account.Single(s => s.Id == busy).StatusId);
        }

        [Fact]
        public void DeleteAsksAndRemovesTheRow()
        {
            Seed("Ann", TypeAccount.Driver);
            Seed("Kept", TypeAccount.Driver);
            var drivers = View(TypeAccount.Driver);
            Focus(drivers, "Ann");
            // No keeps both rows; the second call has no queued answer and removes Ann.
            ElveVoMessages.Answers.Enqueue(DialogResult.No);
            Ui.Call(drivers, "MnuDelete_Click");
            Assert.Equal(2, Rows(drivers).Length);
            Ui.Call(drivers, "MnuDelete_Click");
            Assert.Equal(new[] { "Kept:10" }, Rows(drivers));
        }

        [Fact]
        public void SaveRefusesAnEmptyNameAndNamesTheFieldsThatFailValidation()
        {
            var form = Ui.Open(new FrmManageAccount(TypeAccount.Driver, 0));
            try
            {
                // An empty name is refused with the required message on the name editor.
                Fill(form, "");
                Assert.Equal(Resources.Required_msg, Ui.Get<TextEdit>(form, "NameTextEdit").ErrorText);

                // A 300-character phone fails on save, and the shown message names the
                // account.Phone field; neither attempt stores an account.
                Fill(form, "Long", new string('9', 300));
                Assert.Contains(ElveVoMessages.Shown, m => m.Contains("account.Phone"));
                using (var db = new DbContext()) Assert.False(db.account.Any());
            }
            finally { form.Dispose(); }
        }
    }
}
