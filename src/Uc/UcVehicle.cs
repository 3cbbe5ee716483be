/*
 * Lists vehicles in a DevExpress grid, filtered by a checked status combo whose choice is kept in
 * UcSettings. Load fills the status lookup and the filter list, restores the saved filter, then
 * calls LoadData, which rebuilds BdgVehicle from a fresh DbContext. Most actions take
 * BdgVehicle.Current as the chosen vehicle, check a privilege, then open a modal form or change
 * the database; delete, status toggle and status refresh then call LoadData. Row colours come from
 * the hidden status colour column. The multiple-transaction menu puts the grid into checkbox
 * selection, after which Add opens a multi-vehicle transaction form instead of the vehicle editor.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using NorbeRia.Data;
using NorbeRia.Import;
using NorbeRia.Manage;
using NorbeRia.Tools;
using NorbeRia.Properties;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Popup;

namespace NorbeRia.Uc
{
    public partial class UcVehicle : DevExpress.XtraEditors.XtraUserControl
    {
        public UcVehicle()
        {
            // gridView1 exists only after InitializeComponent, so the saved grid style has to be
            // applied after this call.
            InitializeComponent();

            // Apply user-defined styles, save and settings
            MyStyles.ApplyGridStyle(gridView1, "UcVehicle", "Vehicles");
        }

        public void LoadData()
        {
            try
            {
                // Active Status filter (from checked combo)
                var selected = chkStatus.EditValue?.ToString();
                // The checked combo's EditValue is a comma-separated list of status Ids, for
                // example "3, 5", which splits into "3" and " 5". int.Parse accepts the leading
                // space, giving [3, 5]. A null or empty value gives an empty list. Any entry that
                // is not a number throws, and the catch below reports it.
                var selectedIds = string.IsNullOrEmpty(selected) ? new List<int>() : selected.Split(',').Select(int.Parse).ToList();

                // Each Include loads a navigation property that a grid column reads through a
                // dotted FieldName such as status.Name or definition2.Name. ToList runs the query
                // before the context is disposed, so the grid is left with loaded objects. With no
                // status selected, the first half of the Where passes every vehicle.
                using (var db = new DbContext())
                {
                    // Load BindingSource
                    BdgVehicle.DataSource = db.vehicle
                        .Include(s => s.status)
                        .Include(s => s.definition)
                        .Include(s => s.definition1)
                        .Include(s => s.definition2)
                        .Include(s => s.definition3)
                        .Where(s => string.IsNullOrEmpty(selected) || selectedIds.Contains(s.StatusId))
                        .OrderBy(s => s.Name)

                        .ToList();
                }
            }
            catch (Exception ex)
            {
                // On failure the binding source keeps whatever rows it held before.
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void UcVehicle_Load(object sender, EventArgs e)
        {
            try
            {
                // Status lookup
                using var ctx = new DbContext();
                // One context serves both the lookup and the filter list and is disposed when the
                // method ends.
                MyExtensions.MyInitialize(
                  repositoryItemSearchLookUpColor,
                MyExtensions.Type.Status,
                  ctx
                  );
                repositoryItemSearchLookUpColor.DisplayMember = "BgColor";

                // Status checkbox (Filter)
                chkStatus.Properties.DataSource = ctx.status.Where(s => s.Type == (int)MyTypes.StatusType.VehicleStatus).ToList();
                chkStatus.Properties.DisplayMember = "Name";
                chkStatus.Properties.ValueMember = "Id";
                // The saved filter is restored before LoadData, so the first load already uses it.
                chkStatus.SetEditValue(UcSettings.Default.UcStatusVehicle);

                // Grid
                LoadData();

                // The colour column is hidden from the user, but GridView1_RowCellStyle still
                // reads its text for each row.
                gridView1.Columns[colStatusColor.AbsoluteIndex].Visible = false;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void GridView1_DoubleClick(object sender, EventArgs e)
        {
            // A user setting decides whether a double-click opens the vehicle history or the edit
            // form.
            if (Settings.Default.DblClickToVehicleHistory)
                MnuHistory_Click(sender, e);
            else
                BtnEdit_Click(sender, e);
        }

        private void GridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                var view = sender as GridView;
                if (view == null) return;
                // The text is the status BgColor string, which ColorTranslator.FromHtml must be
                // able to parse.
                var color = view.GetRowCellDisplayText(e.RowHandle, colStatusColor);

                if (color != null)
                {
                    // Back colour, gradient colour and border all get the same value, so the cell
                    // is one solid colour.
                    var clr = System.Drawing.ColorTranslator.FromHtml(color);
                    e.Appearance.BackColor = clr;
                    e.Appearance.BackColor2 = clr;
                    e.Appearance.BorderColor = clr;
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Shared by the Add button and the Add menu item. Its behaviour depends on whether the
        /// multiple-transaction menu has turned on checkbox selection.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Check Privilege
                if (!MyFunctions.HavePrivilege(MyTypes.Privilege.VehicleAdd)) return;

                // Allow add transaction
                if (!MyFunctions.AllowAddTranx()) return;

                // multi-vehicle transactions
                if (gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect)
                {
                    // confirm
                    var confirm = MyInformation.Msg.ShowQuestionMessage("Confirm?");
                    if (confirm != DialogResult.Yes) return;

                    // selected rows
                    var selectedRows = gridView1.GetSelectedRows();
                    // If no rows are checked, the method returns without opening anything.
                    if (selectedRows.Length == 0) return;

                    // get vehicles
                    var vehiclesList = new List<int>();
                    using (var db = new DbContext())
                    {
                        foreach (var rowHandle in selectedRows)
                        {
                            // Skip group rows
                            if (rowHandle < 0)
                            {
                                continue;
                            }

                            // The Id comes from the grid and is looked up again, so vehicles
                            // removed since the last load are left out of the list.
                            var id = (int?)gridView1.GetRowCellValue(rowHandle, colId) ?? 0;
                            var vehicle = db.vehicle.FirstOrDefault(s => s.Id == id);

                            // skip non existing row (edit/delete)
                            if (vehicle == null)
                            {
                                continue;
                            }

                            // add vehicle to list
                            vehiclesList.Add(vehicle.Id);
                        }

                        // add transaction to vehicle number in list
                        FrmManageMultipleTransaction frm = new FrmManageMultipleTransaction
                        {
                            VehiclesList = vehiclesList
                        };
                        // The dialog gets only the Ids that still exist.
                        frm.ShowDialog();
                    }
                }
                // add one vehicle
                else
                {
                    // open
                    var f = new FrmManageVehicle();
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Clearing EditValue makes LoadData show every status. The saved filter setting stays as
        /// it was, because only the popup's OK button writes it.
        /// </summary>
        private void BtnClearAllFilter_Click(object sender, EventArgs e)
        {
            chkStatus.EditValue = null;
            gridView1.ClearSorting();
            gridView1.ClearColumnsFilter();
            LoadData();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Disposing the user control also removes it from its parent.
            Dispose();
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Get current record
                var v = BdgVehicle.Current as vehicle;
                // With no current row there is nothing to edit, and the privilege check is
                // skipped.
                if (v == null) return;

                // Check Privilege
                if (!MyFunctions.HavePrivilege(MyTypes.Privilege.VehicleEdit)) return;

                // open
                var f = new FrmManageVehicle(v.Id);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void MnuImportFromExcel_Click(object sender, EventArgs e)
        {
            // Check Privilege
            if (!MyFunctions.HavePrivilege(MyTypes.Privilege.VehicleImport)) return;

            var f = new FrmImportVehicles();
            f.ShowDialog();
        }

        private void MnuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Get current record
                var v = BdgVehicle.Current as vehicle;
                if (v == null) return;

                // The grid reloads only when DeleteVehicle returns true.
                if (MyDb.DeleteVehicle(ParentForm, v.Id))
                    LoadData();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void MnuMakeActiveInactive_Click(object sender, EventArgs e)
        {
            try
            {
                // dialog result
                DialogResult confirm;

                // Get current record
                var v = BdgVehicle.Current as vehicle;
                if (v == null) return;
                // active or inactive
                if (v.StatusId != (int)MyTypes.Status.VehicleStatusActive && v.StatusId != (int)MyTypes.Status.VehicleStatusInactive) return;

                // confirm
                confirm = MyInformation.Msg.ShowQuestionMessage(Resources.msg_AreYouSure);
                if (confirm != DialogResult.Yes) return;

                // The grid object came from a context that is now disposed, so the row is read
                // again here to be changed and saved.
                using (var db = new DbContext())
                {
                    // Update status
                    var r = db.vehicle.FirstOrDefault(s => s.Id == v.Id);
                    if (r == null) return;
                    // The branch tests the grid copy's status, so the new value is the opposite of
                    // what the user saw: active becomes inactive and inactive becomes active.
                    if (v.StatusId == (int)MyTypes.Status.VehicleStatusActive)
                        r.StatusId = (int)MyTypes.Status.VehicleStatusInactive;
                    else
                        r.StatusId = (int)MyTypes.Status.VehicleStatusActive;

                    db.SaveChanges();

                    MyInformation.Msg.ShowOkMessage();
                }

                // Reloading shows the new status and its colour.
                LoadData();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void MnuRefreshStatus_Click(object sender, EventArgs e)
        {
            // The grid reloads only when CheckStatusVehicle returns true.
            if (MyDb.CheckStatusVehicle())
                LoadData();
        }

        private void MnuAddTransaction_Click(object sender, EventArgs e)
        {
            try
            {
                // Get Vehicle ID
                var v = BdgVehicle.Current as vehicle;
                if (v == null) return;

                // Check Privilege
                if (!MyFunctions.HavePrivilege(MyTypes.Privilege.TransactionAdd)) return;

                // Allow add transaction
                if (!MyFunctions.AllowAddTranx()) return;

                // open
                if (Settings.Default.GroupedUcTransaction)
                {
                    var f = new FrmManageTransactionGroup(0, v.Id);
                    f.ShowDialog();
                }
                else
                {
                    var f = new FrmManageTransaction(0, v.Id);
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void MnuMultipleTransaction_Click(object sender, EventArgs e)
        {
            // Check Privilege
            if (!MyFunctions.HavePrivilege(MyTypes.Privilege.TransactionAdd)) return;

            // open multiple selection
            gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
        }

        private void MnuHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // Get current record
                var v = BdgVehicle.Current as vehicle;
                if (v == null) return;

                // Check Privilege
                if (!MyFunctions.HavePrivilege(MyTypes.Privilege.VehicleStatement)) return;

                // open
                var f = new List.FrmTransactions(v.Id, gridView1);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void ChkStatus_Popup(object sender, EventArgs e)
        {
            var edit = sender as DevExpress.XtraEditors.CheckedComboBoxEdit;
            if (edit == null) return;

            var popupForm = edit.GetPopupEditForm();
            // Removing the handler before adding it keeps one subscription on the popup's OK
            // button, however many times the popup opens.
            popupForm.OkButton.Click -= ChkStatusOkButton_Click;
            popupForm.OkButton.Click += ChkStatusOkButton_Click;
        }

        private void ChkStatusOkButton_Click(object sender, EventArgs e)
        {
            try
            {
                var selected = chkStatus.EditValue?.ToString();
                // The same comma-separated string is stored, so LoadData can parse it again on the
                // next load.
                UcSettings.Default.UcStatusVehicle = selected;
                UcSettings.Default.Save();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }

            // Sits outside the try, so the grid reloads with the new filter even if saving the
            // setting fails.
            LoadData();
        }
    }
}
