/*
 * Edits a single unsaved transaction through bound editors and, on save, inserts one copy of it
 * for each distinct vehicle id in VehiclesList. The caller fills VehiclesList before the form
 * loads. Load then fills the lookups, lists the chosen vehicles and binds the editors to the
 * template row. Save checks the required fields, asks the trial check for room for every new row,
 * and commits all copies with one SaveChanges. After that the form closes and the main form
 * reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity.Validation;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using NorbeRia.Data;
using NorbeRia.Properties;
using NorbeRia.Tools;
using static NorbeRia.Tools.MyTypes;

namespace NorbeRia.Manage
{
    /// <summary>
    /// One set of transaction fields saved as one transaction for each vehicle chosen in the
    /// vehicles view (its multiple-transactions mode).
    /// </summary>
    public class FrmManageMultipleTransaction : XtraForm
    {
        /// <summary>Largest number of transactions an unregistered copy may hold (AllowAddTranx's default).</summary>
        private const int TrialTransactions = 10;

        /// <summary>The editors are bound to this unsaved row; Save copies it once per vehicle.</summary>
        private readonly transaction _template = new transaction { Date = DateTime.Today, StatusId = (int)Status.TransactionStatusProgress };

        /// <summary>
        /// Read by both Load and Save. Null counts as empty, and Distinct collapses duplicate ids,
        /// so a vehicle listed twice still gets one transaction. Ids become names only during Load,
        /// so a later change reaches the save but not the list on screen.
        /// </summary>
        public List<int> VehiclesList { get; set; } = new List<int>();

        public FrmManageMultipleTransaction()
        {
            InitializeComponent();

            MyStyles.ApplyFormStyle(this);
            MyStyles.SetMyLayoutControlGroupStyle(Root);
            MyStyles.SetMyLayoutControlTextEditTextAlign(dataLayoutControl1);
        }

        /// <summary>
        /// Fills the four lookups from one shared context and passes this method itself to each
        /// call. It returns 1 on success, or 0 after showing and logging the error; Load does not
        /// look at the value.
        /// </summary>
        private int LoadBindings(bool isRefresh = false)
        {
            try
            {
                using (var ctx = new DbContext())
                {
                    TransactionTypeIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, true, true, DefinitionGroup.TransactionType);
                    VehicleStateIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, true, true, DefinitionGroup.VehicleState);
                    CompanyIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, true, true, DefinitionGroup.Company);
                    StatusIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Status, ctx, isRefresh, LoadBindings, false, true, statusType: StatusType.TransactionStatus);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// Ctrl+S runs the same save path as the Save button, validation and progress panel
        /// included.
        /// </summary>
        private void FrmManageMultipleTransaction_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
                BtnSave_Click(sender, e);
        }

        private void FrmManageMultipleTransaction_Load(object sender, EventArgs e)
        {
            try
            {
                LoadBindings();

                // The chosen vehicles are listed (read-only) so the user sees what the save covers.
                var ids = VehiclesList ?? new List<int>();
                using (var ctx = new DbContext())
                {
                    // ToList runs the query first, so name and plaque are joined in memory: name
                    // Truck with plaque AB shows as "Truck (AB)", and with no plaque as "Truck".
                    // An id with no vehicle row adds no line.
                    var names = ctx.vehicle.Where(s => ids.Contains(s.Id)).OrderBy(s => s.Name).ToList()
                        .Select(s => string.IsNullOrEmpty(s.Plaque) ? s.Name : s.Name + " (" + s.Plaque + ")");
                    VehiclesMemoEdit.EditValue = string.Join(Environment.NewLine, names);
                }
                // Counts distinct ids, not listed names, so ids 3, 3 and 7 give "2 vehicles".
                Text = $"Multiple transactions ({ids.Distinct().Count()} vehicles)";

                // Wrapping the template in a list makes it the current item, so every editor
                // writes straight into _template.
                BdgTransaction.DataSource = new List<transaction> { _template };
                BdgTransaction.EndEditEventOnChange();

                if (Settings.Default.CloseOnEsc)
                    CancelButton = btnCancel;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle = null;
            try
            {
                // Pushes any pending edit into _template before the checks below and before its
                // values are copied.
                BdgTransaction.EndEdit();

                var error = false;
                // Each empty editor gets its own error, so both messages appear together instead
                // of stopping at the first.
                if (string.IsNullOrEmpty(DateDateEdit.Text))
                {
                    DateDateEdit.ErrorText = Resources.Required_msg;
                    error = true;
                }
                if (string.IsNullOrEmpty(TransactionTypeIdSearchLookUpEdit.Text))
                {
                    TransactionTypeIdSearchLookUpEdit.ErrorText = Resources.Required_msg;
                    error = true;
                }
                var vehicles = (VehiclesList ?? new List<int>()).Distinct().ToList();
                // A null or empty vehicle list returns with no message. The trial check that
                // follows gets TrialTransactions + 1 minus the vehicle count: 11 - 3 = 8 for three
                // vehicles.
                if (error || vehicles.Count == 0) return;

                // Each vehicle adds a transaction, so an unregistered copy must have room for all
                // of them, not only for one.
                if (!MyFunctions.AllowAddTranx(TrialTransactions + 1 - vehicles.Count)) return;

                // Opened only after all early returns. The handle is cleared once closed, so the
                // finally block does not close it again.
                handle = MyFunctions.ShowProgressPanel(this);
                using (var ctx = new DbContext())
                {
                    foreach (var vehicleId in vehicles)
                    {
                        // Each vehicle gets a new entity with the template's values. _template
                        // itself is never added to the context, so it stays unsaved.
                        ctx.transaction.Add(new transaction
                        {
                            VehicleId = vehicleId,
                            Date = _template.Date,
                            TransactionTypeId = _template.TransactionTypeId,
                            VehicleStateId = _template.VehicleStateId,
                            CompanyId = _template.CompanyId,
                            Price = _template.Price,
                            IssueDate = _template.IssueDate,
                            ExpiryDate = _template.ExpiryDate,
                            StatusId = _template.StatusId,
                            Notes = _template.Notes
                        });
                    }
                    // Entity Framework runs this one SaveChanges in a single database transaction,
                    // so a failure adds no row for any vehicle.
                    ctx.SaveChanges();
                }
                MyFunctions.CloseProgressPanel(handle);
                handle = null;

                // A second save would add every transaction again, so the form always closes;
                // without CloseOnSave the user is told it went well first.
                if (!Settings.Default.CloseOnSave)
                    MyInformation.Msg.ShowOkMessage();
                Close();

                MyInformation.FrmMain.RefreshData(transactions: true, alerts: true);
            }
            catch (DbEntityValidationException ex)
            {
                // Validation errors are shown as formatted text without logging; other exceptions
                // are also logged.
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

        #region Components

        private IContainer components;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private LayoutControlGroup Root;
        private LayoutControlGroup layoutControlGroup1;
        private BindingSource BdgTransaction;
        private MemoEdit VehiclesMemoEdit;
        private DateEdit DateDateEdit;
        private SearchLookUpEdit TransactionTypeIdSearchLookUpEdit;
        private SearchLookUpEdit VehicleStateIdSearchLookUpEdit;
        private SearchLookUpEdit CompanyIdSearchLookUpEdit;
        private TextEdit PriceTextEdit;
        private DateEdit IssueDateDateEdit;
        private DateEdit ExpiryDateDateEdit;
        private SearchLookUpEdit StatusIdSearchLookUpEdit;
        private MemoEdit NotesMemoEdit;
        private SimpleButton btnCancel;
        private SimpleButton btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing) components?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code. Field stacks each editor under the last, moving y down by its
        /// height, binds it to the same-named member (except the Vehicles memo, which Load fills)
        /// and colours required captions. Heights of 66, eight times 24 and 66 put the button row
        /// at y 324: Cancel at x 0, a spacer to 353, Save at 353. Adding the row's 30 gives 354, so
        /// the client area is 523 by 374.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            Root = new LayoutControlGroup();
            layoutControlGroup1 = new LayoutControlGroup();
            BdgTransaction = new BindingSource(components);
            VehiclesMemoEdit = new MemoEdit();
            DateDateEdit = new DateEdit();
            TransactionTypeIdSearchLookUpEdit = new SearchLookUpEdit();
            VehicleStateIdSearchLookUpEdit = new SearchLookUpEdit();
            CompanyIdSearchLookUpEdit = new SearchLookUpEdit();
            PriceTextEdit = new TextEdit();
            IssueDateDateEdit = new DateEdit();
            ExpiryDateDateEdit = new DateEdit();
            StatusIdSearchLookUpEdit = new SearchLookUpEdit();
            NotesMemoEdit = new MemoEdit();
            btnCancel = new SimpleButton();
            btnSave = new SimpleButton();
            ((ISupportInitialize)dataLayoutControl1).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((ISupportInitialize)BdgTransaction).BeginInit();
            SuspendLayout();

            BdgTransaction.DataSource = typeof(transaction);

            const int width = 503;
            var y = 0;
            void Field(BaseEdit edit, string member, string caption, int height = 24, bool required = false)
            {
                edit.Name = member + edit.GetType().Name;
                if (member != "Vehicles")
                    edit.DataBindings.Add(new Binding("EditValue", BdgTransaction, member, true));
                edit.StyleController = dataLayoutControl1;
                dataLayoutControl1.Controls.Add(edit);
                var item = new LayoutControlItem
                {
                    Control = edit, Name = "ItemFor" + member, Text = caption,
                    Location = new Point(0, y), Size = new Size(width, height), TextSize = new Size(95, 14)
                };
                if (required)
                {
                    item.AppearanceItemCaption.BackColor = Color.FromArgb(192, 255, 255);
                    item.AppearanceItemCaption.Options.UseBackColor = true;
                }
                layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { item });
                y += height;
            }
            Field(VehiclesMemoEdit, "Vehicles", "Vehicles", 66);
            VehiclesMemoEdit.Properties.ReadOnly = true;
            Field(DateDateEdit, "Date", "Date", required: true);
            Field(TransactionTypeIdSearchLookUpEdit, "TransactionTypeId", "Transaction Type", required: true);
            Field(VehicleStateIdSearchLookUpEdit, "VehicleStateId", "Vehicle State");
            Field(CompanyIdSearchLookUpEdit, "CompanyId", "Company");
            Field(PriceTextEdit, "Price", "Price");
            PriceTextEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            Field(IssueDateDateEdit, "IssueDate", "Issue Date");
            Field(ExpiryDateDateEdit, "ExpiryDate", "Expiry Date");
            Field(StatusIdSearchLookUpEdit, "StatusId", "Status", required: true);
            Field(NotesMemoEdit, "Notes", "Notes", 66);
            foreach (var lookup in new[] { TransactionTypeIdSearchLookUpEdit, VehicleStateIdSearchLookUpEdit, CompanyIdSearchLookUpEdit, StatusIdSearchLookUpEdit })
                lookup.Properties.PopupView = new DevExpress.XtraGrid.Views.Grid.GridView();

            void Button(SimpleButton button, string name, string text, Image image, int x)
            {
                button.Name = name;
                button.Text = text;
                button.ImageOptions.Image = image;
                button.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
                button.StyleController = dataLayoutControl1;
                dataLayoutControl1.Controls.Add(button);
                layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
                {
                    new LayoutControlItem
                    {
                        Control = button, Name = "lyt" + name.Substring(3), Location = new Point(x, y),
                        Size = new Size(150, 30), MinSize = new Size(150, 30), MaxSize = new Size(150, 30),
                        SizeConstraintsType = SizeConstraintsType.Custom, TextSize = new Size(0, 0), TextVisible = false
                    }
                });
            }
            Button(btnCancel, "btnCancel", "Cancel", Resources.cancel_16x16, 0);
            btnCancel.DialogResult = DialogResult.Cancel;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                new EmptySpaceItem { AllowHotTrack = false, Name = "emptySpaceItem1", Location = new Point(150, y), Size = new Size(width - 300, 30), TextSize = new Size(0, 0) }
            });
            Button(btnSave, "btnSave", "Save", Resources.apply_16x16, width - 150);
            btnSave.Click += BtnSave_Click;
            y += 30;

            layoutControlGroup1.AllowDrawBackground = false;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "autoGeneratedGroup0";
            layoutControlGroup1.Size = new Size(width, y);
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup1 });
            Root.Name = "Root";
            Root.Size = new Size(width + 20, y + 20);
            Root.TextVisible = false;

            dataLayoutControl1.DataSource = BdgTransaction;
            dataLayoutControl1.Dock = DockStyle.Fill;
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.Root = Root;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(width + 20, y + 20);
            Controls.Add(dataLayoutControl1);
            IconOptions.Image = Resources.driving_16x16;
            Name = "FrmManageMultipleTransaction";
            Text = "Multiple transactions";
            Load += FrmManageMultipleTransaction_Load;
            KeyDown += FrmManageMultipleTransaction_KeyDown;
            ((ISupportInitialize)dataLayoutControl1).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((ISupportInitialize)BdgTransaction).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
