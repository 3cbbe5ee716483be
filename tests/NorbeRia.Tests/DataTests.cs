/*
 * Checks the splash form's start-up work on a dropped database, the audit trail written by
 * DbContext.SaveChanges, and the counts behind the home view's two charts. The workers' DoWork
 * handlers are called directly through Ui.Call, so their work runs synchronously on the test
 * thread before the asserts read the database or the charts' data sources. Each test seeds its own
 * rows through a fresh DbContext.
 */
using System;
using System.Linq;
using NorbeRia.Data;
using NorbeRia.Tools;
using NorbeRia.Uc;
using Xunit;

namespace NorbeRia.Tests
{
    public class DataTests
    {
        public DataTests() => TestDb.Use(nameof(DataTests));

        [Fact]
        public void StartCreatesAMissingDatabaseAndSavesTheVersion()
        {
            // The database is dropped and the saved version cleared, so the start-up work must
            // create everything and write the version again.
            MyConnection.ExecuteQuery(MyConnection.ConString(false), $"DROP DATABASE `{Properties.Settings.Default.DbName}`;");
            Properties.Settings.Default.Version = "";
            using (var splash = new FrmMainSplash())
                Ui.Call(splash, "BackgroundWorker1_DoWork", splash, new System.ComponentModel.DoWorkEventArgs(null));
            // The program's version (Mono reads it from the calling assembly when there is no entry assembly).
            Assert.Equal(typeof(FrmMain).Assembly.GetName().Version.ToString(), Properties.Settings.Default.Version);
            using (var db = new DbContext())
            {
                // Start-up seeds exactly these status rows, the user with id 1 and the options.
                Assert.Equal(new[] { 10, 11, 12, 20, 21, 22, 30, 31 }, db.status.OrderBy(s => s.Id).Select(s => s.Id).ToArray());
                var admin = db.user.Single(u => u.Id == 1);
                Assert.Equal("admin", admin.Username);
                // The stored password differs from the plain text, yet CheckPassword accepts
                // "admin" against it.
                Assert.NotEqual("admin", admin.Password);
                Assert.True(MyFunctions.CheckPassword("admin", admin.Password));
                Assert.True(db.option.Any());
            }

            // While the worker runs, the download and send-errors icons leave the countdown to it.
            ElveVoLib.ElveVoMessages.DefaultAnswer = System.Windows.Forms.DialogResult.No;
            using (var splash = new FrmMainSplash())
            using (var gate = new System.Threading.ManualResetEventSlim())
            {
                var worker = Ui.Get<System.ComponentModel.BackgroundWorker>(splash, "backgroundWorker1");
                var timer = Ui.Get<System.Windows.Forms.Timer>(splash, "timer1");
                // This extra handler keeps the worker busy until the gate is set, so the icon
                // clicks happen while it is running.
                worker.DoWork += (_, _) => gate.Wait();
                worker.RunWorkerAsync();
                Ui.Call(splash, "imgDownloadSetup_Click");
                Ui.Call(splash, "imgSendErrors_Click");
                // Neither click may start the countdown timer while the worker is busy.
                Assert.False(timer.Enabled);
                gate.Set();
                // Pumps messages for up to 100 rounds of 50 ms, because the worker's completion
                // event reaches this thread only through the message loop. The timer must be
                // enabled by then.
                for (var i = 0; i < 100 && !timer.Enabled; i++) { System.Threading.Thread.Sleep(50); System.Windows.Forms.Application.DoEvents(); }
                Assert.True(timer.Enabled);
            }
        }

