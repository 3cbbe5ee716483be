/*
 * Edits one vehicle record. On load, the lookup editors are filled from a short-lived context. The
 * vehicle with the requested id is then loaded into a context that lives as long as the form, or a
 * new vehicle is added to it. The binding source is pointed at that context's Local collection, so
 * editor changes land on the tracked entity. Save checks the name, calls SaveChanges on the same
 * context and refreshes the main form; add-new swaps this dialog for a fresh one.
 */
using NorbeRia.Data;
using NorbeRia.Tools;
using System;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using System.Windows.Forms;
using static NorbeRia.Tools.MyTypes;

namespace NorbeRia.Manage
{
    public partial class FrmManageVehicle : DevExpress.XtraEditors.XtraForm
    {
        #region System variables and constructors

        /// <summary>
        /// Id of the vehicle to edit; 0 selects a new record. After a save it is reread from the
        /// tracked entities.
        /// </summary>
        int _vehicleId;

        /// <summary>
        /// Tracks the bound vehicle for the form's lifetime; it is created in Load, and
        /// BtnSave_Click depends on it being set.
        /// </summary>
        DbContext _ctx;

        public FrmManageVehicle(int vehicleId = 0)
        {
            _vehicleId = vehicleId;
            InitializeComponent();

            MyStyles.ApplyFormStyle(this);
            MyStyles.SetMyLayoutControlGroupStyle(Root);
            MyStyles.SetMyLayoutControlTextEditTextAlign(dataLayoutControl1);
        }

        /// <summary>
        /// Fills all five lookup editors from one context, passing itself and isRefresh to each
        /// MyInitialize call. The status editor uses the Status type, not a definition group.
        /// Returns 1 on success, or 0 after showing and logging the error.
        /// </summary>
        private int LoadBindings(bool isRefresh = false)
        {
            try
            {
                using (DbContext ctx = new DbContext())
                {
                    TypeIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, true, true, DefinitionGroup.Type);
                    SiteIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, true, true, DefinitionGroup.Site);
                    MarkIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, true, true, DefinitionGroup.Mark);
                    Status2IdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, true, true, DefinitionGroup.VehicleStatus);
                    StatusIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Status, ctx, isRefresh, LoadBindings, false, true);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                return 0;
            }
        }
        #endregion

        #region Form events
        private void FrmManageVehicle_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S runs the same save path as the Save button.
            if (e.Control && e.KeyCode == Keys.S)
                BtnSave_Click(sender, e);
        }

        private void FrmManageVehicle_Load(object sender, EventArgs e)
        {
            try
            {
                // The return value is ignored, so if a lookup fails, the error is shown and the
                // vehicle still loads.
                LoadBindings();

                _ctx = new DbContext();            

                // Brings any matching row into _ctx.vehicle.Local, which the next line searches
                // without another query.
                _ctx.vehicle.Where(s => s.Id == _vehicleId).Load();

                var vehicle = _ctx.vehicle.Local.FirstOrDefault(s => s.Id == _vehicleId);
                if (vehicle == null)
                {
                    // No matching row gives a fresh vehicle with StatusId preset to active; the
                    // status editor is read-only.
                    vehicle = new vehicle();
                    vehicle.StatusId = (int)Status.VehicleStatusActive;
                }
                // Only a new vehicle (id zero) is added, so SaveChanges inserts it.
                if (vehicle.Id <= 0)
                    _ctx.vehicle.Local.Add(vehicle);

                BdgVehicle.DataSource = _ctx.vehicle.Local;
                BdgVehicle.EndEditEventOnChange();

                // Esc closes the form only when this setting is on; btnCancel carries
                // DialogResult.Cancel.
                if (Properties.Settings.Default.CloseOnEsc)
                    CancelButton = btnCancel;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnAddNew_Click(object sender, EventArgs e)
        {
            // Returns silently when either the privilege check or the add-limit check fails.
            if (!MyFunctions.HavePrivilege(Privilege.VehicleAdd))
                return;

            if (!MyFunctions.AllowAddTranx(20))
                return;

            var frm = new FrmManageVehicle();
            // This form is hidden while the new dialog is open and closed after it.
            Hide();
            frm.ShowDialog();
            Close();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle = null;
            try
            {
                // Pushes pending editor values into the entity before validation and SaveChanges.
                BdgVehicle.EndEdit();
                bool dataValid = true;
                // Only the name is checked here; an empty name shows the required message and
                // returns without saving. Other entity rules surface as
                // DbEntityValidationException.
                if (string.IsNullOrEmpty(NameTextEdit.Text))
                {
                    NameTextEdit.ErrorText = Properties.Resources.Required_msg;
                    dataValid = false;
                }
                if (!dataValid)
                    return;

                handle = MyFunctions.ShowProgressPanel(this);
                _ctx.SaveChanges();

                // Closes when the setting asks for it or nothing is tracked; otherwise stays open
                // and confirms.
                if (Properties.Settings.Default.CloseOnSave || _ctx.vehicle.Local.Count <= 0)
                    Close();
                else
                    MyInformation.Msg.ShowOkMessage();

                // After an insert this holds the key the database assigned; with nothing tracked
                // FirstOrDefault yields 0.
                _vehicleId = _ctx.vehicle.Local.Select(s => s.Id).FirstOrDefault();

                MyInformation.FrmMain.RefreshData(false, true);
            }
            catch (DbEntityValidationException ex)
            {
                // Validation failures are shown as a formatted message without logging, unlike
                // other exceptions.
                var errorMessages = new FormattedDbEntityValidationException(ex);
                MyInformation.Msg.ShowErrorMessage(errorMessages.Message);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
            finally
            {
                // The handle stays null when validation returns early, since the panel opens only
                // after it passes.
                if (handle != null)
                    MyFunctions.CloseProgressPanel(handle);
            }
            
        }
        #endregion
    }
}
