/*
 * Exercises the transaction forms and views. It covers saving one transaction with and without a
 * picture, required fields, a group save from one header, the alerts view, and the list's filters,
 * colours and delete. The constructor seeds two transaction types, a company, a vehicle state and
 * two vehicles and keeps their ids in fields. Add writes more transactions straight to the
 * database, with an expiry relative to today. Forms are driven through Ui by naming editors and
 * calling handlers, and Rows reads each view's rows from its binding source.
 */
using System;
using System.Drawing;
using System.IO;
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

namespace NorbeRia.Tests
{
    public class TransactionTests
    {
        /// <summary>
        /// Ids of the rows the constructor seeds. xUnit builds a new instance for every test, so
        /// each test gets its own freshly seeded ids.
        /// </summary>
        private readonly int _fuel, _oil, _a, _b, _shell, _damaged;

        public TransactionTests()
        {
            TestDb.Use(nameof(TransactionTests));
            // Turned off so the forms are still open after BtnSave_Click, which lets the tests
            // read them afterwards.
            Settings.Default.CloseOnSave = false;
            Settings.Default.GroupedUcTransaction = false;
            using (var db = new DbContext())
            {
                // Adds a definition of the given group. Only Fuel gets alert days (10), so Oil's
                // AlertsDays stays null.
                definition Def(MyTypes.DefinitionGroup g, string name, int? days = null) =>
                    db.definition.Add(new definition { Did = (int)g, Name = name, AlertsDays = days });
                var fuel = Def(MyTypes.DefinitionGroup.TransactionType, "Fuel", 10);
                var oil = Def(MyTypes.DefinitionGroup.TransactionType, "Oil");
                var shell = Def(MyTypes.DefinitionGroup.Company, "Shell");
                var damaged = Def(MyTypes.DefinitionGroup.VehicleState, "Damaged");
                var a = db.vehicle.Add(new vehicle { Name = "A", StatusId = 20 });
                var b = db.vehicle.Add(new vehicle { Name = "B", StatusId = 20 });
                // Saved before the ids are copied, because the save is what assigns them.
                db.SaveChanges();
                (_fuel, _oil, _a, _b, _shell, _damaged) = (fuel.Id, oil.Id, a.Id, b.Id, shell.Id, damaged.Id);
            }
        }

        /// <summary>
        /// Writes a transaction dated 30 days ago that expires daysToExpiry days from today. Its
        /// notes read like "d-1" for -1, and its status is 31 by default, the status the list test
        /// treats as open.
        /// </summary>
        private int Add(int vehicle, int type, int daysToExpiry, int status = 31, double price = 0)
        {
            using (var db = new DbContext())
            {
                var t = db.transaction.Add(new transaction
                {
                    Date = DateTime.Today.AddDays(-30), VehicleId = vehicle, TransactionTypeId = type, StatusId = status,
                    Price = price, ExpiryDate = DateTime.Today.AddDays(daysToExpiry), Notes = "d" + daysToExpiry
                });
                db.SaveChanges();
                return t.Id;
            }
        }

        private static void Edit(object form, string name, object value) => Ui.Get<BaseEdit>(form, name).EditValue = value;

        private static FrmMain MainWithTransactionsOpen()
        {
            // Registered in MyInformation.FrmMain, and the transactions tile is clicked so the
            // main window holds the _ucTransaction view that a save refreshes.
            var main = new FrmMain();
            MyInformation.FrmMain = main;
            Ui.Call(main, "TlTransactions_Click");
            return main;
        }

        private static System.Collections.Generic.List<T> Rows<T>(object uc, string source) =>
            Ui.Get<BindingSource>(uc, source).List.Cast<T>().ToList();