        [Fact]
        public void InsertGetsItsIdAndWritesTheAuditTrail()
        {
            using (var db = new DbContext())
            {
                var site = new definition { Did = (int)MyTypes.DefinitionGroup.Site, Name = "North" };
                db.definition.Add(site);
                db.SaveChanges();
                // SaveChanges fills in the id, and CreatedBy is set to "admin" on insert.
                Assert.True(site.Id > 0);
                Assert.Equal("admin", site.CreatedBy);

                site.Name = "South";
                db.SaveChanges();

                // The added row's audit is written before its id is known: its TableId stays empty.
                var audits = db.audit.Include("auditentry").Where(a => a.TableName == "definition").OrderBy(a => a.Id).ToList();
                // Each save gives one audit row: "Added:" with no id, then "Modified:" followed by
                // the row's id.
                Assert.Equal(new[] { "Added:", "Modified:" + site.Id }, audits.Select(a => a.Action + ":" + a.TableId).ToArray());
                Assert.Contains(audits[0].auditentry, e => e.ColumnName == "Name" && e.OldValue == null && e.NewValue == "North");
                Assert.Contains(audits[1].auditentry, e => e.ColumnName == "Name" && e.OldValue == "North" && e.NewValue == "South");
                // An update records only the columns that changed, so renaming the site leaves Did
                // out.
                Assert.DoesNotContain(audits[1].auditentry, e => e.ColumnName == "Did");
            }
        }

        [Fact]
        public void HomeChartsCountTransactionsByTypeAndByVehicle()
        {
            using (var db = new DbContext())
            {
                var fuel = db.definition.Add(new definition { Did = (int)MyTypes.DefinitionGroup.TransactionType, Name = "Fuel" });
                var oil = db.definition.Add(new definition { Did = (int)MyTypes.DefinitionGroup.TransactionType, Name = "Oil" });
                var a = db.vehicle.Add(new vehicle { Name = "A", StatusId = 20 });
                var b = db.vehicle.Add(new vehicle { Name = "B", StatusId = 20 });
                db.vehicle.Add(new vehicle { Name = "Unused", StatusId = 20 });
                // A gets one Fuel transaction and B gets two Fuel and one Oil. That gives Fuel 3,
                // Oil 1, A 1 and B 3, while Unused gets none.
                foreach (var (v, type) in new[] { (a, fuel), (b, fuel), (b, oil), (b, fuel) })
                    db.transaction.Add(new transaction { Date = DateTime.Today, vehicle = v, definition = type, StatusId = 30 });
                // Eleven types in all: the one with the fewest transactions is left out.
                var c = db.vehicle.Add(new vehicle { Name = "C", StatusId = 20 });
                // Nine more types, Z1 to Z9, each with two transactions on C: C has 18 and each Z
                // type has 2.
                for (var i = 1; i <= 9; i++)
                {
                    var z = db.definition.Add(new definition { Did = (int)MyTypes.DefinitionGroup.TransactionType, Name = "Z" + i });
                    for (var n = 0; n < 2; n++)
                        db.transaction.Add(new transaction { Date = DateTime.Today, vehicle = c, definition = z, StatusId = 30 });
                }
                db.SaveChanges();
            }

            using (var uc = new UcHome())
            {
                Ui.Call(uc, "BackgroundWorker1_DoWork", uc, new System.ComponentModel.DoWorkEventArgs(null));
                // The by-type counts are read from the chart named chartTopTransactionsByVehicle.
                var byType = (System.Collections.Generic.List<UcHome.CountData>)Ui.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(uc, "chartTopTransactionsByVehicle").DataSource;
                var byVehicle = (System.Collections.Generic.List<UcHome.CountData>)Ui.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(uc, "chartTopVehicleByTransactions").DataSource;
                // Ten types remain: Fuel with 3 and the nine Z types with 2 each, while Oil with 1
                // is dropped. The list is sorted here because the nine ties have no fixed order.
                Assert.Equal(new[] { "Fuel:3" }.Concat(Enumerable.Range(1, 9).Select(i => "Z" + i + ":2")), byType.Select(c => c.Name + ":" + c.Count).OrderBy(s => s).ToArray());
                // Vehicles come in falling count order, and Unused, which has no transactions, is
                // absent.
                Assert.Equal(new[] { "C:18", "B:3", "A:1" }, byVehicle.Select(c => c.Name + ":" + c.Count).ToArray());
            }
        }
    }
}
