/*
 * Serves as the base for small lookup editors. The protected constructor takes a layout name,
 * caption and row type, and subclasses override LoadRows and Saved to point the same grid at
 * another table. One context lives as long as the form: Load creates it, sets up the colour
 * chooser and binds the rows. Save ends editing, saves, then calls Saved. Two columns share
 * BgColor: one shows the colour and is locked, the other opens a chooser whose choice is written
 * into both.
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
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace NorbeRia.List
{
	/// <summary>
	/// The statuses of accounts, vehicles and transactions: their names and colours are edited in
	/// the grid and saved. The ids and types are fixed (the code looks statuses up by them), so
	/// rows are neither added nor deleted here. FrmAccountType edits the account types the same way.
	/// </summary>
	public class FrmStatus : XtraForm
	{
		private DbContext _ctx;
		private System.ComponentModel.IContainer components;
		private BindingSource BdgRows;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private GridView gridView1;
		private GridColumn colId;
		private GridColumn colType;
		private GridColumn colBgColor;
		private GridColumn colChangeColor;
		private RepositoryItemColorPickEdit repositoryItemColor;
		private RepositoryItemColorEdit repositoryItemColorChoose;
		private Panel pnlBottom;
		private SimpleButton btnSave;
		private SimpleButton btnClose;

		/// <summary>
		/// The public constructor edits the status table itself, under its own grid layout name.
		/// </summary>
		public FrmStatus() : this("GvwStatus", "Status", typeof(status))
		{
		}

		protected FrmStatus(string layoutName, string caption, Type rowType)
		{
			InitializeComponent();
			BdgRows.DataSource = rowType;
			// Only status rows have a Type to show; for any other row type the column stays
			// defined but hidden.
			colType.Visible = rowType == typeof(status);
			// For example, typeof(status) gives the form name "Frmstatus".
			Name = "Frm" + rowType.Name;
			Text = caption;
			MyStyles.ApplyFormStyle(this, false, true);
			MyStyles.SetScreenSize(this, 60, 60);
			MyStyles.ApplyGridStyle(gridView1, layoutName, caption, true, false, true, true, false, false);
		}

		/// <summary>
		/// Lets subclasses use the same context in LoadRows and Saved; it is null until Load has
		/// run.
		/// </summary>
		protected DbContext Ctx => _ctx;

		/// <summary>
		/// Returns a sorted copy of the tracked rows; the items stay attached to the context, so
		/// SaveChanges still sees grid edits.
		/// </summary>
		protected virtual System.Collections.IList LoadRows()
		{
			_ctx.status.Load();
			return _ctx.status.Local.OrderBy(s => s.Id).ToList();
		}

		/// <summary>
		/// The cached list paints the views, so it is reloaded with the new names and colours.
		/// </summary>
		protected virtual void Saved() => MyInformation.StatusList = _ctx.status.ToList();

		private void FrmStatus_Load(object sender, EventArgs e)
		{
			try
			{
				_ctx = new DbContext();
				colId.OptionsColumn.AllowEdit = false;
				colType.OptionsColumn.AllowEdit = false;
				colBgColor.OptionsColumn.AllowEdit = false;
				// Enter does not validate the chooser; its value is written only when the popup
				// closes, in the handler below.
				repositoryItemColorChoose.ValidateOnEnterKey = false;
				repositoryItemColorChoose.CloseUp += (_, args) =>
				{
					try
					{
						// Both colour columns bind to BgColor, which is kept as HTML text.
						if (!(args.Value is Color color)) return;
						// Writing both cells keeps the two columns on the same HTML text:
						// Color.Red becomes "Red" and Color.FromArgb(213, 97, 80) becomes
						// "#D56150".
						gridView1.SetRowCellValue(BdgRows.Position, colBgColor, ColorTranslator.ToHtml(color));
						gridView1.SetRowCellValue(BdgRows.Position, colChangeColor, ColorTranslator.ToHtml(color));
					}
					catch (Exception ex)
					{
						MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
					}
				};
				// Bound only after the context exists, because LoadRows reads through it.
				BdgRows.DataSource = LoadRows();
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
				Validate();
				BdgRows.EndEdit();
				_ctx.SaveChanges();
				// Runs only after SaveChanges returns, so the refreshed cache is read after the
				// new names and colours are stored.
				Saved();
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

		private void FrmStatus_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+S runs the Save handler, so it also closes the form after a successful save.
			if (e.Control && e.KeyCode == Keys.S) BtnSave_Click(sender, e);
		}

		private void FrmStatus_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			MyInformation.Msg.ShowInfoMessage("Shortcuts: Ctrl+S : Save");
			e.Cancel = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
				// Disposing the context here drops any edits that were never saved.
				_ctx?.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			BdgRows = new BindingSource(components);
			repositoryItemColor = new RepositoryItemColorPickEdit { AutomaticColor = Color.Black };
			repositoryItemColorChoose = new RepositoryItemColorEdit();
			gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
			gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemColor, repositoryItemColorChoose });
			gridView1 = new GridView();
			colId = MyStyles.Column(gridView1, "Id", "Id");
			colId.Width = 50;
			MyStyles.Column(gridView1, "Name", "Name").Width = 250;
			colType = MyStyles.Column(gridView1, "Type", "Type");
			colType.Width = 50;
			colBgColor = MyStyles.Column(gridView1, "BgColor", "Colour", repositoryItemColor);
			colChangeColor = MyStyles.Column(gridView1, "BgColor", "Change colour", repositoryItemColorChoose);
			// The columns come first: a view bound with no columns makes one for every property.
			gridView1.GridControl = gridControl1;
			gridControl1.MainView = gridView1;
			gridControl1.DataSource = BdgRows;

			btnClose = MyStyles.Button("Close", Resources.cancel_16x16, Color.FromArgb(213, 97, 80));
			btnClose.DialogResult = DialogResult.Cancel;
			btnSave = MyStyles.Button("Save", Resources.save_16x16, Color.Green);
			btnSave.Click += BtnSave_Click;
			pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(4) };
			pnlBottom.Controls.AddRange(new Control[] { btnSave, btnClose });

			Controls.Add(gridControl1);
			Controls.Add(pnlBottom);
			CancelButton = btnClose;
			IconOptions.Image = Resources.chartsshowlegend_16x16;
			MaximizeBox = false;
			MinimizeBox = false;
			Load += FrmStatus_Load;
			KeyDown += FrmStatus_KeyDown;
			HelpButtonClicked += FrmStatus_HelpButtonClicked;
		}
	}
}