        [Fact]
        public void TransactionIsSavedWithAndWithoutAPictureAndReadBack()
        {
            var main = MainWithTransactionsOpen();
            var list = Ui.Get<UcTransaction>(main, "_ucTransaction");

            int Save(Image picture, double price)
            {
                // Id 0 with vehicle A opens a new transaction for that vehicle, as the saved
                // VehicleId shows.
                using (var frm = Ui.Open(new FrmManageTransaction(0, _a)))
                {
                    Edit(frm, "TransactionTypeIdSearchLookUpEdit", _fuel);
                    Edit(frm, "CompanyIdSearchLookUpEdit", _shell);
                    Edit(frm, "PriceTextEdit", price);
                    Edit(frm, "ExpiryDateDateEdit", DateTime.Today.AddDays(5));
                    if (picture != null) Ui.Get<PictureEdit>(frm, "imgImage").Image = picture;
                    Ui.Call(frm, "BtnSave_Click");
                    // After saving, the form holds the id of the row it wrote.
                    return Ui.Get<int>(frm, "_transactionId");
                }
            }

            // A 40 by 30 bitmap for the first row and no picture for the second. Only success
            // messages may appear.
            var withPicture = Save(new Bitmap(40, 30), 12.5);
            var without = Save(null, 7);
            Assert.DoesNotContain(ElveVoMessages.Shown, m => m != "Done successfully.");

            using (var db = new DbContext())
            {
                var saved = db.transaction.Single(t => t.Id == withPicture);
                Assert.Equal((_a, _fuel, (int?)_shell, (double?)12.5, 31), (saved.VehicleId, saved.TransactionTypeId, saved.CompanyId, saved.Price, saved.StatusId));
                // The picture is written as a .png file under ImagesPath, and only its file name
                // is kept in the row.
                Assert.EndsWith(".png", saved.Image);
                Assert.True(File.Exists(MyInformation.ImagesPath + saved.Image));
                Assert.True(string.IsNullOrEmpty(db.transaction.Single(t => t.Id == without).Image));
            }
            // The open transactions view was refreshed by the save.
            Assert.Equal(new[] { withPicture, without }.OrderBy(i => i), Rows<transaction>(list, "BdgTransaction").Select(t => t.Id).OrderBy(i => i));

            string file;
            using (var frm = Ui.Open(new FrmManageTransaction(withPicture)))
            {
                var img = Ui.Get<PictureEdit>(frm, "imgImage");
                // Reopening loads the picture back from its file at its original size.
                Assert.Equal(new Size(40, 30), img.Image.Size);
                // The file's path is built from the image name field before the picture is
                // cleared.
                file = MyInformation.ImagesPath + Ui.Get<TextEdit>(frm, "ImageTextEdit").Text;
                // Clearing the picture removes its file and its name.
                img.Image = null;
                Ui.Call(frm, "BtnSave_Click");
            }
            Assert.False(File.Exists(file));
            using (var frm = Ui.Open(new FrmManageTransaction(without)))
                Assert.Null(Ui.Get<PictureEdit>(frm, "imgImage").Image);
            // The cleared name is stored as an empty string, not as null.
            using (var db = new DbContext())
                Assert.Equal("", db.transaction.Single(t => t.Id == withPicture).Image);
            main.Dispose();
        }

        [Fact]
        public void SaveWithoutTheRequiredFieldsMarksThemAndWritesNothing()
        {
            using (var frm = Ui.Open(new FrmManageTransaction()))
            {
                // An empty form refuses to save: vehicle and type are marked as required, the date
                // is not, and no row is written.
                Ui.Call(frm, "BtnSave_Click");
                foreach (var name in new[] { "VehicleIdSearchLookUpEdit", "TransactionTypeIdSearchLookUpEdit" })
                    Assert.Equal(Resources.Required_msg, Ui.Get<BaseEdit>(frm, name).ErrorText);
                Assert.True(string.IsNullOrEmpty(Ui.Get<BaseEdit>(frm, "DateDateEdit").ErrorText));
            }
            using (var db = new DbContext())
                Assert.False(db.transaction.Any());
        }

