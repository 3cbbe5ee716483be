/*
 * Edits one account, either a worker or a driver, in a form bound to a context that lives as long
 * as the form. Load first fills the site and status lookups from a short-lived context. It then
 * opens _ctx and loads the account into Local, or adds a new one when the id matches nothing, and
 * binds the editors to Local. Save (the button or Ctrl+S) ends edits, requires a name, writes
 * through _ctx, then closes or confirms and asks the main form to refresh accounts. Add New
 * replaces this form with a blank one of the same type.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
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
    public class FrmManageAccount : XtraForm
    {
        /// <summary>
        /// Sets the TypeId of a new account and the form caption.
        /// </summary>
        private readonly TypeAccount _typeAccount;
        /// <summary>
        /// 0, or an id with no row, means a new account; Save later sets it to the saved row's id.
        /// </summary>
        private int _accountId;
        /// <summary>
        /// Opened in Load and disposed in Dispose; it tracks the bound account, so SaveChanges
        /// writes the editors' changes.
        /// </summary>
        private DbContext _ctx;

        public FrmManageAccount(TypeAccount typeAccount, int accountId)
        {
            _typeAccount = typeAccount;
            _accountId = accountId;
            InitializeComponent();

            MyStyles.ApplyFormStyle(this);
            MyStyles.SetMyLayoutControlGroupStyle(Root);
            MyStyles.SetMyLayoutControlTextEditTextAlign(dataLayoutControl1);
        }

        /// <summary>
        /// Lookups are filled from a short-lived context apart from _ctx; the method passes itself
        /// as the refresh callback and returns 1 on success, 0 on error.
        /// </summary>
        private int LoadBindings(bool isRefresh = false)
        {
            try
            {
                using (var ctx = new DbContext())
                {
                    SiteIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, ctx, isRefresh, LoadBindings, true, true, DefinitionGroup.Site);
                    StatusIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Status, ctx, isRefresh, LoadBindings, false, true, statusType: StatusType.AccountStatus);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                // Load ignores this 0 and still opens the account.
                return 0;
            }
        }

        private void FrmManageAccount_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S runs the same code as the Save button.
            if (e.Control && e.KeyCode == Keys.S)
                BtnSave_Click(sender, e);
        }

        private void FrmManageAccount_Load(object sender, EventArgs e)
        {
            try
            {
                LoadBindings();

                _ctx = new DbContext();
                // The row is loaded into Local and bound from there, so the editors change the
                // entity the context tracks and saves.
                _ctx.account.Where(s => s.Id == _accountId).Load();
                // Gives null for id 0 or a missing row, which leads to the new-account branch.
                var account = _ctx.account.Local.FirstOrDefault(s => s.Id == _accountId);
                if (account == null)
                {
                    // A new account gets the type of the view it was opened from and starts active;
                    // the status editor is read-only (statuses change from the view's menu).
                    account = new account { TypeId = (int)_typeAccount, StatusId = (int)Status.AccountStatusActive };
                    // Adding to Local makes the context track the entity as added, so SaveChanges
                    // inserts it.
                    _ctx.account.Local.Add(account);
                }

                // Local holds only this one account, so it becomes the current item the editors
                // show.
                BdgAccount.DataSource = _ctx.account.Local;
                BdgAccount.EndEditEventOnChange();

                // Esc closes the form only when this setting is on.
                if (Settings.Default.CloseOnEsc)
                    CancelButton = btnCancel;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnAddNew_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.HavePrivilege(Privilege.AccountAdd))
                return;

            if (!MyFunctions.AllowAddTranx(20))
                return;

            // Id 0 opens an empty account of the same type.
            var frm = new FrmManageAccount(_typeAccount, 0);
            // This form stays hidden while the new one is modal and closes after it returns.
            Hide();
            frm.ShowDialog();
            Close();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle = null;
            try
            {
                // Pushes a pending editor value into the entity before checking and saving.
                BdgAccount.EndEdit();
                // Checks the editor text, not the entity. An empty name returns before the
                // progress panel opens and before anything is saved.
                if (string.IsNullOrEmpty(NameTextEdit.Text))
                {
                    NameTextEdit.ErrorText = Resources.Required_msg;
                    return;
                }

                handle = MyFunctions.ShowProgressPanel(this);
                // Inserts or updates the tracked account; validation failures go to the first
                // catch below.
                _ctx.SaveChanges();

                // Closes when the setting asks for it or no account is held; otherwise the form
                // stays open and shows a confirmation.
                if (Settings.Default.CloseOnSave || _ctx.account.Local.Count <= 0)
                    Close();
                else
                    MyInformation.Msg.ShowOkMessage();

                // After SaveChanges the entity carries its stored Id, which keeps _accountId in
                // line with the saved row.
                if (_ctx.account.Local.Count > 0)
                    _accountId = _ctx.account.Local[0].Id;

                // This still runs after Close above, because Close does not end the method.
                MyInformation.FrmMain.RefreshData(account: true);
            }
            catch (DbEntityValidationException ex)
            {
                // Validation errors are gathered into one message and shown without logging.
                var errorMessages = new FormattedDbEntityValidationException(ex);
                MyInformation.Msg.ShowErrorMessage(errorMessages.Message);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
            finally
            {
                // The handle is null on the empty-name return, so the panel is closed only if it
                // was opened.
                if (handle != null)
                    MyFunctions.CloseProgressPanel(handle);
            }
        }

        #region Components

        private IContainer components;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private LayoutControlGroup Root;
        private LayoutControlGroup layoutControlGroup1;
        private BindingSource BdgAccount;
        private TextEdit NameTextEdit;
        private TextEdit PhoneTextEdit;
        private MemoEdit AddressMemoEdit;
        private SearchLookUpEdit SiteIdSearchLookUpEdit;
        private TextEdit EmailTextEdit;
        private MemoEdit NotesMemoEdit;
        private SearchLookUpEdit StatusIdSearchLookUpEdit;
        private SimpleButton btnCancel;
        private SimpleButton btnAddNew;
        private SimpleButton btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // The form owns _ctx, so it is disposed together with the form.
                _ctx?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            Root = new LayoutControlGroup();
            layoutControlGroup1 = new LayoutControlGroup();
            BdgAccount = new BindingSource(components);
            NameTextEdit = new TextEdit();
            PhoneTextEdit = new TextEdit();
            AddressMemoEdit = new MemoEdit();
            SiteIdSearchLookUpEdit = new SearchLookUpEdit();
            EmailTextEdit = new TextEdit();
            NotesMemoEdit = new MemoEdit();
            StatusIdSearchLookUpEdit = new SearchLookUpEdit();
            btnCancel = new SimpleButton();
            btnAddNew = new SimpleButton();
            btnSave = new SimpleButton();
            ((ISupportInitialize)dataLayoutControl1).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((ISupportInitialize)BdgAccount).BeginInit();
            SuspendLayout();

            BdgAccount.DataSource = typeof(account);

            const int width = 503;
            var y = 0;
            // One row per field: the editor bound to its column, a caption and its place.
            void Field(BaseEdit edit, string member, string caption, int height = 24, bool required = false)
            {
                edit.Name = member + edit.GetType().Name;
                edit.DataBindings.Add(new Binding("EditValue", BdgAccount, member, true));
                edit.StyleController = dataLayoutControl1;
                dataLayoutControl1.Controls.Add(edit);
                var item = new LayoutControlItem
                {
                    Control = edit, Name = "ItemFor" + member, Text = caption,
                    Location = new Point(0, y), Size = new Size(width, height), TextSize = new Size(46, 14)
                };
                if (required)
                {
                    // Required fields get the same caption colour as in the other manage forms.
                    item.AppearanceItemCaption.BackColor = Color.FromArgb(192, 255, 255);
                    item.AppearanceItemCaption.Options.UseBackColor = true;
                }
                layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { item });
                y += height;
            }
            Field(NameTextEdit, "Name", "Name", required: true);
            Field(PhoneTextEdit, "Phone", "Phone");
            Field(AddressMemoEdit, "Address", "Address", 48);
            Field(SiteIdSearchLookUpEdit, "SiteId", "Site");
            Field(EmailTextEdit, "Email", "Email");
            Field(NotesMemoEdit, "Notes", "Notes", 66);
            Field(StatusIdSearchLookUpEdit, "StatusId", "Status", required: true);
            SiteIdSearchLookUpEdit.Properties.PopupView = new DevExpress.XtraGrid.Views.Grid.GridView();
            StatusIdSearchLookUpEdit.Properties.PopupView = new DevExpress.XtraGrid.Views.Grid.GridView();
            StatusIdSearchLookUpEdit.Properties.ReadOnly = true;

            // Buttons: Cancel at the left, Add New and Save at the right.
            void Button(SimpleButton button, string name, string text, Image image, int x, EventHandler click)
            {
                button.Name = name;
                button.Text = text;
                button.ImageOptions.Image = image;
                button.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
                button.StyleController = dataLayoutControl1;
                if (click != null) button.Click += click;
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
            Button(btnCancel, "btnCancel", "Cancel", Resources.cancel_16x16, 0, null);
            btnCancel.DialogResult = DialogResult.Cancel;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                new EmptySpaceItem { AllowHotTrack = false, Name = "emptySpaceItem1", Location = new Point(150, y), Size = new Size(width - 450, 30), TextSize = new Size(0, 0) }
            });
            Button(btnAddNew, "btnAddNew", "Add New", Resources.add_16x16, width - 300, BtnAddNew_Click);
            Button(btnSave, "btnSave", "Save", Resources.apply_16x16, width - 150, BtnSave_Click);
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

            dataLayoutControl1.DataSource = BdgAccount;
            dataLayoutControl1.Dock = DockStyle.Fill;
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.Root = Root;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(width + 20, y + 20);
            Controls.Add(dataLayoutControl1);
            IconOptions.Image = Resources.bouser_16x16;
            Name = "FrmManageAccount";
            Text = _typeAccount == TypeAccount.Worker ? "Worker" : "Driver";
            Load += FrmManageAccount_Load;
            KeyDown += FrmManageAccount_KeyDown;
            ((ISupportInitialize)dataLayoutControl1).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((ISupportInitialize)BdgAccount).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
