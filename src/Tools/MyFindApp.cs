using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NorbeRia.Tools
{
    /// <summary>
    /// Finds an installed MySQL or MariaDB server by its server program (mysqld / mariadbd) in the
    /// usual install folders and on the PATH, on Windows and on Linux.
    /// </summary>
    public static class MyFindApp
    {
        /// <summary>
        /// True when a MySQL-compatible server (MariaDB included) is found. basePath is the install
        /// folder that holds bin (e.g. C:\Program Files\MySQL\MySQL Server 8.0, or /usr).
        /// The one caller asks for any server and reads only basePath: name and version stay null,
        /// appName and exactMatch are not looked at.
        /// </summary>
        public static bool IsApplicationInstalled(out string name, out string version, out string basePath,
            string appName, bool exactMatch)
        {
            name = version = basePath = null;
            var windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            var programs = windows ? new[] { "mysqld.exe", "mariadbd.exe" } : new[] { "mysqld", "mariadbd" };

            foreach (var bin in BinFolders(windows))
            {
                var server = programs.Select(p => Path.Combine(bin, p)).FirstOrDefault(File.Exists);
                if (server == null) continue;
                var home = Directory.GetParent(Path.GetFullPath(bin).TrimEnd(Path.DirectorySeparatorChar));
                basePath = home?.FullName ?? bin;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Windows: the bin folders under Program Files\MySQL\*, Program Files\MariaDB* (newest
        /// first); Linux: /usr/sbin, /usr/local/mysql/bin and the like; then every PATH folder.
        /// </summary>
        private static IEnumerable<string> BinFolders(bool windows)
        {
            if (windows)
            {
                foreach (var pf in new[] { Environment.SpecialFolder.ProgramFiles, Environment.SpecialFolder.ProgramFilesX86 }
                             .Select(Environment.GetFolderPath).Where(Directory.Exists).Distinct())
                {
                    var homes = new List<string>();
                    var mysql = Path.Combine(pf, "MySQL");
                    if (Directory.Exists(mysql)) homes.AddRange(Directory.GetDirectories(mysql));
                    homes.AddRange(Directory.GetDirectories(pf, "MariaDB*"));
                    foreach (var home in homes.OrderByDescending(h => h)) yield return Path.Combine(home, "bin");
                }
            }
            else
            {
                foreach (var dir in new[] { "/usr/sbin", "/usr/local/sbin", "/usr/local/mysql/bin", "/usr/local/mariadb/bin", "/opt/mysql/bin", "/opt/mariadb/bin" })
                    yield return dir;
            }

            foreach (var dir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
                if (dir.Trim() != "") yield return dir.Trim();
        }
    }
}
