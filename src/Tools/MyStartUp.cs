/*
 * Adds or removes an entry that starts the program when the current user signs in. It uses the
 * registry Run key when the platform is Win32NT, and an autostart desktop file otherwise. Both
 * methods derive the entry from EntryName, so deleting finds what creating made. Each method shows
 * success, or shows and logs its own error, instead of throwing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NorbeRia.Tools
{
    /// <summary>
    /// Starts the program when this user signs in: on Windows a value under the user's Run key; on
    /// Linux (Mono) an XDG autostart .desktop file in ~/.config/autostart.
    /// </summary>
    public static class MyStartUp
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// Spaces are removed, so a product name "My App" gives the entry "MyApp" and the file
        /// MyApp.desktop.
        /// </summary>
        private static string EntryName => Application.ProductName.Replace(" ", "");

        private static string DesktopFile
        {
            get
            {
                var config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
                // An unset or empty XDG_CONFIG_HOME falls back to .config in the home folder.
                if (string.IsNullOrEmpty(config))
                    config = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config");
                return Path.Combine(config, "autostart", EntryName + ".desktop");
            }
        }

        public static void CreateStartupFolderShortcut()
        {
            try
            {
                var exe = Application.ExecutablePath;
                if (IsWindows)
                {
                    // CreateSubKey opens the key or creates it. The path is quoted so that a path
                    // with spaces stays one command.
                    using (var key = Registry.CurrentUser.CreateSubKey(RunKey))
                        key.SetValue(EntryName, "\"" + exe + "\"");
                }
                else
                {
                    // Under Mono the program is started by the runtime that runs it now, with the
                    // path mapping its backslash paths need.
                    var mono = Process.GetCurrentProcess().MainModule?.FileName ?? "mono";
                    // WriteAllText does not create folders, so autostart is created first; an
                    // existing file is overwritten.
                    Directory.CreateDirectory(Path.GetDirectoryName(DesktopFile));
                    File.WriteAllText(DesktopFile,
                        "[Desktop Entry]\nType=Application\nName=" + Application.ProductName +
                        "\nPath=" + Path.GetDirectoryName(exe) +
                        "\nExec=env MONO_IOMAP=all \"" + mono + "\" \"" + exe + "\"\nTerminal=false\nX-GNOME-Autostart-enabled=true\n");
                }
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        public static void DeleteStartupFolderShortcuts()
        {
            try
            {
                if (IsWindows)
                {
                    // A missing key gives null and is skipped, and DeleteValue with false does not
                    // throw for a missing value. Removing an entry that was never made therefore
                    // still shows the success message.
                    using (var key = Registry.CurrentUser.OpenSubKey(RunKey, true))
                        key?.DeleteValue(EntryName, false);
                }
                else if (File.Exists(DesktopFile))
                {
                    File.Delete(DesktopFile);
                }
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }
    }
}
