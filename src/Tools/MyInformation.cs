using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ElveVoLib;
using NorbeRia.Data;

namespace NorbeRia.Tools
{
    /// <summary>
    /// What the running program shares between its windows: the signed-in user, the company row,
    /// the cached options and statuses, the message helper and the program's folders and files.
    /// </summary>
    public static class MyInformation
    {
        public static readonly ElveVoMessages Msg = new();
        public static readonly ElveVoMail ElveVoMail = new();

        public static user User { get; set; }
        public static company Info { get; set; }
        public static List<option> OptionList { get; set; } = new();
        public static List<status> StatusList { get; set; } = new();
        public static string LcCurrencyName { get; set; }
        public static bool IsRegistered { get; set; }
        public static FrmMain FrmMain { get; set; }

        // The online licence server (FireSharp); FrmMain asks it whether this copy may run.
        public static string FireBaseSecret => "";
        public static string FireBasePath => "https://licence.example/";

        public static string GridStylePath => Path.Combine(Application.StartupPath, "Styles") + Path.DirectorySeparatorChar;
        public static string ImagesPath => Path.Combine(Application.StartupPath, "Images") + Path.DirectorySeparatorChar;

        /// <summary>
        /// The file on a primary server that keeps the MySQL bin folder chosen in the wizard.
        /// </summary>
        public static string MySqlBinPath => Path.Combine(Application.StartupPath, "MySqlBinPath.txt");
        public static string MySqlPath { get; set; }
    }
}
