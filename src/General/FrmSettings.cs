/*
 * Shows a settings dialog that loads per-user preferences from the application settings into its
 * editors. For users with the company-settings privilege, it also builds a property grid of active
 * options from MyInformation.OptionList. Grid edits change option entities tracked by _ctx. OK
 * saves the user settings and, for privileged users, commits _ctx and reloads OptionList. Font
 * picks take effect at once through WindowsFormsSettings, and every close re-applies the stored
 * font and culture, so a font picked without OK is reverted. The form also adds or removes startup
 * shortcuts and runs a bulk uppercase update on definition names.
 */
using NorbeRia.Data;
using NorbeRia.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;

namespace NorbeRia.General
{
    public partial class FrmSettings : XtraForm
    {
        /// <summary>
        /// Lives as long as the form: PropertyGridControl1_CellValueChanged modifies its tracked
        /// option entities, and only BtnOk_Click calls SaveChanges, so edits made before closing
        /// without OK are never written.
        /// </summary>
        private readonly DbContext _ctx;

        public FrmSettings()
        {
            InitializeComponent();
            MyStyles.ApplyFormStyle(this);
            _ctx = new DbContext();
        }

        /// <summary>
        /// Runs on every close, whether or not OK was pressed. It replaces any font previewed by
        /// FntFont_ButtonClick with the stored one; after OK, the stored font is the newly chosen
        /// one.
        /// </summary>
        private void FrmSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowsFormsSettings.DefaultFont = Properties.Settings.Default.MyFont;
            WindowsFormsSettings.DefaultMenuFont = Properties.Settings.Default.MyFont;
            MyFunctions.SetCulture();
            Cursor.Current = Cursors.Default;
        }

        private void FrmSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // The same privilege check later decides whether the grid is built here and
                // whether _ctx is saved in BtnOk_Click.
                if (!MyFunctions.HavePrivilege(MyTypes.Privilege.CompanySettings))
                    tabOptions.PageVisible = false;

                fntFont.Text = $@"{Properties.Settings.Default.MyFont.Name} {Properties.Settings.Default.MyFont.Size}";
                fontDialog1.Font = Properties.Settings.Default.MyFont;

                var dateFormats = new List<string> { "dd/MM/yyyy", "MM/dd/yyyy", "yyyy/MM/dd", "dd-MM-yyyy", "MM-dd-yyyy", "yyyy-MM-dd" };
                cbxDateFormat.Properties.Items.AddRange(dateFormats);
                cbxDateFormat.SelectedText = Properties.Settings.Default.DateFormat;

                cbxLabelAlign.Properties.Items.Add(DevExpress.Utils.HorzAlignment.Near);
                cbxLabelAlign.Properties.Items.Add(DevExpress.Utils.HorzAlignment.Center);
                cbxLabelAlign.Properties.Items.Add(DevExpress.Utils.HorzAlignment.Far);
                cbxLabelAlign.SelectedText = Properties.Settings.Default.LabelAlign;

                chkCloseOnEsc.Checked = Properties.Settings.Default.CloseOnEsc;
                chkCloseOnSave.Checked = Properties.Settings.Default.CloseOnSave;
                chkDblClickToVehicleHistory.Checked = Properties.Settings.Default.DblClickToVehicleHistory;
                chkGroupedUcTransaction.Checked = Properties.Settings.Default.GroupedUcTransaction;
                
