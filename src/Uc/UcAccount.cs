/*
 * Shows the accounts of one account type in a grid, filtered by a set of checked statuses, and
 * offers add, edit, delete, an active/inactive toggle and reloads. The type given to the
 * constructor is kept for the control's lifetime and drives the query, the edit dialog and which
 * saved status selection is read and written. On Load the status lookups are filled, the saved
 * selection for Driver or Worker is restored, and LoadData runs the first query. Delete, the
 * toggle, the status refresh, the clear-filter button and the status popup's OK button all end by
 * calling LoadData, which rebuilds the list from a fresh context. Row colors come from a hidden
 * column bound to the status color.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorbeRia.Manage;
using NorbeRia.Properties;
using NorbeRia.Tools;
using DevExpress.XtraEditors;

namespace NorbeRia.Uc
{
    public partial class UcAccount : XtraUserControl
    {
        /// <summary>
        /// Fixed at construction; filters rows by TypeId, is passed to FrmManageAccount, and picks
        /// the settings key for the status filter.
        /// </summary>
        private readonly MyTypes.TypeAccount _typeAccount;

        public UcAccount(MyTypes.TypeAccount typeAccount)
        {
            _typeAccount = typeAccount;
            InitializeComponent();

            // Enum.GetName returns null for a value not defined in TypeAccount; the name is used
            // to keep this grid's style apart from other account types.
            var gridName = Enum.GetName(typeof(MyTypes.TypeAccount), (int)typeAccount);
            MyStyles.ApplyGridStyle(gridView1, gridName, gridName);
        }

        public void LoadData()
        {
            try
            {
                // The checked combo's value is a comma-separated list of status Ids, e.g. "2, 7"
                // splits into "2" and " 7", and int.Parse accepts the leading space, giving [2,
                // 7]. A part that is not an integer throws and is reported by the catch below.
                var selected = chkStatus.EditValue?.ToString();
                var lstStatusId = string.IsNullOrEmpty(selected)
                    ? new List<int>()
                    : selected.Split(',').Select(int.Parse).ToList();

                using (var db = new DbContext())
                {
                    // Status and definition are included eagerly and the list is materialized
                    // before the context is disposed, because the grid columns bind to
                    // status.Name, status.BgColor and definition.Name. An empty selection makes
                    // the second Where pass every status.
                    BdgAccount.DataSource = db.account.Include(s => s.status).Include(s => s.definition)
                        .Where(s => s.TypeId == (int)_typeAccount)
                        .Where(s => string.IsNullOrEmpty(selected) || lstStatusId.Contains(s.StatusId))
                        .OrderBy(s => s.Name)
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void UcAccount_Load(object sender, EventArgs e)
        {
            try
            {
                // One context serves both lookups and is disposed when the try block ends.
                using var ctx = new DbContext();
                MyExtensions.MyInitialize(repositoryItemSearchLookUpColor, MyExtensions.Type.Status,
                    ctx, allStatuses: true);
                repositoryItemSearchLookUpColor.DisplayMember = "BgColor";

                chkStatus.Properties.DataSource =
                    ctx.status.Where(s => s.Type == (int)MyTypes.StatusType.AccountStatus).ToList();
                chkStatus.Properties.DisplayMember = "Name";
                chkStatus.Properties.ValueMember = "Id";

                // Only Driver and Worker have a saved selection; any other type starts with none,
                // so every status is shown.
                switch (_typeAccount)
                {
                    case MyTypes.TypeAccount.Driver:
                        chkStatus.SetEditValue(UcSettings.Default.UcStatusAccountDriver);
                        break;
                    case MyTypes.TypeAccount.Worker:
                        chkStatus.SetEditValue(UcSettings.Default.UcStatusAccountWorker);
                        break;
                }

                // Runs after the saved selection is restored so the first query already uses it;
                // the color column is hidden but RowCellStyle still reads its text.
                LoadData();
                colStatusColor.Visible = false;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void GridView1_DoubleClick(object sender, EventArgs e)
        {
            BtnEdit_Click(sender, e);
        }

        private void GridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView view)) return;
                // The text is parsed as an HTML color such as "#FF0000" and applied as back,
                // gradient and border color to each cell of the row.
                var colorText = view.GetRowCellDisplayText(e.RowHandle, colStatusColor);

                //Set background color
                if (colorText != null)
                {
                    Color color = ColorTranslator.FromHtml(colorText);
                    e.Appearance.BackColor = color;
                    e.Appearance.BackColor2 = color; //This line will make the color become Gradient (Solid).
                    e.Appearance.BorderColor = color;
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Event:: BtnAdd_Click
        /// To add new account
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Both checks show their own message when passed true or apply their own limit;
                // returning here opens no dialog.
                if (!MyFunctions.HavePrivilege(MyTypes.Privilege.AccountAdd, true)) return;
                if (!MyFunctions.AllowAddTranx(20)) return;

                // Id 0 opens the dialog for a new account, while BtnEdit_Click passes the Id of
                // the current row.
                var frm = new FrmManageAccount(_typeAccount, 0);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }


        private void BtnClearAllFilter_Click(object sender, EventArgs e)
        {
            // Clearing the value makes LoadData load all statuses; the saved selection in
            // UcSettings is untouched, so the next Load restores it.
            chkStatus.EditValue = null;
            gridView1.ClearSorting();
            gridView1.ClearColumnsFilter();
            LoadData();
        }

        // Event:: BtnClose_Click
        // To close UcAccount
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// Event:: BtnEdit_Click
        /// To edit selected account data
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Current is null when the list is empty, so nothing opens; this also covers a
                // double-click on an empty grid.
                if (!(BdgAccount.Current is Data.account account)) return;
                if (!MyFunctions.HavePrivilege(MyTypes.Privilege.AccountEdit, true)) return;

                var frm = new FrmManageAccount(_typeAccount, account.Id);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        // Event:: BtnRefresh_Click
        // Refresh gridview
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        // Event :: Delete Account
        private void MnuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(BdgAccount.Current is Data.account account)) return;
                // The list is reloaded only when DeleteAccount reports success.
                if (MyDb.DeleteAccount(ParentForm, account.Id))
                    LoadData();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// Event:: MnuMakeActiveInactive
        /// To make active or inactive user account
        private void MnuMakeActiveInactive_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(BdgAccount.Current is Data.account account)) return;
                // Only the active and inactive statuses can be toggled. Any other status returns
                // without a prompt.
                if (account.StatusId != (int)MyTypes.Status.AccountStatusActive && account.StatusId != (int)MyTypes.Status.AccountStatusInactive) return;

                var dResult = MyInformation.Msg
                    .ShowQuestionMessage(Resources.msg_AreYouSure, System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dResult != System.Windows.Forms.DialogResult.Yes) return;

                // The record is loaded again in a new context, since the bound row came from a
                // context already disposed in LoadData.
                using (var db = new DbContext())
                {
                    var upd = db.account.FirstOrDefault(s => s.Id == account.Id);
                    // A record deleted meanwhile returns silently, without saving or reloading.
                    if (upd == null) return;

                    // The new status is chosen from the status shown in the grid, e.g. an account
                    // listed as Active is saved as Inactive.
                    switch (account.StatusId)
                    {
                        case (int)MyTypes.Status.AccountStatusActive:
                            upd.StatusId = (int)MyTypes.Status.AccountStatusInactive;
                            break;
                        case (int)MyTypes.Status.AccountStatusInactive:
                            upd.StatusId = (int)MyTypes.Status.AccountStatusActive;
                            break;
                    }

                    db.SaveChanges();
                    MyInformation.Msg.ShowOkMessage();
                }

                LoadData();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void MnuRefreshStatus_Click(object sender, EventArgs e)
        {
            // Reloads only when CheckStatusAccount returns true.
            if (MyDb.CheckStatusAccount())
                LoadData();
        }

        // Event :: Popup click
        private void ChkStatus_Popup(object sender, EventArgs e)
        {
            if (!(sender is DevExpress.XtraEditors.CheckedComboBoxEdit comboBox)) return;
            var form = comboBox.GetPopupEditForm();
            // Popup fires on every opening; removing before adding leaves at most one subscription
            // if the same popup form is returned each time, so one OK click saves once.
            form.OkButton.Click -= ChkStatusOkButton_Click;
            form.OkButton.Click += ChkStatusOkButton_Click;
        }

        // Event :: Ok popup click
        private void ChkStatusOkButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A cleared selection stores null, which the next Load restores as no filter.
                string s = chkStatus.EditValue?.ToString();

                switch (_typeAccount)
                {
                    case MyTypes.TypeAccount.Driver:
                        UcSettings.Default.UcStatusAccountDriver = s;
                        break;
                    case MyTypes.TypeAccount.Worker:
                        UcSettings.Default.UcStatusAccountWorker = s;
                        break;
                }

                UcSettings.Default.Save();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }

            // Outside the try, so the list is reloaded with the new selection even when saving the
            // settings fails.
            LoadData();
        }
    }
}
