/*
 * Reads the users with a short-lived context each time, so the grid holds detached copies and
 * never saves. Add passes 0 to FrmManageUser and Edit passes the current user's Id. After the
 * dialog closes, LoadData reads the table again and restores the selection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorbeRia.Data;
using NorbeRia.Manage;
using NorbeRia.Properties;
using NorbeRia.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace NorbeRia.List
{
	/// <summary>
	/// The program's users in a read-only grid; Add, Edit (or a double click) open FrmManageUser
	/// and the list is read again when it closes.
	/// </summary>
	public class FrmListUsers : XtraForm
	{
		private System.ComponentModel.IContainer components;
		private BindingSource BdgUser;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private GridView gridView1;
		private TableLayoutPanel tblHeader;
		private SimpleButton btnAdd;
		private SimpleButton btnEdit;
		private SimpleButton btnRefresh;
		private SimpleButton btnClose;

		public FrmListUsers()
		{
			InitializeComponent();
			MyStyles.ApplyFormStyle(this);
			MyStyles.SetScreenSize(this, 60, 60);
			MyStyles.ApplyGridStyle(gridView1, "GvwUsers", "Users", false, false, true, true, false, false);
		}

		/// <summary>
		/// A focusId of 0 leaves the position on the first row, a positive id selects that user,
		/// and a negative one selects the last row.
		/// </summary>
		private void LoadData(int focusId = 0)
		{
			try
			{
				using (var db = new DbContext())
					BdgUser.DataSource = db.user.OrderBy(s => s.Id).ToList();
				// Keeps the user just edited selected; after Add (-1) the last row, the newest user.
				if (focusId != 0 && BdgUser.DataSource is System.Collections.Generic.List<user> list)
				{
					// Example: after Add with ids 1, 2, 5 and a new 6, index is 4 - 1 = 3, which
					// is user 6 because the list is sorted by Id; an edited id no longer in the
					// list gives -1 and the position is left alone.
					var index = focusId < 0 ? list.Count - 1 : list.FindIndex(s => s.Id == focusId);
					if (index >= 0) BdgUser.Position = index;
				}
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}

		private void OpenUser(int userId)
		{
			try
			{
				using (var frm = new FrmManageUser(userId))
					frm.ShowDialog();
				// The list is reloaded whether the dialog saved or was cancelled, since its result
				// is not checked.
				LoadData(userId > 0 ? userId : -1);
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}

		private void BtnAdd_Click(object sender, EventArgs e) => OpenUser(0);

		private void BtnEdit_Click(object sender, EventArgs e)
		{
			// Nothing happens when there is no current row, as on an empty list; a double click on
			// the grid comes here too.
			if (BdgUser.Current is user u) OpenUser(u.Id);
		}

		private void BtnRefresh_Click(object sender, EventArgs e) => LoadData();

		protected override void Dispose(bool disposing)
		{
			if (disposing) components?.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			BdgUser = new BindingSource(components) { DataSource = typeof(user) };
			btnAdd = MyStyles.Button("Add", Resources.add_16x16);
			btnAdd.Click += BtnAdd_Click;
			btnEdit = MyStyles.Button("Edit", Resources.editname_16x16);
			btnEdit.Click += BtnEdit_Click;
			btnRefresh = MyStyles.Button("Refresh", Resources.refresh2_16x16);
			btnRefresh.Click += BtnRefresh_Click;
			btnClose = MyStyles.Button("Close", Resources.close_16x16);
			btnClose.DialogResult = DialogResult.Cancel;
			tblHeader = new TableLayoutPanel { Dock = DockStyle.Top, Height = 34, ColumnCount = 5, RowCount = 1 };
			foreach (var width in new[] { 110, 110, 110, 110 })
				tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
			tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			tblHeader.Controls.AddRange(new Control[] { btnAdd, btnEdit, btnRefresh, btnClose });

			var ctxUser = new ContextMenuStrip(components);
			ctxUser.Items.Add("Add", Resources.add_16x16, BtnAdd_Click);
			ctxUser.Items.Add("Edit", Resources.editname_16x16, BtnEdit_Click);
			ctxUser.Items.Add("Refresh", Resources.refresh2_16x16, BtnRefresh_Click);

			gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, ContextMenuStrip = ctxUser };
			gridView1 = new GridView();
			MyStyles.Column(gridView1, "Id", "Id").Width = 50;
			MyStyles.Column(gridView1, "Name", "Name").Width = 250;
			MyStyles.Column(gridView1, "Username", "Username");
			MyStyles.Column(gridView1, "Active", "Active");
			MyStyles.Column(gridView1, "LastConnection", "Last connection");
			// The columns come first: a view bound with no columns makes one for every property.
			gridView1.GridControl = gridControl1;
			gridControl1.MainView = gridView1;
			gridControl1.DataSource = BdgUser;
			gridView1.DoubleClick += BtnEdit_Click;

			Controls.Add(gridControl1);
			Controls.Add(tblHeader);
			CancelButton = btnClose;
			IconOptions.Image = Resources.bouser_16x16;
			MinimizeBox = false;
			Name = "FrmListUsers";
			Text = "Users";
			Load += (_, _) => LoadData();
		}
	}
}
