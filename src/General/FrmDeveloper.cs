/*
 * Builds a plain-text report once on load and shows it in a read-only monospaced memo. A local
 * helper pads every label to 22 characters so the colons line up under the fixed-width font. Blank
 * lines split the report into program, machine, database settings and folders. Everything is read
 * from Settings.Default, MyInformation, MyFunctions and the ElveVo helpers, and nothing is written
 * back. The wait cursor is restored in finally, so it is reset even when one of the lookups
 * throws.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElveVoLib;
using NorbeRia.Properties;
using NorbeRia.Tools;

namespace NorbeRia.General
{
    /// <summary>
    /// Developer window behind the daily pass code: a read-only sheet of what this copy runs with
    /// (versions, machine, licence state, connection settings without credentials, folders).
    /// </summary>
    public class FrmDeveloper : XtraForm
    {
        private MemoEdit memInfo;
        private SimpleButton btnClose;

        public FrmDeveloper()
        {
            InitializeComponent();
            MyStyles.ApplyFormStyle(this);
        }

        private void FrmDeveloper_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var s = Settings.Default;
                var sb = new StringBuilder();
                // For example, "Server" becomes "Server" plus 16 spaces, then ": " and the value;
                // a null value adds nothing after the colon, and a label longer than 22 characters
                // is not cut.
                void Line(string name, object value) => sb.AppendLine(name.PadRight(22) + ": " + value);
                Line("Product", Application.ProductName + " " + Application.ProductVersion);
                Line("Saved version", s.Version);
                // The Mono runtime is recognised by its Mono.Runtime type; on any other runtime
                // GetType returns null and nothing is added.
                Line("Runtime", Environment.Version + (Type.GetType("Mono.Runtime") != null ? " (Mono)" : ""));
                Line("Registered", MyInformation.IsRegistered);
                Line("Serial", ElveVoSerials.GetSerialNumber());
                Line("Online allowed", s.FirebaseAllowed);
                // The null check lets the window open before anyone has signed in; the line is
                // then left blank.
                Line("User", MyInformation.User?.Username);
                sb.AppendLine();
                Line("Machine", MyFunctions.GetName());
                // When GetOsFriendlyName returns null, the framework's own OS version text is
                // shown instead.
                Line("OS", MyFunctions.GetOsFriendlyName() ?? Environment.OSVersion.ToString());
                Line("IP address", MyFunctions.GetIpAddress());
                Line("MAC address", MyFunctions.GetMacAddress());
                sb.AppendLine();
                Line("Server", s.DbIP + ":" + s.DbPort);
                Line("Database", s.DbName);
                Line("Character set", s.DbCharacterSet);
                Line("Primary server", s.IsPrimaryServer);
                Line("Automatic setup", s.IsAutomatic);
                Line("MySQL as service", s.MySqlAsService);
                Line("Run patches always", s.RunPatchesAlways);
                Line("Refresh after CRUD", s.RefreshAfterCrud);
                Line("Culture", s.CultureUI);
                sb.AppendLine();
                Line("Startup path", Application.StartupPath);
                Line("Backup path", s.BackupPath);
                Line("MySQL bin path", MyInformation.MySqlPath);
                Line("Grid layouts", MyInformation.GridStylePath);
                Line("Images", MyInformation.ImagesPath);
                Line("Error log", ElveVoMessages.LogFile);
                memInfo.Text = sb.ToString();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            memInfo = new MemoEdit();
            btnClose = new SimpleButton();
            SuspendLayout();
            // memInfo
            memInfo.Name = "memInfo";
            memInfo.Dock = DockStyle.Fill;
            memInfo.Font = new Font(FontFamily.GenericMonospace, 9f);
            memInfo.Properties.ReadOnly = true;
            // btnClose
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.Height = 32;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.ImageOptions.Image = Resources.cancel_16x16;
            // FrmDeveloper
            CancelButton = btnClose;
            Shown += (_, _) => btnClose.Focus();
            ClientSize = new Size(620, 520);
            Controls.Add(memInfo);
            Controls.Add(btnClose);
            Name = "FrmDeveloper";
            Text = "Developer";
            Load += FrmDeveloper_Load;
            ResumeLayout(false);
        }
    }
}
