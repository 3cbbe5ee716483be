using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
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
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "norberia_backup_tests") + Path.DirectorySeparatorChar;

        public BackupTests()
        {
            TestDb.Use(nameof(BackupTests));
            if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
            Settings.Default.BackupPath = _folder;
            using (var db = new DbContext())
            {
                var fuel = db.definition.Add(new definition { Did = (int)MyTypes.DefinitionGroup.TransactionType, Name = "Fuel" });
                var a = db.vehicle.Add(new vehicle { Name = "A", StatusId = 20 });
                db.vehicle.Add(new vehicle { Name = "B", StatusId = 20 });
                db.transaction.Add(new transaction { Date = new DateTime(2024, 1, 2), vehicle = a, definition = fuel, StatusId = 30, Price = 9.5, Notes = "it's \"full\"" });
                db.SaveChanges();
            }
        }

        private static string Rows()
        {
            using (var db = new DbContext())
                return string.Join("|", db.vehicle.OrderBy(v => v.Id).Select(v => v.Name).ToList()) + "/" +
                       string.Join("|", db.transaction.Include(t => t.vehicle).ToList().Select(t => $"{t.vehicle.Name} {t.Date:yyyy-MM-dd} {t.Price} {t.Notes}"));
        }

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

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void BackupThenRestoreBringsTheRowsBack(bool encrypted)
        {
            var before = Rows();
            using (var frm = Ui.Open(new FrmBackup()))
            {
                MyBackup.BackupByFileName(frm, "db", true, encrypted);
                var text = Encoding.UTF8.GetString(File.ReadAllBytes(_folder + "db.elvevo"));
                Assert.Equal(!encrypted, text.Contains("INSERT INTO `vehicle`"));

                ChangeRows();
                Assert.NotEqual(before, Rows());

                Assert.True(MyBackup.RestoreByFileName(frm, "db", true, encrypted));
                Assert.False(SplashScreenManager.IsSplashFormVisible);
            }
            Assert.Equal(before, Rows());
            Assert.Empty(ElveVoMessages.Shown);
        }

        [Fact]
        public void AWrongOrMissingFileIsReportedAndChangesNothing()
        {
            var before = Rows();
            using (var frm = Ui.Open(new FrmBackup()))
            {
                // A plain SQL file restored as an encrypted one: the error, then the retry is declined.
                MyBackup.BackupByFileName(frm, "plain", true, false);
                ElveVoMessages.Answers.Enqueue(DialogResult.OK);
                ElveVoMessages.Answers.Enqueue(DialogResult.No);
                Assert.False(MyBackup.RestoreByFileName(frm, "plain", true, true));
                Assert.Equal(2, ElveVoMessages.Shown.Count);
                Assert.Equal("Retry?", ElveVoMessages.Shown[1]);

                ElveVoMessages.Shown.Clear();
                Assert.False(MyBackup.RestoreByFileName(frm, "missing", true, true));
                Assert.False(MyBackup.RestoreByFileName(frm, "missing", true, false));
                Assert.Equal(2, ElveVoMessages.Shown.Count);
                Assert.All(ElveVoMessages.Shown, m => Assert.Contains("missing", m));
                Assert.False(SplashScreenManager.IsSplashFormVisible);
            }
            Assert.Equal(before, Rows());
        }
    }
}
