using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorbeRia.Tools;

namespace NorbeRia
{
    internal static class Program
    {
        /// <summary>
        /// The start: culture, font and localizers from the saved settings, then the splash window, which
        /// opens the setup wizard or the login.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MyFunctions.SetCulture();
            // The font chosen in Settings, as FrmSettings puts it back when it closes.
            WindowsFormsSettings.DefaultFont = Properties.Settings.Default.MyFont;
            WindowsFormsSettings.DefaultMenuFont = Properties.Settings.Default.MyFont;
            // Mono's Application.Exit called inside a dialog (the setup wizard) closes every form but
            // leaves the main loop running and idle: the program ends once no form is left.
            var exitCheck = new Timer { Interval = 500, Enabled = true };
            exitCheck.Tick += (_, _) => { if (Application.OpenForms.Count == 0) Environment.Exit(0); };
            // As on .NET, an error a handler leaves uncaught is shown and the program goes on (Mono
            // would end it).
            Application.ThreadException += (_, e) => MyInformation.Msg.ShowErrorMessageWithLog(e.Exception);
            Application.Run(new FrmMainSplash());
        }
    }
}