        [Fact]
        public void GroupSaveWritesTheHeaderIntoEveryRowAndOpensTheSavedOne()
        {
            MyInformation.FrmMain = new FrmMain();
            // Two Fuel rows on A, each with its own status and price, and an Oil row on A that the
            // group for Fuel and A must leave alone.
            var ids = new[] { Add(_a, _fuel, 1, 30, 5), Add(_a, _fuel, 2, 31, 6) };
            var other = Add(_a, _oil, 3);
            using (var frm = Ui.Open(new FrmManageTransactionGroup(_fuel, _a)))
            {
                // The group form lists only A's two Fuel rows.
                Assert.Equal(2, Rows<transaction>(frm, "bdgAllTransactions").Count);
                Edit(frm, "VehicleIdSearchLookUpEdit", _b);
                Edit(frm, "CompanyIdSearchLookUpEdit", _shell);
                Edit(frm, "VehicleStateIdSearchLookUpEdit", _damaged);
                // A time of day is given to show that only the date part is kept.
                Edit(frm, "DateDateEdit", new DateTime(2024, 3, 9, 14, 30, 0));
                Ui.Call(frm, "BtnSave_Click");

                // The Image menu opens the current saved row in the single form.
                int opened = 0;
                // MnuImage_Click opens a modal form and does not return until that form closes. A
                // timer ticking inside the modal loop finds the form, reads its _transactionId and
                // closes it.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<FrmManageTransaction>().FirstOrDefault();
                    if (f == null) return;
                    timer.Stop();
                    opened = Ui.Get<int>(f, "_transactionId");
                    f.Close();
                };
                timer.Start();
                Ui.Call(frm, "MnuImage_Click");
                timer.Dispose();
                Assert.Equal(((transaction)Ui.Get<BindingSource>(frm, "bdgAllTransactions").Current).Id, opened);
            }
            Assert.DoesNotContain(ElveVoMessages.Shown, m => m != "Done successfully.");
            using (var db = new DbContext())
            {
                var rows = db.transaction.Where(t => ids.Contains(t.Id)).OrderBy(t => t.Id).ToList();
                // Every row in the group takes the header's vehicle, type, date without the time,
                // company and state.
                Assert.All(rows, t => Assert.Equal((_b, _fuel, new DateTime(2024, 3, 9), (int?)_shell, (int?)_damaged),
                    (t.VehicleId, t.TransactionTypeId, t.Date, t.CompanyId, t.VehicleStateId)));
                // Each row keeps its own price and status.
                Assert.Equal(new[] { "5:30", "6:31" }, rows.Select(t => t.Price + ":" + t.StatusId));
                // The Oil row stays on A.
                Assert.Equal(_a, db.transaction.Single(t => t.Id == other).VehicleId);
            }
        }

        [Fact]
        public void AlertsShowTheDueExpiriesByTheTypeDaysOrOnlyThePassedOnes()
        {
            // For A with Fuel and B with Oil, expiries one day ago, today, and 10 and 11 days
            // ahead.
            foreach (var days in new[] { -1, 0, 10, 11 }) { Add(_a, _fuel, days); Add(_b, _oil, days); }
            using (var db = new DbContext())
            {
                // A transaction with no expiry date, which never shows as an alert.
                db.transaction.Add(new transaction { Date = DateTime.Today, VehicleId = _a, TransactionTypeId = _fuel, StatusId = 31 });
                db.SaveChanges();
            }

            string[] Alerts(string option)
            {
                // The option is changed in the in-memory list the view reads, not in the database.
                MyInformation.OptionList.Single(o => o.Id == (int)MyTypes.Options.ShowAlertsByDays).Value = option;
                using (var uc = new UcAlerts())
                {
                    uc.LoadData();
                    return Rows<UcAlerts.AlertRow>(uc, "BdgAlerts")
                        .Select(r => $"{r.Transaction.vehicle.Name}{r.Transaction.definition.Name}{r.DaysLeft}").ToArray();
                }
            }

            // Fuel alerts 10 days ahead; Oil has no alert days, so from its expiry day on.
            Assert.Equal(new[] { "AFuel-1", "AFuel0", "AFuel10", "BOil-1", "BOil0" }, Alerts("1").OrderBy(s => s, StringComparer.Ordinal));
            // With "0", only expiries already passed show: -1 for each type, while today's 0 is
            // left out.
            Assert.Equal(new[] { "AFuel-1", "BOil-1" }, Alerts("0").OrderBy(s => s, StringComparer.Ordinal));
        }

