/*
 * Backup and restore are driven through the backup form's buttons and the file dialogs those
 * buttons open. Results are checked by comparing a text snapshot of the vehicle and transaction
 * rows taken before and after. Each test starts from the rows the constructor seeds, uses Rows for
 * the snapshot and ChangeRows to make it differ, and queues the form's message-box answers in
 * ElveVoMessages before each click. Click types the path into the dialog and presses Save or Open,
 * so backup and restore share it.
 */
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using ElveVoLib;
using NorbeRia.Data;
using NorbeRia.General;
using NorbeRia.Properties;
using NorbeRia.Tools;
using Xunit;

namespace NorbeRia.Tests
{
    public class BackupTests
    {
        /// <summary>
        /// Ends with a separator because file names are joined to it with plain concatenation, as
        /// in _folder + "db.sql".
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "norberia_backup_tests") + Path.DirectorySeparatorChar;

        public BackupTests()
        {
            TestDb.Use(nameof(BackupTests));
            // Deleted with its contents so every test starts without earlier backups, and the
            // backup path setting then points the form at this folder.
            if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
            Settings.Default.BackupPath = _folder;
            // Mono's file dialogs open on the desktop folder and stop on an error box when it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            using (var db = new DbContext())
            {
                // One transaction type, two vehicles and one transaction on A. The notes hold both
                // an apostrophe and double quotes, so the round trip also checks that such text
                // comes back unchanged.
                var fuel = db.definition.Add(new definition { Did = (int)MyTypes.DefinitionGroup.TransactionType, Name = "Fuel" });
                var a = db.vehicle.Add(new vehicle { Name = "A", StatusId = 20 });
                db.vehicle.Add(new vehicle { Name = "B", StatusId = 20 });
                db.transaction.Add(new transaction { Date = new DateTime(2024, 1, 2), vehicle = a, definition = fuel, StatusId = 30, Price = 9.5, Notes = "it's \"full\"" });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Builds one string of the form "A|B/A &lt;date&gt; 9.5 &lt;notes&gt;": vehicle names in
        /// id order, then each transaction with its vehicle, date, price and notes. ToList runs
        /// before the formatting, so the interpolation happens in memory, and Include loads the
        /// vehicle it needs.
        /// </summary>
        private static string Rows()
        {
            using (var db = new DbContext())
                return string.Join("|", db.vehicle.OrderBy(v => v.Id).Select(v => v.Name).ToList()) + "/" +
                       string.Join("|", db.transaction.Include(t => t.vehicle).ToList().Select(t => $"{t.vehicle.Name} {t.Date:yyyy-MM-dd} {t.Price} {t.Notes}"));
        }

        /// <summary>
        /// Makes one change of each kind (an update, deletes and an insert), so a restore has to
        /// undo all three for the snapshot to match again.
        /// </summary>
        private static void ChangeRows()
        {
            using (var db = new DbContext())
            {
                db.vehicle.Single(v => v.Name == "A").Name = "Renamed";
                db.transaction.RemoveRange(db.transaction);
                db.vehicle.Remove(db.vehicle.Single(v => v.Name == "B"));
                db.vehicle.Add(new vehicle { Name = "New", StatusId = 20 });
                db.SaveChanges();
            }
        }

        /// <summary>Clicks a button of FrmBackup and, in the file dialog it opens, types the path and presses Save or Open.</summary>
        private static void Click(FrmBackup frm, string button, string path) =>
            AccountTests.Dialog<Form>(() => Ui.Get<SimpleButton>(frm, button).PerformClick(), d =>
            {
                // The only combo box with the editable DropDown style is taken as the dialog's
                // file name box.
                var all = TestDb.All(d).ToList();
                all.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            }, 1000);

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void BackupThenRestoreBringsTheRowsBack(bool encrypted)
        {
            var before = Rows();
            var path = _folder + (encrypted ? "db.elvevo" : "db.sql");
            using (var frm = Ui.Open(new FrmBackup()))
            {
                Ui.Get<RadioButton>(frm, encrypted ? "radEncrypted" : "radSql").Checked = true;
                Click(frm, "btnBackup", path);
                // An SQL backup must contain the plain INSERT statements for the vehicle table as
                // UTF-8 text, and an encrypted one must not.
                Assert.Equal(!encrypted, Encoding.UTF8.GetString(File.ReadAllBytes(path)).Contains("INSERT INTO `vehicle`"));

                ChangeRows();
                Assert.NotEqual(before, Rows());

                // Answers are used in order: Yes to the confirmation before restoring, then No to
                // the restart question. These are the two messages asserted once the form closes.
                ElveVoMessages.Answers.Enqueue(DialogResult.Yes);
                ElveVoMessages.Answers.Enqueue(DialogResult.No);
                Click(frm, "btnRestore", path);
                Assert.False(SplashScreenManager.IsSplashFormVisible);
            }
            Assert.Equal(before, Rows());
            Assert.Equal(new[] { Resources.msg_AreYouSure, Resources.msg_RestartApp }, ElveVoMessages.Shown);
            if (!encrypted) return;

            // Exported to SQL on the desktop and restored from there, it brings the same rows back.
            ChangeRows();
            using (var frm = Ui.Open(new FrmBackup()))
            {
                // The export is given the encrypted backup's path. The restore below then reads
                // the SQL file the export writes on the desktop, named with today's date.
                Click(frm, "btnExport", path);
                Ui.Get<RadioButton>(frm, "radSql").Checked = true;
                ElveVoMessages.Answers.Enqueue(DialogResult.Yes);
                ElveVoMessages.Answers.Enqueue(DialogResult.No);
                Click(frm, "btnRestore", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), $"{DateTime.Now:yyyy-MM-dd}.sql"));
            }
            Assert.Equal(before, Rows());
        }

        [Fact]
        public void AFileThatIsNotABackupIsReportedAndChangesNothing()
        {
            var before = Rows();
            Directory.CreateDirectory(_folder);
            File.WriteAllText(_folder + "notes.sql", "Shopping list: milk, eggs;\n");
            using (var frm = Ui.Open(new FrmBackup()))
            {
                // As plain SQL: the import's error is shown and no restart is offered.
                Ui.Get<RadioButton>(frm, "radSql").Checked = true;
                Click(frm, "btnRestore", _folder + "notes.sql");
                // Two messages are shown, and the second carries the import's SQL syntax error.
                Assert.Equal(2, ElveVoMessages.Shown.Count);
                Assert.Contains("SQL syntax", ElveVoMessages.Shown[1]);

                // As an encrypted backup: the error, then the retry is declined.
                ElveVoMessages.Shown.Clear();
                // Yes to the confirmation, OK to the error box, then No to the retry question,
                // which is asked third.
                ElveVoMessages.Answers.Enqueue(DialogResult.Yes);
                ElveVoMessages.Answers.Enqueue(DialogResult.OK);
                ElveVoMessages.Answers.Enqueue(DialogResult.No);
                Ui.Get<RadioButton>(frm, "radEncrypted").Checked = true;
                Click(frm, "btnRestore", _folder + "notes.sql");
                Assert.Equal(3, ElveVoMessages.Shown.Count);
                Assert.Equal("Retry?", ElveVoMessages.Shown[2]);
                Assert.False(SplashScreenManager.IsSplashFormVisible);
            }
            // Neither failed restore touched the database.
            Assert.Equal(before, Rows());
        }
    }
}
