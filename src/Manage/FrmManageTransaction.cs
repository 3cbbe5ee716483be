/*
 * Edits one transaction record in a form whose editors are bound to entities tracked by a
 * long-lived context. On load, the lookup editors are filled from a short-lived context. The
 * record is then loaded by id, or a new in-progress one is created for the given vehicle, and
 * bound through the binding source. Saving checks the required fields, writes or deletes the
 * picture file under the images folder, stores its name on the entity, calls SaveChanges and
 * refreshes the main form's transaction and alert lists.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NorbeRia.Tools;
using DevExpress.XtraSplashScreen;
using NorbeRia.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using DevExpress.XtraPrinting;
using NorbeRia.Data;
using static NorbeRia.Tools.MyTypes;

namespace NorbeRia.Manage
{

    public partial class FrmManageTransaction : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Kept open for the form's lifetime so that the entities bound in Load are still tracked
        /// when BtnSave_Click saves them.
        /// </summary>
        private DbContext _ctx;
        private int _transactionId;
        private readonly int _vehicleId;
        /// <summary>
        /// Set only once the form is shown; it separates the picture set during Load from later
        /// user edits.
        /// </summary>
        private Boolean _shown;
        /// <summary>
        /// Set when the user changes the picture; only then does saving touch the image file.
        /// </summary>
        private Boolean _imageChanged;

        /// <summary>
        /// A transactionId of 0, or any id with no stored row, opens a new record; vehicleId only
        /// pre-fills that new record.
        /// </summary>
        public FrmManageTransaction(int transactionId = 0, int vehicleId = 0)
        {
            _transactionId = transactionId;
            _vehicleId = vehicleId;

            InitializeComponent();

            MyStyles.ApplyFormStyle(this);

            MyStyles.SetMyLayoutControlGroupStyle(Root);

            MyStyles.SetMyLayoutControlTextEditTextAlign(dataLayoutControl1);
        }

        /// <summary>
        /// Returns 1 when every lookup was filled and 0 after an error was shown and logged. It
        /// passes itself to each MyInitialize call as a delegate.
        /// </summary>
        private int LoadBindings(Boolean isRefresh = false)
        {
            try
            {
                using (var ctx = new DbContext())
                {
                    VehicleIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Vehicle, ctx, isRefresh, LoadBindings);
                    TransactionTypeIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, allowNullInput: true, definitionGroup: DefinitionGroup.TransactionType);
                    VehicleStateIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, allowNullInput: true, definitionGroup: DefinitionGroup.VehicleState);
                    CompanyIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, allowNullInput: true, definitionGroup: DefinitionGroup.Company);
                    StatusIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Status, ctx, isRefresh, LoadBindings, statusType: StatusType.TransactionStatus);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                return 0;
            }
        }

        private void FrmManageTransaction_Shown(object sender, EventArgs e)
        {
            _shown = true;
        }

        private void FrmManageTransaction_KeyDown(object sender, KeyEventArgs e)
        {
            //ctrl+S + Save
            if (e.Control && e.KeyCode == Keys.S) BtnSave_Click(sender, e);
        }

        private void FrmManageTransaction_Load(object sender, EventArgs e)
        {
            try
            {
                //Load combo data
                LoadBindings();

                MyStyles.SetMyPictureFormat(imgImage);

                _ctx = new DbContext();

                // Loads at most the one requested row into the context's Local collection, so
                // Local holds only this form's record.
                _ctx.transaction.Where(s => s.Id == _transactionId).Load();

                var trans = _ctx.transaction.Local.FirstOrDefault(s => s.Id == _transactionId);

                if (trans == null)
                {
                    // New records start as in progress, dated today, for the vehicle passed to the
                    // constructor.
                    trans = new transaction
                    {
                        StatusId = (int)Status.TransactionStatusProgress,
                        Date = DateTime.Today,
                        VehicleId = _vehicleId
                    };
                }

                // A new entity has Id 0, so adding it to Local makes SaveChanges insert it; a
                // loaded row is already tracked.
                if (trans.Id <= 0)
                {
                    _ctx.transaction.Local.Add(trans);
                }

                // Binding to Local means editor changes go straight into the tracked entity.
                BdgTransaction.DataSource = _ctx.transaction.Local;
                //EndEditEvent
                BdgTransaction.EndEditEventOnChange();

                try
                {
                    if (!string.IsNullOrEmpty(trans.Image))
                    {
                        // The bitmap is copied so that disposing the loaded image releases the
                        // file; any failure to read it leaves the picture empty.
                        using (var storedImage = Image.FromFile(MyInformation.ImagesPath + trans.Image))
                        {
                            imgImage.Image = new Bitmap(storedImage);
                        }
                    }
                }
                catch (Exception)
                {
                }

                //Events
                imgImage.ImageChanged += (_, _) =>
                {
                    try
                    {
                        if (_shown)
                        {
                            _imageChanged = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MyInformation.Msg.ShowErrorMessageWithLog(ex);
                    }
                };

                // Esc then closes the form through btnCancel.
                if (Settings.Default.CloseOnEsc) CancelButton = btnCancel;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            IOverlaySplashScreenHandle handle = null;

            try
            {
                // Commits pending editor values to the entity before the checks and the save.
                BdgTransaction.EndEdit();

                {
                    //Validate
                    var error = false;

                    // The checks use the editors' displayed text. All three run before returning,
                    // so every empty required field gets its error text at once.
                    if (string.IsNullOrEmpty(DateDateEdit.Text))
                    {
                        DateDateEdit.ErrorText = Resources.Required_msg;
                        error = true;
                    }

                    if (string.IsNullOrEmpty(VehicleIdSearchLookUpEdit.Text))
                    {
                        VehicleIdSearchLookUpEdit.ErrorText = Resources.Required_msg;
                        error = true;
                    }

                    if (string.IsNullOrEmpty(TransactionTypeIdSearchLookUpEdit.Text))
                    {
                        TransactionTypeIdSearchLookUpEdit.ErrorText = Resources.Required_msg;
                        error = true;
                    }

                    if (error) return;

                    // Opened only after validation passes; the finally block closes it.
                    handle = MyFunctions.ShowProgressPanel(this);

                    var imageName = "";

                    if (_ctx.transaction.Local.Count > 0)
                    {
                        imageName = _ctx.transaction.Local[0].Image;
                    }

                    if (_imageChanged)
                    {
                        if (!Directory.Exists(MyInformation.ImagesPath)) Directory.CreateDirectory(MyInformation.ImagesPath);

                        // A new record, or one with no stored name, gets a fresh GUID-based .png
                        // name. An existing record keeps its name, so the file is overwritten in
                        // place.
                        if (_ctx.transaction.Local.Any(s => s.Id <= 0) || string.IsNullOrEmpty(imageName)) imageName = $"{Guid.NewGuid()}.png";

                        // A cleared picture deletes any file under that name and blanks the stored
                        // name.
                        if (imgImage.Image == null)
                        {
                            if (File.Exists(MyInformation.ImagesPath + imageName)) File.Delete(MyInformation.ImagesPath + imageName);
                            imageName = "";
                        }
                        else
                        {
                            imgImage.Image.Save(MyInformation.ImagesPath + imageName);
                        }

                        ImageTextEdit.EditValue = imageName;

                        // The name is written to every tracked entity so SaveChanges stores it.
                        foreach (var trans in _ctx.transaction.Local)
                        {
                            trans.Image = imageName;
                        }
                    }

                    _ctx.SaveChanges();

                    // Closes when the CloseOnSave setting is on or nothing is tracked; otherwise
                    // it confirms and stays open.
                    if (Settings.Default.CloseOnSave || _ctx.transaction.Local.Count <= 0)
                        Close();
                    else
                        MyInformation.Msg.ShowOkMessage();
                }

                // Records the Id of the first tracked entity, or 0 when Local is empty.
                _transactionId = _ctx.transaction.Local.Select(s => s.Id).FirstOrDefault();

                MyInformation.FrmMain.RefreshData(transactions: true, alerts: true);
            }
            catch (DbEntityValidationException ex)
            {
                // Validation failures are shown as a formatted message without logging; other
                // errors are logged.
                var fEx = new FormattedDbEntityValidationException(ex);
                MyInformation.Msg.ShowErrorMessage(fEx.Message);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
            finally
            {
                if (handle != null) MyFunctions.CloseProgressPanel(handle);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
