using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using NorbeRia.Data;
using NorbeRia.Manage;
using NorbeRia.Properties;
using NorbeRia.Tools;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace NorbeRia.Uc
{
	/// <summary>
	/// The transactions list: every transaction (or those of one vehicle) with its vehicle, type,
	/// state, company, price and dates, painted by its status colour and filtered by the checked
	/// statuses, which are kept in UcSettings like the other views' filters.
	/// </summary>
	public class UcTransaction : DevExpress.XtraEditors.XtraUserControl
	{
		private readonly int _vehicleId;
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tblHeader;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.XtraEditors.SimpleButton btnEdit;
		private DevExpress.XtraEditors.SimpleButton btnDelete;
		private DevExpress.XtraEditors.SimpleButton btnRefresh;
		private DevExpress.XtraEditors.SimpleButton btnClearAll;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private Label lblStatus;
		private DevExpress.XtraEditors.CheckedComboBoxEdit chkStatus;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private GridView gridView1;
		private BindingSource BdgTransaction;
		private GridColumn colStatusColor;

		public UcTransaction(int vehicleId)
		{
			_vehicleId = vehicleId;
			InitializeComponent();
			MyStyles.ApplyGridStyle(gridView1, "UcTransaction", "Transactions");
		}

		public void LoadData()
		{
			try
			{
				// The checked status ids, as "30, 31"; nothing checked shows every status.
				var selected = chkStatus.EditValue?.ToString();
				var selectedIds = string.IsNullOrEmpty(selected) ? new List<int>() : selected.Split(',').Select(int.Parse).ToList();

				using (var db = new DbContext())
				{
					BdgTransaction.DataSource = db.transaction
						.Include(s => s.status)
						.Include(s => s.vehicle)
						.Include(s => s.definition)
						.Include(s => s.definition1)
						.Include(s => s.definition2)
						.Where(s => _vehicleId == 0 || s.VehicleId == _vehicleId)
						.Where(s => string.IsNullOrEmpty(selected) || selectedIds.Contains(s.StatusId))
						.OrderByDescending(s => s.Date)
						.ToList();
				}
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}

		private void UcTransaction_Load(object sender, EventArgs e)
		{
			try
			{
				chkStatus.Properties.DataSource = new DbContext().status.Where(s => s.Type == (int)MyTypes.StatusType.TransactionStatus).ToList();
				chkStatus.Properties.DisplayMember = "Name";
				chkStatus.Properties.ValueMember = "Id";
				chkStatus.SetEditValue(UcSettings.Default.UcStatusTransaction);

				LoadData();
				colStatusColor.Visible = false;
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}

		private void GridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			try
			{
				var color = gridView1.GetRowCellDisplayText(e.RowHandle, colStatusColor);
				if (string.IsNullOrEmpty(color)) return;
				var clr = System.Drawing.ColorTranslator.FromHtml(color);
				e.Appearance.BackColor = clr;
				e.Appearance.BackColor2 = clr;
				e.Appearance.BorderColor = clr;
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}

		private void BtnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				if (!MyFunctions.HavePrivilege(MyTypes.Privilege.TransactionAdd)) return;
				if (!MyFunctions.AllowAddTranx()) return;

				if (Settings.Default.GroupedUcTransaction)
					new FrmManageTransactionGroup(0, _vehicleId).ShowDialog();
				else
					new FrmManageTransaction(0, _vehicleId).ShowDialog();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}

		private void BtnEdit_Click(object sender, EventArgs e)
		{
			try
			{
				if (!(BdgTransaction.Current is transaction t)) return;
				if (!MyFunctions.HavePrivilege(MyTypes.Privilege.TransactionEdit)) return;

				if (Settings.Default.GroupedUcTransaction)
					new FrmManageTransactionGroup(t.TransactionTypeId, t.VehicleId).ShowDialog();
				else
					new FrmManageTransaction(t.Id, t.VehicleId).ShowDialog();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}

		private void BtnDelete_Click(object sender, EventArgs e)
		{
			try
			{
				if (!(BdgTransaction.Current is transaction t)) return;
				if (!MyFunctions.HavePrivilege(MyTypes.Privilege.TransactionDelete)) return;
				if (MyInformation.Msg.ShowQuestionMessage(Resources.msg_AreYouSure, MessageBoxButtons.YesNo) != DialogResult.Yes) return;

				using (var db = new DbContext())
				{
					var r = db.transaction.FirstOrDefault(s => s.Id == t.Id);
					if (r == null) return;
					db.transaction.Remove(r);
					db.SaveChanges();
				}

				LoadData();
				MyInformation.FrmMain?.RefreshData(alerts: true);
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

		private void BtnClearAllFilter_Click(object sender, EventArgs e)
		{
			// Like the other views: the saved filter stays, only this view shows every status.
			chkStatus.EditValue = null;
			gridView1.ClearSorting();
			gridView1.ClearColumnsFilter();
			LoadData();
		}

		private void BtnClose_Click(object sender, EventArgs e)
		{
			Dispose();
		}

		private void ChkStatus_Popup(object sender, EventArgs e)
		{
			var popupForm = chkStatus.GetPopupEditForm();
			popupForm.OkButton.Click -= ChkStatusOkButton_Click;
			popupForm.OkButton.Click += ChkStatusOkButton_Click;
		}

		private void ChkStatusOkButton_Click(object sender, EventArgs e)
		{
			try
			{
				UcSettings.Default.UcStatusTransaction = chkStatus.EditValue?.ToString();
				UcSettings.Default.Save();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}

			LoadData();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) components?.Dispose();
			base.Dispose(disposing);
		}

		private DevExpress.XtraEditors.SimpleButton Button(string text, System.Drawing.Image image, EventHandler click)
		{
			var button = new DevExpress.XtraEditors.SimpleButton { Text = text, Dock = DockStyle.Fill };
			button.ImageOptions.Image = image;
			button.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			button.Click += click;
			return button;
		}

		private GridColumn Column(string fieldName, string caption)
		{
			var column = new GridColumn { FieldName = fieldName, Caption = caption, Visible = true };
			gridView1.Columns.AddRange(new[] { column });
			return column;
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			BdgTransaction = new BindingSource(components) { DataSource = typeof(transaction) };
			btnAdd = Button("Add", Resources.add_16x16, BtnAdd_Click);
			btnEdit = Button("Edit", Resources.editname_16x16, BtnEdit_Click);
			btnDelete = Button("Delete", Resources.delete_16x16, BtnDelete_Click);
			btnRefresh = Button("Refresh", Resources.lookup_reference_16x16, BtnRefresh_Click);
			btnClearAll = Button("Clear filter", Resources.clearfilter_16x16, BtnClearAllFilter_Click);
			btnClose = Button("Close", Resources.close_16x16, BtnClose_Click);
			lblStatus = new Label { Text = "Status", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
			chkStatus = new DevExpress.XtraEditors.CheckedComboBoxEdit { Dock = DockStyle.Fill };
			chkStatus.Popup += ChkStatus_Popup;

			tblHeader = new TableLayoutPanel { Dock = DockStyle.Top, Height = 34, ColumnCount = 9, RowCount = 1 };
			foreach (var width in new[] { 100, 100, 100, 70, 200, 100, 100, 100 })
				tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
			tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			tblHeader.Controls.AddRange(new Control[] { btnAdd, btnEdit, btnDelete, lblStatus, chkStatus, btnRefresh, btnClearAll, btnClose });

			var ctxTransaction = new ContextMenuStrip(components);
			ctxTransaction.Items.Add("Add", Resources.add_16x16, BtnAdd_Click);
			ctxTransaction.Items.Add("Edit", Resources.editname_16x16, BtnEdit_Click);
			ctxTransaction.Items.Add("Delete", Resources.delete_16x16, BtnDelete_Click);
			ctxTransaction.Items.Add("Refresh", Resources.refresh2_16x16, BtnRefresh_Click);

			gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, ContextMenuStrip = ctxTransaction };
			gridView1 = new GridView { GridControl = gridControl1 };
			gridControl1.MainView = gridView1;
			Column("Id", "Id");
			Column("Date", "Date");
			Column("vehicle.Name", "Vehicle");
			Column("definition.Name", "Transaction type");
			Column("definition1.Name", "Vehicle state");
			Column("definition2.Name", "Company");
			Column("Price", "Price").SetMyFormat();
			Column("IssueDate", "Issue date");
			Column("ExpiryDate", "Expiry date");
			Column("status.Name", "Status");
			Column("Notes", "Notes");
			colStatusColor = Column("status.BgColor", "Status colour");
			gridView1.RowCellStyle += GridView1_RowCellStyle;
			gridView1.DoubleClick += BtnEdit_Click;

			gridControl1.DataSource = BdgTransaction;
			Controls.Add(gridControl1);
			Controls.Add(tblHeader);
			Name = "UcTransaction";
			Size = new System.Drawing.Size(900, 500);
			Load += UcTransaction_Load;
		}
	}
}
