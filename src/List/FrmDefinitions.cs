/*
 * Edits the definition rows of one group at a time. Load opens a DbContext, pulls every definition
 * row into its Local cache, and binds the grid to the rows whose Did equals the current group.
 * Adds, edits and deletes act only on that Local cache. Switching group in the lookup prunes
 * incomplete rows and rebinds without saving. Save prunes again, commits everything with
 * SaveChanges and closes with OK. On closing, LastId receives the highest stored Id of the current
 * group.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElveVoLib;
using NorbeRia.Data;
using NorbeRia.Properties;
using NorbeRia.Tools;
using DevExpress.XtraEditors.Repository;

namespace NorbeRia.List
{
	public class FrmDefinitions : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Set in FormClosing from the database; it keeps its previous value (0 by default) if the
		/// group has no rows or the query throws.
		/// </summary>
		public int LastId;
		private DbContext _ctx;
		/// <summary>
		/// Stays false until Shown has assigned the lookup's initial value, so the EditValueChanged
		/// raised by that assignment returns early.
		/// </summary>
		private bool _shown;
		/// <summary>
		/// Compared as an int against each row's Did; it changes when another group is picked.
		/// </summary>
		private MyTypes.DefinitionGroup _type;
		private System.Windows.Forms.TableLayoutPanel tblHeader;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.TableLayoutPanel tblBottom;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private DevExpress.XtraEditors.SimpleButton btnSave;
		private System.Windows.Forms.BindingSource BdgDefinition;
		private DevExpress.XtraEditors.LookUpEdit cbxGroups;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colId;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colNotes;
		private DevExpress.XtraGrid.Columns.GridColumn colBgColor;
		private RepositoryItemColorPickEdit repositoryItemColor;
		private DevExpress.XtraGrid.Columns.GridColumn colChangeColor;
		private RepositoryItemColorEdit repositoryItemColorChoose;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem MnuRefresh;
		private System.Windows.Forms.ToolStripMenuItem MnuDelete;
		private DevExpress.XtraGrid.Columns.GridColumn colAlertsDays;
		private System.ComponentModel.IContainer components = null;

		public FrmDefinitions(MyTypes.DefinitionGroup type)
		{
			InitializeComponent();
			_type = type;
			MyStyles.ApplyFormStyle(this, false, true);
			MyStyles.SetScreenSize(this, 80, 70);
			MyStyles.ApplyGridStyle(gridView1, "GvwDefinitions", "Definitions", true, true, true, true, true, false, BdgDefinition, false);
			gridView1.OptionsView.ColumnAutoWidth = true;
			gridView1.Columns.ToList().ForEach(s => s.BestFit());
			// The alerts-days column applies only to the TransactionType group;
			// CbxGroups_EditValueChanged repeats this check after a switch.
			colAlertsDays.Visible = type == MyTypes.DefinitionGroup.TransactionType;
		}

		private void LoadData()
		{
			try
			{
				// Filters the Local cache rather than the database, so unsaved additions and
				// removals stay visible across group switches. It depends on the Load call made in
				// FrmDefinitions_Load.
				BdgDefinition.DataSource = _ctx.definition.Local.Where(s => s.Did == (int)_type).ToList();
				colBgColor.Visible = false;
				colChangeColor.Visible = false;
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
			}
		}

		private void RemoveEmpty()
		{
			try
			{
				// Commits the pending grid cell edit into the entity first, so a name typed just
				// now is not read as empty.
				Validate();
				BdgDefinition.EndEdit();
				// Iterates a copy because removing from Local while enumerating it would break the
				// loop. Rows of every group are checked, not only the current one.
				foreach (var definition in _ctx.definition.Local.ToList())
				{
					if (string.IsNullOrEmpty(definition.Name) || !(definition.Did > 0))
					{
						_ctx.definition.Local.Remove(definition);
						continue;
					}
				}

			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
			}
		}

		private void FrmDefinitions_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Reads the database, so after a cancelled session new unsaved rows do not count
				// toward LastId.
				var last = _ctx.definition.Where(s => s.Did == (int)_type).OrderByDescending(s => s.Id).FirstOrDefault();
				if (last != null)
					LastId = last.Id;
			}
			catch
			{
				//ignored
			}
		}

		private void FrmDefinitions_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			MyInformation.Msg.ShowInfoMessage("Shortcuts: Ctrl+S : Save");
		}

		private void FrmDefinitions_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == System.Windows.Forms.Keys.S) BtnSave_Click(sender, e);
		}

		private void FrmDefinitions_Load(object sender, EventArgs e)
		{
			try
			{
				_ctx = new DbContext();
				cbxGroups.Properties.DataSource = _ctx.definitiongroup.ToList();
				cbxGroups.Properties.DisplayMember = "NameEn";
				cbxGroups.Properties.ValueMember = "Id";
				cbxGroups.Properties.Columns.Clear();
				cbxGroups.Properties.Columns.AddRange(new[]{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo{Caption = "Name",FieldName = "NameEn",Visible = true },
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo{Caption = "Id",FieldName = "Id",Visible = true }
				});
				cbxGroups.Properties.NullText = "";

				colId.OptionsColumn.AllowEdit = false;
				colBgColor.OptionsColumn.AllowEdit = false;
			

				repositoryItemColorChoose.ValidateOnEnterKey = false;
				// Both colour columns bind BgColor, and the picked colour is stored as an HTML
				// string. For example, Color.Red becomes "Red", while an unnamed colour becomes
				// "#RRGGBB".
				repositoryItemColorChoose.CloseUp += (_, args) =>
				{
					try
					{
						gridView1.SetRowCellValue(gridView1.FocusedRowHandle, colBgColor, System.Drawing.ColorTranslator.ToHtml((System.Drawing.Color)args.Value));
						gridView1.SetRowCellValue(gridView1.FocusedRowHandle, colChangeColor, System.Drawing.ColorTranslator.ToHtml((System.Drawing.Color)args.Value));
					}
					catch (Exception ex)
					{
						MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
					}
				};

				// Fills Local with all definition rows; LoadData filters only what is already
				// cached.
				System.Data.Entity.QueryableExtensions.Load(_ctx.definition);
				LoadData();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
			}
		}

		private void FrmDefinitions_Shown(object sender, EventArgs e)
		{
			cbxGroups.EditValue = (int)_type;
			_shown = true;
		}

		private void BtnDelete_Click(object sender, EventArgs e)
		{
			try
			{
				if (!(BdgDefinition.Current is definition def)) return;
				// The bound list is a separate snapshot, so the row is removed from both the
				// context and the binding source. The database delete happens only at SaveChanges.
				_ctx.definition.Local.Remove(def);
				BdgDefinition.Remove(BdgDefinition.Current);
			}
			catch (Exception ex)
			{
				// For this HResult, shows the cannot-be-deleted message and rebinds from Local.
				if (ex.HResult == -2146233087)
				{
					MyInformation.Msg.ShowErrorMessage(Resources.msg_CannotBeDeleted);
					LoadData();
				}
				else
					MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
			}
		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// RemoveEmpty reports its own errors, so SaveChanges still runs if pruning failed.
				RemoveEmpty();
				_ctx.SaveChanges();
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (System.Data.Entity.Validation.DbEntityValidationException exception)
			{
				// The validation errors are wrapped for display and the form stays open for
				// correction.
				var exc = new FormattedDbEntityValidationException(exception);
				MyInformation.Msg.ShowErrorMessageWithLog(exc, true);
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
			}
		}
		private void GridControl1_DoubleClick(object sender, EventArgs e) { gridView1.AddNewRow(); }
		private void BdgDefinition_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
		{
			// The new row gets the current group's Did so RemoveEmpty keeps it. It is added to
			// Local so it is saved and survives group switches.
			var newItem = _ctx.definition.Create();
			newItem.Did = (int)_type;
			e.NewObject = newItem;
			_ctx.definition.Local.Add(newItem);
		}

		private void CbxGroups_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (!_shown) return;
				// ItemIndex is -1 when no group is selected.
				if (cbxGroups.ItemIndex == -1) return;
				RemoveEmpty();
				var returnValue = ElveVoNumbers.GetIntegerNumber(cbxGroups.EditValue, false);
				// The number is parsed back through its string form; for example, Id 3 gives "3"
				// and then (DefinitionGroup)3.
				_type = (MyTypes.DefinitionGroup)Enum.Parse(typeof(MyTypes.DefinitionGroup), returnValue.ToString() ?? "");
				colAlertsDays.Visible = _type == MyTypes.DefinitionGroup.TransactionType;
				LoadData();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
			}

		}

		private void MnuRefresh_Click(object sender, EventArgs e) { LoadData(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The context is created in Load, so it may still be null here.
			if (disposing) _ctx?.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDefinitions));
			this.BdgDefinition = new System.Windows.Forms.BindingSource(this.components);
			this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
			this.lblType = new System.Windows.Forms.Label();
			this.cbxGroups = new DevExpress.XtraEditors.LookUpEdit();
			this.tblBottom = new System.Windows.Forms.TableLayoutPanel();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.btnSave = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBgColor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
			this.colChangeColor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemColorChoose = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
			this.colAlertsDays = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.BdgDefinition)).BeginInit();
			this.tblHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbxGroups.Properties)).BeginInit();
			this.tblBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorChoose)).BeginInit();
			this.SuspendLayout();
			// 
			// BdgDefinition
			// 
			this.BdgDefinition.DataSource = typeof(NorbeRia.Data.definition);
			this.BdgDefinition.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.BdgDefinition_AddingNew);
			// 
			// tblHeader
			// 
			resources.ApplyResources(this.tblHeader, "tblHeader");
			this.tblHeader.Controls.Add(this.lblType, 0, 0);
			this.tblHeader.Controls.Add(this.cbxGroups, 1, 0);
			this.tblHeader.Name = "tblHeader";
			// 
			// lblType
			// 
			resources.ApplyResources(this.lblType, "lblType");
			this.lblType.Name = "lblType";
			// 
			// cbxGroups
			// 
			resources.ApplyResources(this.cbxGroups, "cbxGroups");
			this.tblHeader.SetColumnSpan(this.cbxGroups, 2);
			this.cbxGroups.Name = "cbxGroups";
			this.cbxGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxGroups.Properties.Buttons"))))});
			this.cbxGroups.EditValueChanged += new System.EventHandler(this.CbxGroups_EditValueChanged);
			// 
			// tblBottom
			// 
			resources.ApplyResources(this.tblBottom, "tblBottom");
			this.tblBottom.Controls.Add(this.btnClose, 0, 0);
			this.tblBottom.Controls.Add(this.btnSave, 4, 0);
			this.tblBottom.Name = "tblBottom";
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Appearance.Font")));
			this.btnClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(97)))), ((int)(((byte)(80)))));
			this.btnClose.Appearance.Options.UseFont = true;
			this.btnClose.Appearance.Options.UseForeColor = true;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.ImageOptions.Image = global::NorbeRia.Properties.Resources.cancel_16x16;
			this.btnClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.btnClose.Name = "btnClose";
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnSave.Appearance.Font")));
			this.btnSave.Appearance.ForeColor = System.Drawing.Color.Green;
			this.btnSave.Appearance.Options.UseFont = true;
			this.btnSave.Appearance.Options.UseForeColor = true;
			this.btnSave.ImageOptions.Image = global::NorbeRia.Properties.Resources.save_16x16;
			this.btnSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.btnSave.Name = "btnSave";
			this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
			// 
			// gridControl1
			// 
			this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
			this.gridControl1.DataSource = this.BdgDefinition;
			resources.ApplyResources(this.gridControl1, "gridControl1");
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemColor,
			this.repositoryItemColorChoose});
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			this.gridControl1.DoubleClick += new System.EventHandler(this.GridControl1_DoubleClick);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MnuRefresh,
			this.MnuDelete});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// MnuRefresh
			// 
			this.MnuRefresh.Image = global::NorbeRia.Properties.Resources.recurrence_16x16;
			this.MnuRefresh.Name = "MnuRefresh";
			resources.ApplyResources(this.MnuRefresh, "MnuRefresh");
			this.MnuRefresh.Click += new System.EventHandler(this.MnuRefresh_Click);
			// 
			// MnuDelete
			// 
			this.MnuDelete.Image = global::NorbeRia.Properties.Resources.delete_16x16;
			this.MnuDelete.Name = "MnuDelete";
			resources.ApplyResources(this.MnuDelete, "MnuDelete");
			this.MnuDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colId,
			this.colName,
			this.colNotes,
			this.colBgColor,
			this.colChangeColor,
			this.colAlertsDays});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			// 
			// colId
			// 
			this.colId.FieldName = "Id";
			this.colId.Name = "colId";
			resources.ApplyResources(this.colId, "colId");
			// 
			// colName
			// 
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			resources.ApplyResources(this.colName, "colName");
			// 
			// colNotes
			// 
			this.colNotes.FieldName = "Notes";
			this.colNotes.Name = "colNotes";
			resources.ApplyResources(this.colNotes, "colNotes");
			// 
			// colBgColor
			// 
			this.colBgColor.ColumnEdit = this.repositoryItemColor;
			this.colBgColor.FieldName = "BgColor";
			this.colBgColor.Name = "colBgColor";
			resources.ApplyResources(this.colBgColor, "colBgColor");
			// 
			// repositoryItemColor
			// 
			resources.ApplyResources(this.repositoryItemColor, "repositoryItemColor");
			this.repositoryItemColor.AutomaticColor = System.Drawing.Color.Black;
			this.repositoryItemColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColor.Buttons"))))});
			this.repositoryItemColor.Name = "repositoryItemColor";
			// 
			// colChangeColor
			// 
			resources.ApplyResources(this.colChangeColor, "colChangeColor");
			this.colChangeColor.ColumnEdit = this.repositoryItemColorChoose;
			this.colChangeColor.FieldName = "BgColor";
			this.colChangeColor.Name = "colChangeColor";
			// 
			// repositoryItemColorChoose
			// 
			resources.ApplyResources(this.repositoryItemColorChoose, "repositoryItemColorChoose");
			this.repositoryItemColorChoose.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorChoose.Buttons"))))});
			this.repositoryItemColorChoose.Name = "repositoryItemColorChoose";
			// 
			// colAlertsDays
			// 
			this.colAlertsDays.FieldName = "AlertsDays";
			this.colAlertsDays.Name = "colAlertsDays";
			resources.ApplyResources(this.colAlertsDays, "colAlertsDays");
			// 
			// FrmDefinitions
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl1);
			this.Controls.Add(this.tblBottom);
			this.Controls.Add(this.tblHeader);
			this.IconOptions.Image = global::NorbeRia.Properties.Resources.chartsshowlegend_16x16;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDefinitions";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmDefinitions_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDefinitions_FormClosing);
			this.Load += new System.EventHandler(this.FrmDefinitions_Load);
			this.Shown += new System.EventHandler(this.FrmDefinitions_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDefinitions_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.BdgDefinition)).EndInit();
			this.tblHeader.ResumeLayout(false);
			this.tblHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbxGroups.Properties)).EndInit();
			this.tblBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorChoose)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
