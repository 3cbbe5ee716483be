// Stand-in for the maker's ElveVoLib helpers: number parsing, machine serial, MySQL paths, check boxes, Windows service steps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ElveVoLib
{
    public static class ElveVoNumbers
    {
        // The whole number in value (a number, or text such as "12" or "12.7"); 0 when there is none.
        public static int GetIntegerNumber(object value, bool showError = false)
        {
            try
            {
                switch (value)
                {
                    case null: case DBNull _: return 0;
                    case string s:
                        s = s.Trim();
                        if (s == "") return 0;
                        if (int.TryParse(s, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out var i) ||
                            int.TryParse(s, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out i)) return i;
                        if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out var d) ||
                            decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return (int)d;
                        if (showError) new ElveVoMessages().ShowErrorMessage($"'{s}' is not a number.");
                        return 0;
                    default:
                        return (int)Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                if (showError) new ElveVoMessages().ShowErrorMessage(ex.Message);
                return 0;
            }
        }
    }

    public static class ElveVoSerials
    {
        private static string _serial;

        // A serial for this machine: a hash of its machine id (Linux machine-id file or Windows
        // MachineGuid, else the first network card address) and its name, as XXXX-XXXX-XXXX-XXXX-XXXX.
        public static string GetSerialNumber()
        {
            if (_serial != null) return _serial;
            using var sha = SHA256.Create();
            var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(MachineId() + "|" + Environment.MachineName.ToUpperInvariant()));
            var hex = BitConverter.ToString(hash, 0, 10).Replace("-", "");
            return _serial = string.Join("-", Enumerable.Range(0, 5).Select(i => hex.Substring(i * 4, 4)));
        }

        private static string MachineId()
        {
            foreach (var file in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                try { if (File.Exists(file)) { var id = File.ReadAllText(file).Trim(); if (id != "") return id; } }
                catch (Exception) { }
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                try
                {
                    using var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
                    if (key?.GetValue("MachineGuid") is string guid && guid != "") return guid;
                }
                catch (Exception) { }
            try
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString()).Where(m => m.Trim('0') != "")
                    .OrderBy(m => m).FirstOrDefault() ?? "";
            }
            catch (Exception) { return ""; }
        }
    }

    public static class ElveVoFunctions
    {
        // The folder that holds the mysql client: a MySQL/MariaDB install under Program Files, or
        // on the PATH; "" when none is found.
        public static string GetMySqlBinPath()
        {
            var windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            var exe = windows ? "mysql.exe" : "mysql";
            var dirs = new List<string>();
            if (windows)
                foreach (var pf in new[] { Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) })
                    foreach (var vendor in new[] { "MySQL", "MariaDB" })
                    {
                        if (pf == "" || !Directory.Exists(pf)) continue;
                        foreach (var top in Directory.GetDirectories(pf, vendor + "*"))
                        {
                            dirs.Add(Path.Combine(top, "bin"));
                            dirs.AddRange(Directory.GetDirectories(top).OrderByDescending(d => d).Select(d => Path.Combine(d, "bin")));
                        }
                    }
            dirs.AddRange((Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator).Where(d => d != ""));
            return dirs.FirstOrDefault(d => File.Exists(Path.Combine(d, exe))) ?? "";
        }

        // Checks every check box under parent whose Tag is one of the numbers in ids.
        public static void SetCheckboxStateToTrue(Control parent, IEnumerable<int> ids)
        {
            var set = new HashSet<int>(ids ?? Enumerable.Empty<int>());
            foreach (var box in CheckBoxes(parent))
                if (box.Tag != null && set.Contains(ElveVoNumbers.GetIntegerNumber(box.Tag))) box.Checked = true;
        }

        // Sets every check box under parent to state.
        public static void ChangeCheckBoxState(Control parent, bool state)
        {
            foreach (var box in CheckBoxes(parent)) box.Checked = state;
        }

        private static IEnumerable<CheckBox> CheckBoxes(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is CheckBox box) yield return box;
                foreach (var inner in CheckBoxes(c)) yield return inner;
            }
        }
    }

    // Windows service steps for MySQL. This build runs where there are no Windows services: no
    // service exists or runs, and none can be made; the database server is run by the system.
    public static class ElveVoMySQLService
    {
        public static bool ServiceExists(string serviceName) => false;

        public static bool ServiceIsRunning(string serviceName) => false;

        public static bool StartService(string serviceName) => false;

        public static bool StopService(string serviceName) => false;

        public static bool CreateMySQLService(string mySqlBinPath)
        {
            new ElveVoMessages().ShowWarningMessage(
                "Windows services are not available on this system, so no MySQL service was created.\r\n" +
                "Start the MySQL/MariaDB server with the system's own service manager.");
            return false;
        }

        public static bool RemoveMySQLService(string serviceName, string mySqlBinPath) => false;
    }
}