                MyStyles.SetMyLayoutControlGroupStyle(Root);
                if (MyFunctions.HavePrivilege(MyTypes.Privilege.CompanySettings))
                {
                    // Only options marked Active get a row. A Type string that fails to parse
                    // falls back to OptionType.String, and so does any parsed type not matched
                    // below; for example, "Bool" gives typeof(bool) and an unknown word gives
                    // typeof(string).
                    var optionList = MyInformation.OptionList.Where(s => s.Active).ToList();
                    var pgrid = new MyPropertyGrid(propertyGridControl1);
                    foreach (var item in optionList)
                    {
                        var parsed = Enum.TryParse(item.Type, out MyTypes.OptionType type);
                        if (!parsed) type = MyTypes.OptionType.String;
                        Type t;
                        switch (type)
                        {
                            case MyTypes.OptionType.Int:
                                t = typeof(int);
                                break;
                            case MyTypes.OptionType.Bool:
                                t = typeof(bool);
                                break;
                            case MyTypes.OptionType.Number:
                                t = typeof(double);
                                break;
                            default:
                                t = typeof(string);
                                break;
                        }

                        // The row's field name is the option Id as text.
                        // PropertyGridControl1_CellValueChanged turns this name back into the Id
                        // to find the entity, so both places must keep this naming.
                        var optionRow = new UnboundRow(item.Id.ToString(), t, item.Value)
                        {
                            MyDisplayName = item.Key,
                            MyDescription = item.Notes
                        };
                        // Bool options are stored as text. Only "1" or "True" (compared
                        // case-sensitively) become true; "0", "False" or "true" become false.
                        // Saving a bool row writes back "True" or "False".
                        if (type == MyTypes.OptionType.Bool) optionRow.MyValue = (item.Value.Equals("1") || item.Value.Equals("True"));
                        pgrid.AddUnboundRow(optionRow);
                    }

                    propertyGridControl1.RetrieveFields();
                    propertyGridControl1.ActiveViewType = PropertyGridView.Office;
                    propertyGridControl1.SelectedObject = pgrid;
                    propertyGridControl1.ShowEditor();
                    propertyGridControl1.ShowFindPanel();
                    propertyGridControl1.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRecord;
                }
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception);
            }
        }

        private void BtnAddToStartup_Click(object sender, EventArgs e)
        {
            MyStartUp.CreateStartupFolderShortcut();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Validates the active control so that a value still in an open editor, such as a
                // grid cell, can be committed before the settings and _ctx are saved.
                Validate();
                Properties.Settings.Default.MyFont = fontDialog1.Font;
                // If a combo box has no value, EditValue is null and ToString throws. The catch
                // then reports the error, and Save below is not reached.
                Properties.Settings.Default.LabelAlign = cbxLabelAlign.EditValue.ToString();
                Properties.Settings.Default.DateFormat = cbxDateFormat.EditValue.ToString();
                Properties.Settings.Default.CloseOnEsc = chkCloseOnEsc.Checked;
                Properties.Settings.Default.CloseOnSave = chkCloseOnSave.Checked;
                Properties.Settings.Default.DblClickToVehicleHistory = chkDblClickToVehicleHistory.Checked;
                Properties.Settings.Default.GroupedUcTransaction = chkGroupedUcTransaction.Checked;
                Properties.Settings.Default.Save();

                if (MyFunctions.HavePrivilege(MyTypes.Privilege.CompanySettings))
                {
                    _ctx.SaveChanges();
                    // Reloads the options from the database so that other code reading OptionList
                    // sees the committed values.
                    MyInformation.OptionList = _ctx.option.ToList();
                }

                Cursor.Current = Cursors.Default;
                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception);
            }
        }

        private void BtnRemoveFromStartup_Click(object sender, EventArgs e)
        {
            MyStartUp.DeleteStartupFolderShortcuts();
        }

        private void BtnUppercase_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing runs unless the user answers Yes; the wait form is shown only after
                // that.
                var dr = MyInformation.Msg.ShowQuestionMessage(Properties.Resources.msg_AreYouSure, MessageBoxButtons.YesNo);
                if (dr != DialogResult.Yes) return;
                SplashScreenManager.ShowForm(this, typeof(FrmWait), true, true, false);

                using (var ctx = new DbContext())
                {
                    const string sql = @"
Update definition SET Name = UPPER(Name);
";
                    // ExecuteSqlCommand returns the number of affected rows. An empty definition
                    // table gives 0, which leads to the warning "Response is 0" instead of the OK
                    // message.
                    var result = ctx.Database.ExecuteSqlCommand(sql);
                    SplashScreenManager.CloseForm(false);
                    if (result > 0) MyInformation.Msg.ShowOkMessage();
                    else MyInformation.Msg.ShowWarningMessage($@"Response is {result}");
                }
            }
            catch (Exception exception)
            {
                // Closes the wait form on failure as well, so it does not stay on screen after an
                // exception in the update.
                SplashScreenManager.CloseForm(false);
                MyInformation.Msg.ShowErrorMessageWithLog(exception);
            }
        }

        private void CbxSelectionChanged_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combo boxes share this handler, but it reads only cbxLabelAlign. A date-format
            // change therefore just re-applies the current alignment. Text such as "Center" parses
            // to HorzAlignment.Center and previews on the Root captions; text that fails to parse
            // leaves the alignment unchanged.
            var result = Enum.TryParse(cbxLabelAlign.SelectedText, out DevExpress.Utils.HorzAlignment alignment);
            if (result)
                Root.AppearanceItemCaption.TextOptions.HAlignment = alignment;
        }

        private void FntFont_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                // Applied immediately as a preview. FrmSettings_FormClosed restores the stored
                // font unless BtnOk_Click saved fontDialog1.Font first.
                WindowsFormsSettings.DefaultFont = fontDialog1.Font;
                WindowsFormsSettings.DefaultMenuFont = fontDialog1.Font;
                fntFont.Text = $@"{fontDialog1.Font.Name} {fontDialog1.Font.Size}";
            }
        }

        private void PropertyGridControl1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // The field name holds the option Id that FrmSettings_Load set when it built the
                // row. If no tracked option has that Id, nothing changes. A null value is stored
                // as null.
                var id = ElveVoLib.ElveVoNumbers.GetIntegerNumber(e.Row.Properties.FieldName, false);
                var opt = _ctx.option.FirstOrDefault(s => s.Id == id);
                if (opt != null)
                {
                    opt.Value = e.Value?.ToString();
                }
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception);
            }
        }

        private void PropertyGridControl1_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
        {
        }
    }
}
