/*
 * Lets the user stage vehicle rows in a grid, fill them from the first worksheet of a spreadsheet,
 * and write them to the database. The context field is shared by every handler. Load, Load all and
 * Clear all each replace it with a new context and bind the grid to that context's local vehicle
 * collection. The import appends rows to that collection, and Save checks and stores whatever it
 * holds. The site, type and mark columns get lookup editors filled from definitions by
 * LoadBindings, which passes itself along for refreshes.
 */
using GemBox.Spreadsheet;
using NorbeRia.Data;
using NorbeRia.General;
using NorbeRia.Properties;
using NorbeRia.Tools;
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSplashScreen;

namespace NorbeRia.Import
{
    public partial class FrmImportVehicles : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Context whose local vehicle collection backs the grid; it is replaced rather than
        /// cleared, so rows tracked by the previous instance are dropped with it.
        /// </summary>
        private DbContext _ctx;

        public FrmImportVehicles()
        {
            InitializeComponent();

            MyStyles.ApplyFormStyle(this);
            MyStyles.ApplyGridStyle(gvwVehicle, nameof(FrmImportVehicles), "Vehicles", true, true, true, true, true, true, BdgVehicle);
        }

        /// <summary>
        /// Returns 1 once all three lookup editors are initialized, or 0 after showing and logging
        /// an error; the short-lived context is disposed when the editors have been set up.
        /// </summary>
        private int LoadBindings(bool isRefresh = false)
        {
            try
            {
                using (var ctx = new DbContext())
                {
                    repositoryItemSearchLookUpType.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, true, true, MyTypes.DefinitionGroup.Type);
                    repositoryItemSearchLookUpSite.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, true, true, MyTypes.DefinitionGroup.Site);
                    repositoryItemSearchLookUpMark.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, true, true, MyTypes.DefinitionGroup.Mark);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                return 0;
            }
        }

        private void FrmImportVehicles_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S runs the same save as the Save button.
            if(e.Control && e.KeyCode == Keys.S)
                BtnSave_Click(sender, e);
        }

        private void FrmImportVehicles_Load(object sender, EventArgs e)
        {
            try
            {
                LoadBindings();

                _ctx = new DbContext();
                // The filter on Id -1 loads no stored vehicle, assuming none has that id, so the
                // grid starts empty but bound to the tracked local collection, and rows typed in
                // become inserts on save.
                _ctx.vehicle.Where(s => s.Id == -1).Load();
                BdgVehicle.DataSource = _ctx.vehicle.Local;
                BdgVehicle.EndEditEventOnChange();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnImportFromExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (ofdExcel.ShowDialog() != DialogResult.OK)
                    return;

                SplashScreenManager.ShowForm(this, typeof(FrmWait), true, true);

                // Only the first worksheet is read, and the row at index 0 is skipped as a header.
                // Columns are taken by position: 0 name, 1 plaque, 2 chassis, 3 site, 4 type, 5
                // mark, 6 notes.
                var ef = ExcelFile.Load(ofdExcel.FileName);
                var ws = ef.Worksheets[0];

                // Load definitions once
                var definitions = _ctx.definition.ToList();

                foreach (var row in ws.Rows)
                {
                    if (row.Index == 0) continue; // Skip header

                    // Cells 3 to 5 hold definition names, not ids, and are trimmed before
                    // matching; the name, plaque, chassis and notes cells are copied untrimmed. An
                    // empty cell yields null.
                    string siteCell = row.Cells[3].Value?.ToString()?.Trim();
                    string typeCell = row.Cells[4].Value?.ToString()?.Trim();
                    string markCell = row.Cells[5].Value?.ToString()?.Trim();

                    int? siteId = null, typeId = null, markId = null;

                    // Fast lookup using list
                    if (!string.IsNullOrEmpty(siteCell))
                    {
                        // Each name is looked up among the definitions of its own group (site,
                        // type, make). A name that matches nothing leaves the id null.
                        var site = definitions.FirstOrDefault(s => s.Did == (int)MyTypes.DefinitionGroup.Site && s.Name == siteCell);
                        if (site != null) siteId = site.Id;
                    }

                    if (!string.IsNullOrEmpty(typeCell))
                    {
                        // Matching is exact, case-sensitive equality, and the first match wins.
                        // For example, a type cell "Truck " trims to "Truck" and matches only a
                        // type-group definition named exactly "Truck"; otherwise TypeId stays
                        // null.
                        var type = definitions.FirstOrDefault(s => s.Did == (int)MyTypes.DefinitionGroup.Type && s.Name == typeCell);
                        if (type != null) typeId = type.Id;
                    }

                    if (!string.IsNullOrEmpty(markCell))
                    {
                        var mark = definitions.FirstOrDefault(s => s.Did == (int)MyTypes.DefinitionGroup.Mark && s.Name == markCell);
                        if (mark != null) markId = mark.Id;
                    }

                    // Every imported row gets the active status, and none is compared with
                    // existing vehicles, so importing a file twice stages the rows twice.
                    var vehicle = new vehicle
                    {
                        Name = row.Cells[0].Value?.ToString(),
                        Plaque = row.Cells[1].Value?.ToString(),
                        Chassis = row.Cells[2].Value?.ToString(),
                        SiteId = siteId,
                        TypeId = typeId,
                        MarkId = markId,
                        Notes = row.Cells[6].Value?.ToString(),
                        StatusId = (int)MyTypes.Status.VehicleStatusActive
                    };

                    // Rows are only tracked as added here; nothing reaches the database until
                    // Save.
                    _ctx.vehicle.Local.Add(vehicle);
                }

                BdgVehicle.ResetBindings(false);

                SplashScreenManager.CloseForm(false);
            }
            catch (Exception ex)
            {
                SplashScreenManager.CloseForm(false);
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnLoadAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Replacing the context discards unsaved staged rows; the grid then shows every
                // stored vehicle, and edits to them are saved by Save.
                _ctx = new DbContext();
                _ctx.vehicle.Load();
                BdgVehicle.DataSource = _ctx.vehicle.Local;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SplashScreenManager.ShowForm(this, typeof(FrmWait), true, true);

                // The first row with an empty name stops the save before anything is written.
                foreach (var record in _ctx.vehicle.Local)
                {
                    if (string.IsNullOrEmpty(record.Name))
                    {
                        SplashScreenManager.CloseForm(false);
                        MyInformation.Msg.ShowWarningMessage($"{colName.Caption} {Resources.Required_msg}");
                        return;
                    }
                    // Rows with no status, or zero or less, get the same default (active) used by
                    // the import.
                    if (!(record.StatusId > 0)) record.StatusId = (int)MyTypes.Status.VehicleStatusActive;
                }

                _ctx.SaveChanges();

                // Reloading after the save shows the stored vehicles with their database ids.
                BtnLoadAll_Click(sender, e);

                SplashScreenManager.CloseForm(false);
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                SplashScreenManager.CloseForm(false);
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnClearAll_Click(object sender, EventArgs e)
        {
            // Same empty binding as on load; pending rows are dropped without saving.
            _ctx = new DbContext();
            _ctx.vehicle.Where(s => s.Id == -1).Load();
            BdgVehicle.DataSource = _ctx.vehicle.Local;
        }
    }
}
