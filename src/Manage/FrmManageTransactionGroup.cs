/*
 * Edits, as one group, all transactions for one vehicle and one transaction type. On load, the
 * matching rows are pulled into a context that lives as long as the form; if none exist, a new
 * in-progress row is added. The header editors and the grid are bound to that same local
 * collection. Save checks the required editors, copies the header values onto each row in the
 * collection and writes everything through that one context. The Image menu opens a single saved
 * row in its own form.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using System.Windows.Forms;
using NorbeRia.Properties;
using NorbeRia.Tools;

namespace NorbeRia.Manage
{
	public partial class FrmManageTransactionGroup : DevExpress.XtraEditors.XtraForm
	{
		private readonly int _transactionTypeId;
		private readonly int _vehicleId;
		/// <summary>
		/// Created on Load and kept for the form's lifetime, so Save writes the same tracked
		/// entities the editors and grid changed.
		/// </summary>
		private DbContext _ctx;

		public FrmManageTransactionGroup(int transactionTypeId = 0, int vehicleId = 0)
		{
			_transactionTypeId = transactionTypeId;
			_vehicleId = vehicleId;

			InitializeComponent();

			MyStyles.ApplyGridStyle(gvwTransactions, Name, "Transactions", true, true, true, true,
			true, true, bdgAllTransactions, false);

			MyStyles.ApplyFormStyle(this, false, false);

			MyStyles.SetMyLayoutControlGroupStyle(Root);

			MyStyles.SetMyLayoutControlTextEditTextAlign(dataLayoutControl1);
		}

		/// <summary>
		/// Returns 1 on success, or 0 after showing and logging the error. It passes itself to each
		/// MyInitialize call and uses a short-lived context separate from _ctx.
		/// </summary>
		private int LoadBindings(bool isRefresh = false)
		{
			try
			{
				using (var db = new DbContext())
				{
					VehicleIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Vehicle, db, isRefresh, LoadBindings, false, true);
					TransactionTypeIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, db, isRefresh, LoadBindings, true, true, MyTypes.DefinitionGroup.TransactionType);
					VehicleStateIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, db, isRefresh, LoadBindings, true, true, MyTypes.DefinitionGroup.VehicleState);
					CompanyIdSearchLookUpEdit.MyInitialize(MyExtensions.Type.Definition, db, isRefresh, LoadBindings, true, true, MyTypes.DefinitionGroup.Company);
					repositoryItemSearchLookUpStatus.MyInitialize(MyExtensions.Type.Status, db, isRefresh, LoadBindings, false, true, 0, 0, false, false, MyTypes.StatusType.TransactionStatus);
				}
				return 1;
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
				return 0;
			}
		}

		private void FrmManageTransactionGroup_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+S takes the same path as clicking Save.
			if (e.Control && e.KeyCode == Keys.S)
				BtnSave_Click(sender, e);
		}

		private void FrmManageTransactionGroup_Load(object sender, EventArgs e)
		{
			try
			{
				// The lookup editors are set up before the binding sources receive any rows.
				LoadBindings();
				_ctx = new DbContext();
				// The two Where filters combine as AND, and Load fills _ctx.transaction.Local.
				_ctx.transaction.Where(s => s.VehicleId == _vehicleId).Where(s => s.TransactionTypeId == _transactionTypeId).Load();
				// Example: vehicle 7 and type 3 with no stored rows give one new row dated today
				// with progress status, which SaveChanges will insert.
				if (!(_ctx.transaction.Local.Count > 0))
				{
					var newTransaction = new Data.transaction
					{
						StatusId = (int)MyTypes.Status.TransactionStatusProgress,
						Date = DateTime.Today,
						VehicleId = _vehicleId,
						TransactionTypeId = _transactionTypeId
					};
					_ctx.transaction.Local.Add(newTransaction);
				}

				// Both sources share one collection, so the header editors show the current row
				// while the grid lists every row.
				BdgTransaction.DataSource = _ctx.transaction.Local;
				bdgAllTransactions.DataSource = _ctx.transaction.Local;

				BdgTransaction.EndEditEventOnChange();
				bdgAllTransactions.EndEditEventOnChange();

				if (Settings.Default.CloseOnEsc) CancelButton = btnCancel;
				colImage.VisibleIndex = -1;
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
			}
		}

		private void FrmManageTransactionGroup_Shown(object sender, EventArgs e)
		{

		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			var formOverlaySplashScreenHandle = default(DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle);
			try
			{
				// Pushes any pending editor value into the bound row before the checks read the
				// editors.
				BdgTransaction.EndEdit();

				var validationErrorInd = false;

				// All three checks run before returning, so each empty editor gets its own error
				// text.
				if (string.IsNullOrEmpty(DateDateEdit.Text))
				{
					DateDateEdit.ErrorText = Resources.Required_msg;
					validationErrorInd = true;
				}

				if (string.IsNullOrEmpty(VehicleIdSearchLookUpEdit.Text))
				{
					VehicleIdSearchLookUpEdit.ErrorText = Resources.Required_msg;
					validationErrorInd = true;
				}

				if (string.IsNullOrEmpty(TransactionTypeIdSearchLookUpEdit.Text))
				{
					TransactionTypeIdSearchLookUpEdit.ErrorText = Resources.Required_msg;
					validationErrorInd = true;
				}

				if (validationErrorInd)
					return;

				formOverlaySplashScreenHandle = MyFunctions.ShowProgressPanel(this);

				// The checks above ensure these editors have text; the casts expect their
				// EditValue to be an int.
				var vehicleId = (int)VehicleIdSearchLookUpEdit.EditValue;
				var transactionTypeId = (int)TransactionTypeIdSearchLookUpEdit.EditValue;
				// An empty optional editor becomes null instead of being cast.
				var companyId = string.IsNullOrEmpty(CompanyIdSearchLookUpEdit.Text) ? null : (int?)CompanyIdSearchLookUpEdit.EditValue;
				var vehicleStateId = string.IsNullOrEmpty(VehicleStateIdSearchLookUpEdit.Text) ? null : (int?)VehicleStateIdSearchLookUpEdit.EditValue;

				// The header values overwrite the fields on every loaded row; Date keeps only the
				// day part.
				foreach (var tr in _ctx.transaction.Local)
				{
					tr.VehicleId = vehicleId;
					tr.TransactionTypeId = transactionTypeId;
					tr.Date = DateDateEdit.DateTime.Date;
					tr.CompanyId = companyId;
					tr.VehicleStateId = vehicleStateId;
				}

				_ctx.SaveChanges();

				// Closes when the setting asks for it or when no rows remain; otherwise it
				// confirms the save.
				if (Settings.Default.CloseOnSave || _ctx.transaction.Local.Count <= 0) Close();
				else MyInformation.Msg.ShowOkMessage();

				MyInformation.FrmMain.RefreshData(false, false, true, true);
			}
			catch (DbEntityValidationException ex)
			{
				var formattedDbEntityValidationException = new FormattedDbEntityValidationException(ex);
				MyInformation.Msg.ShowErrorMessage(formattedDbEntityValidationException.Message);
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
			}
			finally
			{
				// Validation failures return before the panel is shown, so the handle can still be
				// null here.
				if (formOverlaySplashScreenHandle != null) MyFunctions.CloseProgressPanel(formOverlaySplashScreenHandle);
			}
		}

		private void MnuImage_Click(object sender, EventArgs e)
		{
			try
			{
				// The pattern returns when there is no current row or it is not a transaction.
				if (!(bdgAllTransactions.Current is Data.transaction currentTransaction)) return;

				// An Id of zero or less means the row has not been inserted yet.
				if (currentTransaction.Id <= 0)
				{
					MyInformation.Msg.ShowWarningMessage(Resources.msg_PleaseSave);
					return;
				}

				// The using declaration disposes the dialog once ShowDialog returns.
				using var frmManageTransaction = new FrmManageTransaction(currentTransaction.Id, 0);
				frmManageTransaction.ShowDialog();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
			}
		}
	}
}
