using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorbeRia.Data;
using NorbeRia.Manage;
using NorbeRia.Properties;
using NorbeRia.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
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

		private void LoadData(int focusId = 0)
		{
			try
			{
				using (var db = new DbContext())
					BdgUser.DataSource = db.user.OrderBy(s => s.Id).ToList();
				// Keeps the user just added or edited selected.
				if (focusId > 0 && BdgUser.DataSource is System.Collections.Generic.List<user> list)
				{
					var index = list.FindIndex(s => s.Id == focusId);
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
				// The same right the Company menu asks for; it may have been taken away since.
				if (!MyFunctions.HavePrivilege(MyTypes.Privilege.CompanyUsers)) return;
				using (var frm = new FrmManageUser(userId))
					frm.ShowDialog();
				LoadData(userId);
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}

		private void BtnAdd_Click(object sender, EventArgs e) => OpenUser(0);

		private void BtnEdit_Click(object sender, EventArgs e)
		{
			if (BdgUser.Current is user u) OpenUser(u.Id);
		}

		private void BtnRefresh_Click(object sender, EventArgs e) => LoadData();

		protected override void Dispose(bool disposing)
		{
			if (disposing) components?.Dispose();
			base.Dispose(disposing);
		}

		private GridColumn Column(string fieldName, string caption)
		{
			var column = new GridColumn { FieldName = fieldName, Caption = caption, Visible = true };
			gridView1.Columns.AddRange(new[] { column });
			return column;
		}

		private SimpleButton Button(string text, Image image, EventHandler click)
		{
			var button = new SimpleButton { Text = text, Dock = DockStyle.Fill };
			button.ImageOptions.Image = image;
			button.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
			if (click != null) button.Click += click;
			return button;
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			BdgUser = new BindingSource(components) { DataSource = typeof(user) };
			btnAdd = Button("Add", Resources.add_16x16, BtnAdd_Click);
			btnEdit = Button("Edit", Resources.editname_16x16, BtnEdit_Click);
			btnRefresh = Button("Refresh", Resources.refresh2_16x16, BtnRefresh_Click);
			btnClose = Button("Close", Resources.close_16x16, null);
			btnClose.DialogResult = DialogResult.Cancel;
			tblHeader = new TableLayoutPanel { Dock = DockStyle.Top, Height = 34, ColumnCount = 5, RowCount = 1 };
			foreach (var width in new[] { 100, 100, 100, 100 })
				tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
			tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			tblHeader.Controls.AddRange(new Control[] { btnAdd, btnEdit, btnRefresh, btnClose });

			var ctxUser = new ContextMenuStrip(components);
			ctxUser.Items.Add("Add", Resources.add_16x16, BtnAdd_Click);
			ctxUser.Items.Add("Edit", Resources.editname_16x16, BtnEdit_Click);
			ctxUser.Items.Add("Refresh", Resources.refresh2_16x16, BtnRefresh_Click);

			gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, ContextMenuStrip = ctxUser };
			gridView1 = new GridView();
			Column("Id", "Id").Width = 50;
			Column("Name", "Name").Width = 250;
			Column("Username", "Username");
			Column("Active", "Active");
			Column("LastConnection", "Last connection");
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
