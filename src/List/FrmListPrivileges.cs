/*
 * Keeps one DbContext open for the whole life of the form. Load fills its local cache of privilege
 * rows, the grid edits those tracked objects through BdgPrivilege, and Save writes the tracked
 * changes. Closing without Save discards edits, because Dispose releases the context with them.
 * The Id column is locked, so the numbers that link privileges to users cannot change here.
 */
using System;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorbeRia.Data;
using NorbeRia.Properties;
using NorbeRia.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace NorbeRia.List
{
	/// <summary>
	/// The privileges users can be given: their English and Arabic names are edited in the grid
	/// and saved. The ids are the MyTypes.Privilege numbers kept in each user's list, so rows are
	/// neither added nor deleted here.
	/// </summary>
	public class FrmListPrivileges : XtraForm
	{
		/// <summary>
		/// Created in Load and disposed with the form; the bound rows are tracked by it, so it must
		/// stay alive until Save.
		/// </summary>
		private DbContext _ctx;
		private System.ComponentModel.IContainer components;
		private BindingSource BdgPrivilege;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private GridView gridView1;
		private GridColumn colId;
		private Panel pnlBottom;
		private SimpleButton btnSave;
		private SimpleButton btnClose;

		public FrmListPrivileges()
		{
			InitializeComponent();
			MyStyles.ApplyFormStyle(this, false, true);
			MyStyles.SetScreenSize(this, 60, 70);
			MyStyles.ApplyGridStyle(gridView1, "GvwPrivileges", "Privileges", true, false, true, true, false, false);
		}

		private void FrmListPrivileges_Load(object sender, EventArgs e)
		{
			try
			{
				_ctx = new DbContext();
				colId.OptionsColumn.AllowEdit = false;
				_ctx.privilege.Load();
				// The list is a sorted copy of Local, but its items are the tracked entities, so
				// edits made in the grid are still seen by SaveChanges; rows added to this copy
				// would not be.
				BdgPrivilege.DataSource = _ctx.privilege.Local.OrderBy(s => s.ID).ToList();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
			}
		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// Validate and EndEdit push a value still in an open cell editor into the entity
				// before saving; without them the last edit could be lost.
				Validate();
				BdgPrivilege.EndEdit();
				_ctx.SaveChanges();
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (System.Data.Entity.Validation.DbEntityValidationException exception)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(new FormattedDbEntityValidationException(exception), true);
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
			}
		}

		private void FrmListPrivileges_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+S runs the same handler as the Save button, so it also closes the form after a
			// successful save.
			if (e.Control && e.KeyCode == Keys.S) BtnSave_Click(sender, e);
		}

		private void FrmListPrivileges_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			MyInformation.Msg.ShowInfoMessage("Shortcuts: Ctrl+S : Save");
			// Cancelling the event stops the default help behaviour once the shortcut list has
			// been shown.
			e.Cancel = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
				_ctx?.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			BdgPrivilege = new BindingSource(components) { DataSource = typeof(privilege) };
			gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
			gridView1 = new GridView();
			colId = MyStyles.Column(gridView1, "ID", "Id");
			colId.Width = 50;
			MyStyles.Column(gridView1, "NameEn", "Name (English)").Width = 200;
			MyStyles.Column(gridView1, "NameAr", "Name (Arabic)").Width = 200;
			// The columns come first: a view bound with no columns makes one for every property.
			gridView1.GridControl = gridControl1;
			gridControl1.MainView = gridView1;
			gridControl1.DataSource = BdgPrivilege;

			btnClose = MyStyles.Button("Close", Resources.cancel_16x16, Color.FromArgb(213, 97, 80));
			btnClose.DialogResult = DialogResult.Cancel;
			btnSave = MyStyles.Button("Save", Resources.save_16x16, Color.Green);
			btnSave.Click += BtnSave_Click;
			pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(4) };
			pnlBottom.Controls.AddRange(new Control[] { btnSave, btnClose });

			Controls.Add(gridControl1);
			Controls.Add(pnlBottom);
			CancelButton = btnClose;
			IconOptions.Image = Resources.locknavigation_16x16;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmListPrivileges";
			Text = "Privileges";
			Load += FrmListPrivileges_Load;
			KeyDown += FrmListPrivileges_KeyDown;
			HelpButtonClicked += FrmListPrivileges_HelpButtonClicked;
		}
	}
}
