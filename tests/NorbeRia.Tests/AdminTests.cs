/*
 * Opens the administrative forms for users and privileges, password change, definitions, statuses,
 * account types, settings and company information, and drives them through their private handlers
 * called by name. The results are then checked in a fresh DbContext and in shared state such as
 * MyInformation and Settings. Type sets an editor's value and validates it at once, and Boxes
 * gathers every CheckBox under a control. The tests start from data already in the database, such
 * as user 1, whose password the password test expects to be "admin".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ElveVoLib;
using NorbeRia.Data;
using NorbeRia.General;
using NorbeRia.List;
using NorbeRia.Manage;
using NorbeRia.Properties;
using NorbeRia.Tools;
using NorbeRia.Uc;
using Xunit;
using static NorbeRia.Tools.MyTypes;

namespace NorbeRia.Tests
{
    public class AdminTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test first selects the database named
        /// after this class.
        /// </summary>
        public AdminTests() => TestDb.Use(nameof(AdminTests));

        private static void Type(BaseEdit edit, object value)
        {
            edit.EditValue = value;
            // DoValidate runs the editor's validation at once, so the value has been validated
            // before the save handler runs.
            edit.DoValidate();
        }

        private static CheckBox[] Boxes(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => x is CheckBox b ? new[] { b } : Boxes(x)).ToArray();

        [Fact]
        public void PrivilegesSavedForAUserDecideWhatTheUserMayDo()
        {
            using (var frm = Ui.Open(new FrmManageUser()))
            {
                // The first save, with every field empty, is refused and sets the required message
                // on the name editor.
                Ui.Call(frm, "BtnSave_Click");
                Assert.Equal(Resources.msg_Required, Ui.Get<TextEdit>(frm, "txtName").ErrorText);
                Ui.Get<TextEdit>(frm, "txtName").Text = "Bob";
                Ui.Get<TextEdit>(frm, "txtUsername").Text = "bob";
                Ui.Get<TextEdit>(frm, "txtPassword").Text = "pw";
                var boxes = Boxes(Ui.Get<TableLayoutPanel>(frm, "tblAllPrivileges"));
                // Each check box carries its privilege as its Tag, and these checks confirm that
                // boxes sit in their group's panel.
                Assert.Contains(boxes, b => (int)b.Tag == (int)Privilege.CompanyUsers && b.Parent == Ui.Get<FlowLayoutPanel>(frm, "flwCompany"));
                Assert.Contains(boxes, b => (int)b.Tag == (int)Privilege.VehicleView && b.Parent == Ui.Get<FlowLayoutPanel>(frm, "flwVehicles"));
                foreach (var b in boxes.Where(b => (int)b.Tag == (int)Privilege.CompanyInformation || (int)b.Tag == (int)Privilege.AccountView))
                    b.Checked = true;
                Ui.Call(frm, "BtnSave_Click");
            }

            user bob;
            using (var db = new DbContext())
                bob = db.user.Single(u => u.Username == "bob");
            // The two checked privileges are saved as their tags joined by a comma, and the user
            // is saved as active.
            Assert.Equal("100,200", bob.Privileges);
            Assert.True(bob.Active);
            Assert.NotEqual("pw", bob.Password);
            // The password is not stored as typed, but CheckPassword still accepts "pw" against
            // the stored value.
            Assert.True(MyFunctions.CheckPassword("pw", bob.Password));

            // Making bob the current user means the HavePrivilege checks below are asked for bob.
            MyInformation.User = bob;
            // Opened again, the form shows the saved choice; Select all then gives every privilege.
            using (var frm = Ui.Open(new FrmManageUser(bob.Id)))
            {
                var boxes = Boxes(Ui.Get<TableLayoutPanel>(frm, "tblAllPrivileges"));
                Assert.Equal(new[] { 100, 200 }, boxes.Where(b => b.Checked).Select(b => (int)b.Tag).OrderBy(t => t));
                // Select all checks every box, so after the save bob also holds privileges that
                // were never checked one by one.
                Ui.Get<CheckBox>(frm, "chkSelectAll").Checked = true;
                Ui.Call(frm, "BtnSave_Click");
            }
            Assert.True(MyFunctions.HavePrivilege(Privilege.CompanyUsers));
            Assert.True(MyFunctions.HavePrivilege(Privilege.Alerts));
        }

        [Fact]
        public void PasswordIsChangedOnlyWithTheOldOneAndTwoMatchingNewOnes()
        {
            using (var frm = Ui.Open(new FrmChangePassword()))
            {
                void Change(string old, string now, string confirm)
                {
                    Ui.Get<TextEdit>(frm, "txtOld").Text = old;
                    Ui.Get<TextEdit>(frm, "txtNew").Text = now;
                    Ui.Get<TextEdit>(frm, "txtConfirm").Text = confirm;
                    // The shown messages are cleared before each save, so each assert sees only
                    // the messages of that attempt.
                    ElveVoMessages.Shown.Clear();
                    Ui.Call(frm, "BtnSave_Click");
                }

                Change("wrong", "s3cret", "s3cret");
                Assert.Equal(new[] { "Wrong password" }, ElveVoMessages.Shown);
                Change("admin", "s3cret", "other");
                Assert.Equal(new[] { "The new passwords do not match" }, ElveVoMessages.Shown);
                Change("admin", "", "");
                Assert.Equal(Resources.msg_Required, Ui.Get<TextEdit>(frm, "txtNew").ErrorText);
                // None of the refused attempts changed the stored password, which still matches
                // "admin".
                using (var db = new DbContext())
                    Assert.True(MyFunctions.CheckPassword("admin", db.user.Single(u => u.Id == 1).Password));

                Change("admin", "s3cret", "s3cret");
                // A save that passes every check closes the form with OK and stores the new
                // password in a form other than plain text.
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            using (var db = new DbContext())
            {
                var stored = db.user.Single(u => u.Id == 1).Password;
                Assert.NotEqual("s3cret", stored);
                Assert.True(MyFunctions.CheckPassword("s3cret", stored));
            }
        }

        [Fact]
        public void DefinitionsAreAddedRenamedAndKeptWhileUsed()
        {
            using (var frm = Ui.Open(new FrmDefinitions(DefinitionGroup.Mark)))
            {
                // The double-click adds a new row and focuses it, and the name is then typed into
                // that row through the grid view.
                Ui.Call(frm, "GridControl1_DoubleClick");
                var view = Ui.Get<GridView>(frm, "gridView1");
                view.SetRowCellValue(view.FocusedRowHandle, Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(frm, "colName"), "Volvo");
                Ui.Call(frm, "BtnSave_Click");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            int id;
            using (var db = new DbContext())
            {
                var volvo = db.definition.Single(d => d.Name == "Volvo");
                Assert.Equal((int)DefinitionGroup.Mark, volvo.Did);
                // A vehicle that refers to the new definition keeps the row in use for the rest of
                // the test.
                db.vehicle.Add(new vehicle { Name = "Truck", StatusId = 20, definition2 = volvo });
                db.SaveChanges();
                id = volvo.Id;
            }

            // Reopened, the group holds a saved row: a new row is added beside it.
            using (var frm = Ui.Open(new FrmDefinitions(DefinitionGroup.Mark)))
            {
                var bdg = Ui.Get<BindingSource>(frm, "BdgDefinition");
                bdg.Position = bdg.List.Cast<definition>().ToList().FindIndex(d => d.Id == id);
                var view = Ui.Get<GridView>(frm, "gridView1");
                var colName = Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(frm, "colName");
                // The saved row is renamed in place, and the double-click then adds another row
                // beside it.
                view.SetRowCellValue(bdg.Position, colName, "Scania");
                Ui.Call(frm, "GridControl1_DoubleClick");
                view.SetRowCellValue(view.FocusedRowHandle, colName, "MAN");
                Ui.Call(frm, "BtnSave_Click");
            }
            using (var db = new DbContext())
            {
                // The vehicle still points to the same definition row, which now carries the new
                // name.
                Assert.Equal("Scania", db.vehicle.Include("definition2").Single().definition2.Name);
                Assert.Equal(new[] { "MAN", "Scania" }, db.definition.Where(d => d.Did == (int)DefinitionGroup.Mark).Select(d => d.Name).OrderBy(n => n).ToArray());
            }

            ElveVoMessages.Shown.Clear();
            using (var frm = Ui.Open(new FrmDefinitions(DefinitionGroup.Mark)))
            {
                var bdg = Ui.Get<BindingSource>(frm, "BdgDefinition");
                bdg.Position = bdg.List.Cast<definition>().ToList().FindIndex(d => d.Id == id);
                // Deleting a row a vehicle still uses makes the save fail; the form then stays
                // without an OK result.
                Ui.Call(frm, "BtnDelete_Click");
                Ui.Call(frm, "BtnSave_Click");
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            }
            // The save's error (the row is still used) is shown as it comes.
            Assert.StartsWith("An error occurred while updating the entries", ElveVoMessages.Shown.Single());
            using (var db = new DbContext())
                Assert.True(db.definition.Any(d => d.Id == id));
        }

        [Fact]
        public void StatusAndAccountTypeAreRenamedAndSaved()
        {
            using (var frm = Ui.Open(new FrmStatus()))
            {
                // The name is changed on the bound object itself, as an edit in the grid would
                // change it.
                var active = Ui.Get<BindingSource>(frm, "BdgRows").List.Cast<status>().Single(s => s.Id == (int)Status.VehicleStatusActive);
                active.Name = "On the road";
                Ui.Call(frm, "BtnSave_Click");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // After the save, MyInformation.StatusList holds the new name, so the save also
            // refreshes that shared list.
            Assert.Equal("On the road", MyInformation.StatusList.Single(s => s.Id == (int)Status.VehicleStatusActive).Name);

            using (var frm = Ui.Open(new FrmAccountType()))
            {
                Ui.Get<BindingSource>(frm, "BdgRows").List.Cast<account_type>().Single(t => t.Id == (int)TypeAccount.Driver).Name = "Chauffeur";
                Ui.Call(frm, "BtnSave_Click");
            }
            using (var db = new DbContext())
            {
                Assert.Equal("On the road", db.status.Single(s => s.Id == (int)Status.VehicleStatusActive).Name);
                Assert.Equal("Chauffeur", db.account_type.Single(t => t.Id == (int)TypeAccount.Driver).Name);
            }
        }

        [Fact]
        public void SettingsSaveTheChosenFontAndAnOption()
        {
            // The default font and both cultures are captured so that the finally block restores
            // them, whatever the dialog changes.
            var font = WindowsFormsSettings.DefaultFont;
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // The option starts out false, and the font starts out as sans serif at 9 points.
                Assert.False(MyFunctions.GetOptionBool(Options.ShowAlertsByDays));
                Settings.Default.MyFont = new Font(FontFamily.GenericSansSerif, 9f);
                using (var frm = new FrmSettings())
                {
                    // Driven from the dialog's own message loop, as the user's clicks are.
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    // Starting the timer on Shown makes the ticks run inside ShowDialog's message
                    // loop.
                    frm.Shown += (_, _) => timer.Start();
                    timer.Tick += (_, _) =>
                    {
                        timer.Stop();
                        // The user's edit of the option's row, as the property grid reports it.
                        var pgc = Ui.Get<DevExpress.XtraVerticalGrid.PropertyGridControl>(frm, "propertyGridControl1");
                        var grid = Ui.Get<PropertyGrid>(pgc, "Grid");
                        // The option's row is found from the grid's root by a property name equal
                        // to the option's number as text.
                        var item = Root(grid.SelectedGridItem).GridItems.Cast<GridItem>().Single(i => i.PropertyDescriptor.Name == ((int)Options.ShowAlertsByDays).ToString());
                        Assert.Equal(typeof(bool), item.PropertyDescriptor.PropertyType);
                        item.PropertyDescriptor.SetValue(grid.SelectedObject, true);
                        // The value is written through the property descriptor, and the change
                        // event is raised so the form's handler sees the edit.
                        Ui.Call(pgc, "OnPropertyValueChanged", grid, new PropertyValueChangedEventArgs(item, false));
                        // A font picked in the font dialog is previewed as the default font; then OK.
                        Ui.Get<FontDialog>(frm, "fontDialog1").Font = WindowsFormsSettings.DefaultFont = new Font(FontFamily.GenericSerif, 10f);
                        Ui.Call(Ui.Get<SimpleButton>(frm, "btnOk"), "OnClick", EventArgs.Empty);
                    };
                    // ShowDialog returns only after the OK click made in the tick closes the
                    // dialog.
                    Assert.Equal(DialogResult.OK, frm.ShowDialog());
                    timer.Dispose();
                }
                Assert.True(MyFunctions.GetOptionBool(Options.ShowAlertsByDays));
                using (var db = new DbContext())
                    Assert.Equal("True", db.option.Single(o => o.Id == (int)Options.ShowAlertsByDays).Value);
                Assert.Equal(10f, Settings.Default.MyFont.Size);
                Assert.Equal(FontFamily.GenericSerif.Name, Settings.Default.MyFont.FontFamily.Name);
                // The saved font is the serif font at 10 points that was previewed, and it stays
                // the default font.
                Assert.Equal(Settings.Default.MyFont, WindowsFormsSettings.DefaultFont);
            }
            finally
            {
                WindowsFormsSettings.DefaultFont = font;
                // The thread defaults are restored as well, so threads started after this test get
                // the same cultures again.
                Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture = uiCulture;
            }
        }

        /// <summary>
        /// Walks up the Parent links until an item without a parent is reached, which is the grid's
        /// top item.
        /// </summary>
        private static GridItem Root(GridItem item) => item.Parent == null ? item : Root(item.Parent);

        [Fact]
        public void CompanyNameIsRequiredAndTheSavedLogoReachesTheHomeView()
        {
            using (var frm = Ui.Open(new FrmInformation()))
            {
                var name = Ui.Get<TextEdit>(frm, "Name1TextEdit");
                Type(name, "");
                Ui.Call(frm, "BtnSave_Click");
                Assert.Equal(Resources.Required_msg, name.ErrorText);
                // An empty company name is refused with the required message, and the form stays
                // open.
                Assert.True(frm.Visible);

                Type(name, "Acme Fleet");
                Type(Ui.Get<TextEdit>(frm, "Address1TextEdit"), "1 Depot Road");
                var logo = Ui.Get<PictureEdit>(frm, "LogoPictureEdit");
                // A 40 by 30 bitmap serves as the logo, and the save stores it as non-empty bytes.
                logo.Image = new Bitmap(40, 30);
                logo.DoValidate();
                Ui.Call(frm, "BtnSave_Click");
            }
            // After the save, MyInformation.Info holds the new name.
            Assert.Equal("Acme Fleet", MyInformation.Info.Name1);
            using (var db = new DbContext())
            {
                var company = db.company.Single();
                Assert.Equal("1 Depot Road", company.Address1);
                Assert.NotEmpty(company.Logo);
            }
            using (var home = new UcHome())
            {
                // LoadImage on a new home view shows the saved logo at its original 40 by 30 size.
                home.LoadImage();
                Assert.Equal(new Size(40, 30), Ui.Get<PictureBox>(home, "imgLogo1").Image.Size);
            }
        }
    }
}