        [Fact]
        public void TransactionListFiltersByStatusAndVehicleAndDeletesOnlyWhenConfirmedAndAllowed()
        {
            // A closed (30) and an open (31) row on A and an open row on B, all expiring tomorrow.
            var closed = Add(_a, _fuel, 1, 30);
            var open = Add(_a, _oil, 1, 31);
            var ofB = Add(_b, _fuel, 1, 31);
            // The saved status filter lets only status 31 rows through.
            UcSettings.Default.UcStatusTransaction = "31";
            using (var form = new Form())
            using (var ofA = new UcTransaction(_a))
            {
                // Placed in a form so that opening it raises the view's Load. ofA is never shown,
                // so Load and its saved filter never run for it.
                var uc = new UcTransaction(0) { Dock = DockStyle.Fill };
                form.Controls.Add(uc);
                Ui.Open(form); // the view's Load reads the saved status filter
                int[] Ids(UcTransaction u) => Rows<transaction>(u, "BdgTransaction").Select(t => t.Id).OrderBy(i => i).ToArray();
                Assert.Equal(new[] { open, ofB }, Ids(uc));
                Ui.Call(uc, "BtnClearAllFilter_Click");
                Assert.Equal(new[] { closed, open, ofB }, Ids(uc));
                // Each row is painted with its status colour (closed #FFE0C0, in progress #C0FFC0).
                var gv = Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(uc, "gridView1");
                // Maps each row's id to the colour its RowCellStyle handler gives, calling the
                // handler with a fresh appearance for each row handle.
                var colors = Enumerable.Range(0, gv.RowCount).ToDictionary(h => (int)gv.GetRowCellValue(h, gv.Columns.First(c => c.FieldName == "Id")), h =>
                {
                    var e = new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs(h, gv.Columns[1], new DevExpress.Utils.AppearanceObject());
                    Ui.Call(uc, "GridView1_RowCellStyle", gv, e);
                    return ColorTranslator.ToHtml(e.Appearance.BackColor);
                });
                Assert.Equal(new[] { "#FFE0C0", "#C0FFC0", "#C0FFC0" }, new[] { closed, open, ofB }.Select(i => colors[i]));
                // Clearing the filters in the view leaves the saved setting unchanged.
                Assert.Equal("31", UcSettings.Default.UcStatusTransaction);
                // Loaded with LoadData alone, the view for vehicle A lists both of A's rows,
                // closed and open, and none of B's.
                ofA.LoadData();
                Assert.Equal(new[] { closed, open }, Ids(ofA));

                // The last row is the one deleted: the shorter list that follows must not trip the grid.
                var bdg = Ui.Get<BindingSource>(uc, "BdgTransaction");
                bdg.Position = bdg.Count - 1;
                var victim = ((transaction)bdg.Current).Id;
                // No to the confirmation, so nothing is deleted.
                ElveVoMessages.Answers.Enqueue(DialogResult.No);
                Ui.Call(uc, "BtnDelete_Click");
                Assert.Equal(3, Ids(uc).Length);

                using (var db = new DbContext())
                {
                    // This user's privilege list doesn't allow the delete, so the
                    // missing-privilege message is shown and the rows remain.
                    db.user.Add(new user { Name = "Clerk", Username = "clerk", Password = "x", Privileges = "400,401,402", Active = true });
                    db.SaveChanges();
                    MyInformation.User = db.user.Single(u => u.Username == "clerk");
                }
                Ui.Call(uc, "BtnDelete_Click");
                Assert.Equal(Resources.msg_YouDonTHavePrivilege, ElveVoMessages.Shown.Last());
                Assert.Equal(3, Ids(uc).Length);

                // Changed both in memory and in the row, because privilege checks read the list
                // from the database.
                MyInformation.User.Privileges = "403";
                using (var db = new DbContext()) { db.user.Single(u => u.Username == "clerk").Privileges = "403"; db.SaveChanges(); }
                ElveVoMessages.Shown.Clear();
                // With no answer queued, the confirmation takes the default answer and the delete
                // goes ahead. Only the victim is gone from the view and the database, and the
                // confirmation is the only message.
                Ui.Call(uc, "BtnDelete_Click");
                Assert.Equal(new[] { closed, open, ofB }.Where(i => i != victim), Ids(uc));
                Assert.Equal(new[] { Resources.msg_AreYouSure }, ElveVoMessages.Shown);
                using (var db = new DbContext())
                    Assert.False(db.transaction.Any(t => t.Id == victim));
            }
        }
    }
}
