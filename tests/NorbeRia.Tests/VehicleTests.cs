/*
 * Integration tests for the Vehicles view. Each test seeds its rows through DbContext, opens the
 * view through the main window or builds a UcVehicle directly, drives the private handlers by
 * name, and asserts on the bound vehicle list, the grid, saved settings or the database. Dialogs
 * are handled through Dialog, which takes the action that opens a form and the steps to run on it.
 * A test class instance, and so a fresh FrmMain, is made for each test, and Dispose clears the
 * shared MyInformation.FrmMain reference.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using ElveVoLib;
using NorbeRia.Data;
using NorbeRia.Import;
using NorbeRia.List;
using NorbeRia.Manage;
using NorbeRia.Properties;
using NorbeRia.Tools;
using NorbeRia.Uc;
using Xunit;
using static NorbeRia.Tools.MyTypes;

namespace NorbeRia.Tests
{
    public class VehicleTests : IDisposable
    {
        private readonly FrmMain _main;

        public VehicleTests()
        {
            // Runs before the main window is built, with the class name as its argument.
            TestDb.Use(nameof(VehicleTests));
            // The window is stored both in the field, for Dispose, and in the global that other
            // code reads.
            MyInformation.FrmMain = _main = new FrmMain();
            // Clears any saved status filter so that no earlier test hides rows from the list; the
            // filter test checks that it gets written back.
            UcSettings.Default.UcStatusVehicle = null;
        }

        public void Dispose()
        {
            MyInformation.FrmMain = null;
            _main.Dispose();
        }

        /// <summary>The main window's Vehicles view, as its button opens it, loaded.</summary>
        private UcVehicle View()
        {
            Ui.Call(_main, "TlVehicles_Click");
            var uc = Ui.Get<UcVehicle>(_main, "_ucVehicles");
            Ui.Call(uc, "UcVehicle_Load");
            return uc;
        }

        /// <summary>
        /// Each row becomes "Name:StatusId", for example "A:20", so one array comparison checks
        /// both membership and list order.
        /// </summary>
        private static string[] Rows(UcVehicle uc) =>
            Ui.Get<BindingSource>(uc, "BdgVehicle").List.Cast<vehicle>().Select(v => v.Name + ":" + v.StatusId).ToArray();

        private static void Focus(UcVehicle uc, string name)
        {
            var bdg = Ui.Get<BindingSource>(uc, "BdgVehicle");
            // FindIndex takes the first vehicle with that name, so the tests give each vehicle a
            // unique name.
            bdg.Position = bdg.List.Cast<vehicle>().ToList().FindIndex(v => v.Name == name);
        }

        /// <summary>
        /// Only adds the definition to the context; callers call SaveChanges before they read its
        /// Id.
        /// </summary>
        private static definition Def(DbContext db, DefinitionGroup group, string name) =>
            db.definition.Add(new definition { Did = (int)group, Name = name });

        /// <summary>
        /// Adds one transaction per value in transactionStatuses, each priced 50, so Seed("A", 20,
        /// 30, 31) gives A two transactions totalling 100.
        /// </summary>
        private static int Seed(string name, int status = 20, params int[] transactionStatuses)
        {
            using (var db = new DbContext())
            {
                var v = db.vehicle.Add(new vehicle { Name = name, StatusId = status });
                // Reuses the first transaction type in the database, or adds "Fuel", so all seeded
                // transactions share one type.
                var type = db.definition.FirstOrDefault(d => d.Did == (int)DefinitionGroup.TransactionType) ?? Def(db, DefinitionGroup.TransactionType, "Fuel");
                foreach (var s in transactionStatuses)
                    db.transaction.Add(new transaction { Date = DateTime.Today, vehicle = v, definition = type, StatusId = s, Price = 50 });
                db.SaveChanges();
                return v.Id;
            }
        }

        /// <summary>
        /// Passes the opening action, the steps for the T form and the wait straight on to
        /// AccountTests.Dialog; the import test raises the wait to 1000.
        /// </summary>
        private static void Dialog<T>(Action open, Action<T> act, int wait = 50) where T : Form => AccountTests.Dialog(open, act, wait);

        [Fact]
        public void AddEditAndAddNewSaveVehiclesWithTheirLookupsAndTheListShowsThem()
        {
            int site, type, mark, ready;
            using (var db = new DbContext())
            {
                // Ids are read only after SaveChanges, once the database has assigned them.
                var d = new[] { Def(db, DefinitionGroup.Site, "North"), Def(db, DefinitionGroup.Type, "Truck"), Def(db, DefinitionGroup.Mark, "Volvo"), Def(db, DefinitionGroup.VehicleStatus, "Ready") };
                db.SaveChanges();
                (site, type, mark, ready) = (d[0].Id, d[1].Id, d[2].Id, d[3].Id);
            }
            var uc = View();
            // With CloseOnSave set, the add form closes after its save and the dialog call
            // returns.
            Settings.Default.CloseOnSave = true;
            Dialog<FrmManageVehicle>(() => Ui.Call(uc, "BtnAdd_Click"), f =>
            {
                Ui.Get<TextEdit>(f, "NameTextEdit").EditValue = "T1";
                Ui.Get<SearchLookUpEdit>(f, "SiteIdSearchLookUpEdit").EditValue = site;
                Ui.Get<SearchLookUpEdit>(f, "TypeIdSearchLookUpEdit").EditValue = type;
                Ui.Get<SearchLookUpEdit>(f, "MarkIdSearchLookUpEdit").EditValue = mark;
                Ui.Get<SearchLookUpEdit>(f, "Status2IdSearchLookUpEdit").EditValue = ready;
                Ui.Call(f, "BtnSave_Click");
            });
            var grid = Ui.Get<GridView>(uc, "gridView1");
            // Takes the display text of every column whose field ends in ".Name" on the first row,
            // ordered by field name, so the expected array follows that order.
            var cells = grid.Columns.Where(c => c.FieldName.EndsWith(".Name")).OrderBy(c => c.FieldName).Select(c => grid.GetRowCellDisplayText(0, c));
            Assert.Equal(new[] { "North", "Truck", "Volvo", "Ready", "VEHICLE STATUS ACTIVE" }, cells);

            // Edit it (the form stays open without CloseOnSave), then Add new from the same form.
            Settings.Default.CloseOnSave = false;
            Focus(uc, "T1");
            Dialog<FrmManageVehicle>(() => Ui.Call(uc, "BtnEdit_Click"), f =>
            {
                Ui.Get<TextEdit>(f, "NameTextEdit").EditValue = "T1 renamed";
                // Clearing the mark must save a null MarkId, which the tuple check below asserts.
                Ui.Get<SearchLookUpEdit>(f, "MarkIdSearchLookUpEdit").EditValue = null;
                Ui.Call(f, "BtnSave_Click");
                // A nested Add new dialog is opened from the edit form that is still open.
                Dialog<FrmManageVehicle>(() => Ui.Call(f, "BtnAddNew_Click"), n =>
                {
                    Ui.Get<TextEdit>(n, "NameTextEdit").EditValue = "T2";
                    Ui.Call(n, "BtnSave_Click");
                });
            });
            // Both vehicles end with StatusId 20, although the form set only Status2Id.
            Assert.Equal(new[] { "T1 renamed:20", "T2:20" }, Rows(uc));
            using (var db = new DbContext())
            {
                var v = db.vehicle.Single(s => s.Name == "T1 renamed");
                Assert.Equal((site, type, (int?)null, ready), (v.SiteId.Value, v.TypeId.Value, v.MarkId, v.Status2Id.Value));
            }
        }

        [Fact]
        public void DeleteRemovesAnUnusedVehicleAndRefusesOneWithTransactions()
        {
            // "Used" gets one transaction with status 30, and "Spare" gets none.
            Seed("Used", 20, 30);
            Seed("Spare");
            var uc = View();
            Focus(uc, "Used");
            Ui.Call(uc, "MnuDelete_Click");
            // The vehicle with a transaction stays in the list and the cannot-be-deleted message
            // is the last one shown.
            Assert.Equal(Resources.msg_CannotBeDeleted, ElveVoMessages.Shown.Last());
            Focus(uc, "Spare");
            Ui.Call(uc, "MnuDelete_Click");
            Assert.Equal(new[] { "Used:20" }, Rows(uc));
        }

        [Fact]
        public void MakeActiveInactiveTogglesAndRefreshStatusFollowsTheTransactions()
        {
            Seed("A");
            Seed("Busy", 20, 31, 30);
            Seed("Done", 21, 30);
            Seed("Off", 22, 31);
            var uc = View();
            Focus(uc, "A");
            // A toggles from 20 to 22 and back to 20.
            Ui.Call(uc, "MnuMakeActiveInactive_Click");
            Assert.Equal("A:22", Rows(uc)[0]);
            Ui.Call(uc, "MnuMakeActiveInactive_Click");
            Assert.Equal("A:20", Rows(uc)[0]);
            Focus(uc, "Done");
            // Done starts at 21, and the toggle leaves it at 21; it is the third row because rows
            // keep their seeding order.
            Ui.Call(uc, "MnuMakeActiveInactive_Click");
            Assert.Equal("Done:21", Rows(uc)[2]);

            // In work while a transaction is in progress, else active; inactive stays inactive.
            Ui.Call(uc, "MnuRefreshStatus_Click");
            // Busy has a 31 transaction and becomes 21, Done has only a 30 one and becomes 20, A
            // stays 20, and Off stays 22.
            Assert.Equal(new[] { "A:20", "Busy:21", "Done:20", "Off:22" }, Rows(uc));
        }

        [Fact]
        public void GridLayoutIsSavedAndResetFromTheGridMenu()
        {
            // Removing the saved layouts means that the first control starts from the default
            // layout.
            if (Directory.Exists(MyInformation.GridStylePath)) Directory.Delete(MyInformation.GridStylePath, true);
            ToolStripItem Item(UcVehicle uc, string text) =>
                Ui.Get<DevExpress.XtraGrid.GridControl>(uc, "gridControl1").ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
            // Each using block is a separate UcVehicle, so a hidden column that is still hidden in
            // the next one must come from the saved layout.
            using (var uc = new UcVehicle())
            {
                Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(uc, "colPlaque").Visible = false;
                Item(uc, "Save Layout").PerformClick();
            }
            using (var uc = new UcVehicle())
            {
                Assert.False(Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(uc, "colPlaque").Visible);
                Item(uc, "Reset Layout").PerformClick();
            }
            // After Reset Layout, a new control shows the column again.
            using (var uc = new UcVehicle())
                Assert.True(Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(uc, "colPlaque").Visible);
            // Saving and resetting must not show any message.
            Assert.Empty(ElveVoMessages.Shown);
        }

        [Fact]
        public void StatusFilterIsSavedAndDoubleClickAndAddTransactionOpenWhatTheSettingsSay()
        {
            Seed("A");
            Seed("Off", 22);
            var uc = View();
            // Filtering on status 22 leaves only Off and stores "22" as the saved filter.
            Ui.Get<CheckedComboBoxEdit>(uc, "chkStatus").SetEditValue("22");
            Ui.Call(uc, "ChkStatusOkButton_Click");
            Assert.Equal(new[] { "Off:22" }, Rows(uc));
            Assert.Equal("22", UcSettings.Default.UcStatusVehicle);
            Ui.Call(uc, "BtnClearAllFilter_Click");
            // The saved filter is cleared and saved so that it cannot narrow the list for the
            // steps that follow.
            UcSettings.Default.UcStatusVehicle = null;
            UcSettings.Default.Save();
            Focus(uc, "A");

            // Returns the type of the form that the handler opens, so each setting can be checked
            // against the form it selects.
            Type Opened(string handler)
            {
                Type seen = null;
                Dialog<Form>(() => Ui.Call(uc, handler), f => seen = f.GetType());
                return seen;
            }
            Settings.Default.DblClickToVehicleHistory = true;
            Assert.Equal(typeof(FrmTransactions), Opened("GridView1_DoubleClick"));
            Settings.Default.DblClickToVehicleHistory = false;
            Assert.Equal(typeof(FrmManageVehicle), Opened("GridView1_DoubleClick"));
            Settings.Default.GroupedUcTransaction = true;
            Assert.Equal(typeof(FrmManageTransactionGroup), Opened("MnuAddTransaction_Click"));
            Settings.Default.GroupedUcTransaction = false;
            Assert.Equal(typeof(FrmManageTransaction), Opened("MnuAddTransaction_Click"));
        }

        [Fact]
        public void MultipleTransactionsSaveOneTransactionPerCheckedVehicle()
        {
            Seed("A");
            Seed("B");
            Seed("C");
            int oil;
            using (var db = new DbContext()) { var d = Def(db, DefinitionGroup.TransactionType, "Oil"); db.SaveChanges(); oil = d.Id; }
            var uc = View();
            Ui.Call(uc, "MnuMultipleTransaction_Click");
            // The multiple-transaction menu switches the grid to checkbox row selection.
            Assert.Equal(GridMultiSelectMode.CheckBoxRowSelect, Ui.Get<GridView>(uc, "gridView1").OptionsSelection.MultiSelectMode);
            var dgv = Ui.Get<DevExpress.XtraGrid.GridControl>(uc, "gridControl1").Controls.OfType<DataGridView>().Single();
            // Rows 0 and 2, A and C, are checked by pressing Space on a visible cell that is not a
            // checkbox.
            foreach (var row in new[] { 0, 2 })
            {
                dgv.CurrentCell = dgv[dgv.Columns.Cast<DataGridViewColumn>().First(c => c.Visible && !(c is DataGridViewCheckBoxColumn)).Index, row];
                Ui.Call(dgv, "OnKeyDown", new KeyEventArgs(Keys.Space));
            }
            Settings.Default.CloseOnSave = true;
            Dialog<FrmManageMultipleTransaction>(() => Ui.Call(uc, "BtnAdd_Click"), f =>
            {
                // The form lists the checked vehicles one per line in row order.
                Assert.Equal("A" + Environment.NewLine + "C", Ui.Get<MemoEdit>(f, "VehiclesMemoEdit").Text);
                Ui.Get<SearchLookUpEdit>(f, "TransactionTypeIdSearchLookUpEdit").EditValue = oil;
                Ui.Get<TextEdit>(f, "PriceTextEdit").EditValue = 12.5;
                Ui.Call(f, "BtnSave_Click");
            });
            using (var db = new DbContext())
                Assert.Equal(new[] { "A:12.5", "C:12.5" }, db.transaction.Where(t => t.TransactionTypeId == oil).Select(t => new { t.vehicle.Name, t.Price }).ToList().Select(t => t.Name + ":" + t.Price).OrderBy(s => s).ToArray());
        }

        [Fact]
        public void HistoryListsTheVehiclesTransactionsAndPrintsTheirTotal()
        {
            // A has two transactions at 50 each and B has one, which belongs to neither the count
            // nor the total.
            Seed("A", 20, 30, 31);
            Seed("B", 20, 30);
            var uc = View();
            Focus(uc, "A");
            string[] footer = null;
            Dialog<FrmTransactions>(() => Ui.Call(uc, "MnuHistory_Click"), f =>
            {
                Assert.Equal(2, Ui.Get<BindingSource>(f, "BdgTransactions").Count);
                Assert.Contains("2 transactions, total price 100", Ui.Get<Label>(f, "lblVehicle").Text);
                LinkBase link = null;
                // Captures the print link when the grid starts printing, so its footer can be read
                // while the preview is open.
                Ui.Get<GridView>(f, "gridView1").PrintInitialize += (s, e) => link = e.Link;
                Dialog<Form>(() => Ui.Call(f, "BtnPrint_Click"), p => footer = ((PageHeaderFooter)link.PageHeaderFooter).Footer.Content.ToArray());
            });
            // The footer holds the row count, the formatted total of 100 and the page-number
            // field.
            Assert.Equal(new[] { "2 rows", "$100", "[Page # of Pages #]" }, footer);
        }

        [Fact]
        public void ImportReadsTheFirstSheetMatchesNamesToDefinitionsOfTheirGroupAndSaves()
        {
            int north, volvo;
            using (var db = new DbContext())
            {
                var n = Def(db, DefinitionGroup.Site, "North");
                // "Volvo" also exists as a Site, so the Mark column must match by group and return
                // the Mark definition's Id.
                Def(db, DefinitionGroup.Site, "Volvo");
                var v = Def(db, DefinitionGroup.Mark, "Volvo");
                db.SaveChanges();
                (north, volvo) = (n.Id, v.Id);
            }
            // A GUID-named temporary folder keeps runs apart, and the finally block deletes it.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "norberia_import_" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var path = Path.Combine(dir, "vehicles.xlsx");
                using (var wb = new XLWorkbook())
                {
                    var ws = wb.AddWorksheet("Vehicles");
                    ws.Cell(1, 1).InsertData(new[]
                    {
                        new object[] { "Name", "Plaque", "Chassis", "Site", "Type", "Mark", "Notes" },
                        new object[] { "Truck 1", "P-1", "CH1", "North", "Nowhere", "Volvo", "first" },
                        new object[] { "Truck 2", "P-2", "", "South", "", "", "" }
                    });
                    // Data on the second sheet must not be imported, because only two rows are
                    // expected.
                    wb.AddWorksheet("Other").Cell(2, 1).Value = "Not read";
                    wb.SaveAs(path);
                }

                using (var form = Ui.Open(new FrmImportVehicles()))
                {
                    Ui.Get<OpenFileDialog>(form, "ofdExcel").FileName = path;
                    // Mono's file dialog makes thumbnails on a thread of its own: Open is pressed once it is done.
                    Dialog<Form>(() => Ui.Call(form, "BtnImportFromExcel_Click"), d => TestDb.All(d).OfType<Button>().Single(b => b.Text == "Open").PerformClick(), 1000);
                    // Unmatched names such as "Nowhere" and "South" show no message; they leave
                    // the lookup null.
                    Assert.Empty(ElveVoMessages.Shown);
                    var rows = Ui.Get<BindingSource>(form, "BdgVehicle").List.Cast<vehicle>().ToList();
                    Assert.Equal(new[] { "Truck 1", "Truck 2" }, rows.Select(r => r.Name));
                    // The Type "Nowhere" matches no definition, so TypeId is null.
                    Assert.Equal(("P-1", "CH1", north, (int?)null, volvo, "first"), (rows[0].Plaque, rows[0].Chassis, rows[0].SiteId.Value, rows[0].TypeId, rows[0].MarkId.Value, rows[0].Notes));
                    Assert.Null(rows[1].SiteId);

                    // An edit made in the bound list before saving must reach the database, as
                    // "P-22" shows.
                    rows[1].Plaque = "P-22";
                    Ui.Call(form, "BtnSave_Click");
                    using (var db = new DbContext())
                        Assert.Equal(new[] { "Truck 1:P-1:20", "Truck 2:P-22:20" }, db.vehicle.OrderBy(v => v.Name).ToList().Select(v => v.Name + ":" + v.Plaque + ":" + v.StatusId));

                    Ui.Call(form, "BtnClearAll_Click");
                    Assert.Empty(Ui.Get<BindingSource>(form, "BdgVehicle"));
                    // Load All brings the two saved vehicles back after Clear All emptied the
                    // list.
                    Ui.Call(form, "BtnLoadAll_Click");
                    Assert.Equal(2, Ui.Get<BindingSource>(form, "BdgVehicle").Count);
                }
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
