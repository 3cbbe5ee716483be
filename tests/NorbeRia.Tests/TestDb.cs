using System.Linq;
using System.Windows.Forms;
using ElveVoLib;
using NorbeRia.Properties;
using NorbeRia.Tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorbeRia.Tests
{
    /// <summary>
    /// Points the program at a fresh database of the test's own on the local MariaDB, made by the
    /// program's own schema script and patches as the splash worker makes it, and signs in the admin.
    /// Message boxes are answered Yes/OK and recorded instead of shown.
    /// </summary>
    public static class TestDb
    {
        public static void Use(string name)
        {
            ElveVoMessages.DefaultAnswer = DialogResult.Yes;
            ElveVoMessages.Answers.Clear();
            ElveVoMessages.Shown.Clear();
            MyInformation.IsRegistered = false;
            Settings.Default.Reset(); // what an earlier test saved (the wizard's Finish) is not kept
            Settings.Default.DbName = "norberia_test_" + name.ToLowerInvariant();
            Settings.Default.RefreshAfterCrud = true;
            MyConnection.ExecuteQuery(MyConnection.ConString(false), $"DROP DATABASE IF EXISTS `{Settings.Default.DbName}`;");
            MyConfigManager.ModifyConfigurationManager();
            MyConnection.RunTransaction(MyConnection.ConString(false), MyConnection.Query());
            MyPatches.RunPatches();
            using (var db = new DbContext())
            {
                MyInformation.User = db.user.First(u => u.Id == 1);
                MyInformation.Info = db.company.First();
                MyInformation.OptionList = db.option.ToList();
                MyInformation.StatusList = db.status.ToList();
            }
        }

        /// <summary>A control and every control inside it.</summary>
        public static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
