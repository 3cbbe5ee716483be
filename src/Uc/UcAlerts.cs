/*
 * Lists due transactions with their days left, filtered in memory from every transaction that has
 * an expiry date. LoadData runs on load, on Refresh and after each edit, and reads
 * ShowAlertsByDays anew each time.
 */
using System;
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
	/// The alerts: transactions whose expiry date is due, with the days left; opening a row edits
	/// the transaction.
	/// </summary>
	public class UcAlerts : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Pairs a transaction with its computed days; the grid's dotted field names reach into
		/// Transaction and its related rows.
		/// </summary>
		public class AlertRow
		{
			public transaction Transaction { get; set; }
			public int DaysLeft { get; set; }
		}

		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tblHeader;
		private DevExpress.XtraEditors.SimpleButton btnEdit;
		private DevExpress.XtraEditors.SimpleButton btnRefresh;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private GridView gridView1;
		private BindingSource BdgAlerts;

		public UcAlerts()
		{
			InitializeComponent();
			MyStyles.ApplyGridStyle(gridView1, "UcAlerts", "Alerts");
		}

		/// <summary>
		/// With the ShowAlertsByDays option on, an expiry is due once it is within the alert days
		/// of its transaction type (a type without alert days alerts from its expiry day on);
		/// with the option off, only once it has passed.
		/// </summary>
		public static bool IsDue(int daysLeft, int? alertsDays, bool byDays)
		{
			// With byDays and 7 alert days, 5 days left is due and 8 is not. With no alert days
			// the limit is 0, so the expiry day itself counts. With byDays off, -1 is due and 0 is
			// not.
			return byDays ? daysLeft <= (alertsDays ?? 0) : daysLeft < 0;
		}

		public void LoadData()
		{
			try
			{
				var byDays = MyFunctions.GetOptionBool(MyTypes.Options.ShowAlertsByDays);
				using (var db = new DbContext())
				{
					// The Include calls load related rows before the context is disposed. ToList
					// comes before Select because IsDue runs in memory. Time of day is dropped, so
					// an expiry yesterday gives -1.
					BdgAlerts.DataSource = db.transaction
						.Include(s => s.vehicle)
						.Include(s => s.status)
						.Include(s => s.definition)
						.Include(s => s.definition2)
						.Where(s => s.ExpiryDate != null)
						.ToList()
						.Select(s => new AlertRow { Transaction = s, DaysLeft = (s.ExpiryDate.Value.Date - DateTime.Today).Days })
						.Where(s => IsDue(s.DaysLeft, s.Transaction.definition?.AlertsDays, byDays))
						.OrderBy(s => s.DaysLeft)
						.ToList();
				}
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
				if (!(BdgAlerts.Current is AlertRow row)) return;
				if (!MyFunctions.HavePrivilege(MyTypes.Privilege.TransactionEdit)) return;

				new FrmManageTransaction(row.Transaction.Id, row.Transaction.VehicleId).ShowDialog();
				LoadData();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) components?.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Edit and a grid double-click share one handler, which does nothing without a current row
		/// or the edit privilege. Close disposes the control itself.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			BdgAlerts = new BindingSource(components) { DataSource = typeof(AlertRow) };

			btnEdit = new DevExpress.XtraEditors.SimpleButton { Name = "btnEdit", Text = "Edit", Dock = DockStyle.Fill };
			btnEdit.ImageOptions.Image = Resources.editname_16x16;
			btnEdit.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			btnEdit.Click += BtnEdit_Click;
			btnRefresh = new DevExpress.XtraEditors.SimpleButton { Name = "btnRefresh", Text = "Refresh", Dock = DockStyle.Fill };
			btnRefresh.ImageOptions.Image = Resources.lookup_reference_16x16;
			btnRefresh.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			btnRefresh.Click += (s, e) => LoadData();
			btnClose = new DevExpress.XtraEditors.SimpleButton { Name = "btnClose", Text = "Close", Dock = DockStyle.Fill };
			btnClose.ImageOptions.Image = Resources.close_16x16;
			btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			btnClose.Click += (s, e) => Dispose();
			tblHeader = new TableLayoutPanel { Dock = DockStyle.Top, Height = 34, ColumnCount = 4, RowCount = 1 };
			tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
			tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
			tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
			tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			tblHeader.Controls.AddRange(new Control[] { btnEdit, btnRefresh, btnClose });

			gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
			gridView1 = new GridView { GridControl = gridControl1 };
			gridControl1.MainView = gridView1;
			gridView1.Columns.AddRange(new[]
			{
				new GridColumn { FieldName = "Transaction.vehicle.Name", Caption = "Vehicle", Visible = true },
				new GridColumn { FieldName = "Transaction.definition.Name", Caption = "Transaction type", Visible = true },
				new GridColumn { FieldName = "Transaction.definition2.Name", Caption = "Company", Visible = true },
				new GridColumn { FieldName = "Transaction.Date", Caption = "Date", Visible = true },
				new GridColumn { FieldName = "Transaction.IssueDate", Caption = "Issue date", Visible = true },
				new GridColumn { FieldName = "Transaction.ExpiryDate", Caption = "Expiry date", Visible = true },
				new GridColumn { FieldName = "DaysLeft", Caption = "Days left", Visible = true },
				new GridColumn { FieldName = "Transaction.status.Name", Caption = "Status", Visible = true },
				new GridColumn { FieldName = "Transaction.Notes", Caption = "Notes", Visible = true }
			});
			gridView1.DoubleClick += BtnEdit_Click;

			gridControl1.DataSource = BdgAlerts;
			Controls.Add(gridControl1);
			Controls.Add(tblHeader);
			Name = "UcAlerts";
			Size = new System.Drawing.Size(900, 500);
			Load += (s, e) => LoadData();
		}
	}
}
