using System;
using System.Windows.Forms;
using NorbeRia.Tools;

namespace NorbeRia
{
    internal static class Program
    {
        /// <summary>
        /// The start: culture and localizers from the saved settings, then the splash window, which
        /// opens the setup wizard or the login.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MyFunctions.SetCulture();
            Application.Run(new FrmMainSplash());
        }
    }
}
