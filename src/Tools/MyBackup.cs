/*
 * Backs up the MySQL database to a file and restores it from one, using MySqlBackup to produce and
 * replay the SQL dump. The five public methods only choose how the path is found: a file dialog, a
 * dated name or a given name. Each then passes flags to BackupDb or RestoreDb. Both of those
 * follow the same flow: ensure the backup folder exists, resolve the path, optionally show a wait
 * splash, then export or import over a new connection. With encryption on, the dump is held in
 * memory and passed through ElveVoCodec. Backup compresses then encrypts, and restore decrypts
 * then decompresses, so the two orders must stay mirrored.
 */
using ElveVoLib;
using NorbeRia.General;
using NorbeRia.Properties;
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using MySql.Data.MySqlClient;

namespace NorbeRia.Tools
{
    internal static class MyBackup
    {
        #region MethodsPublic

        // Backup
        public static void BackupByFileDialog(Form parentForm, bool useProgress = true, bool useEncryption = true)
        {
            // Overwrite is fixed to true here, and fileName is empty because the path comes from
            // the dialog.
            BackupDb(true, false, false, "", useProgress, useEncryption, true, parentForm);
        }

        public static void BackupByDate(Form parentForm, string dbName, bool useProgress = true,
            bool useEncryption = true, bool overwrite = true)
        {
            // dbName is only appended after today's date to form the file name; the connection
            // used for the export is built the same way for every call.
            BackupDb(false, true, false, dbName, useProgress, useEncryption, overwrite, parentForm);
        }

        public static void BackupByFileName(Form parentForm, string otherFileName, bool useProgress = true,
            bool useEncryption = true, bool overwrite = true)
        {
            // No date is added; the given name is placed under BackupPath with the .elvevo
            // extension appended.
            BackupDb(false, false, true, otherFileName, useProgress, useEncryption, overwrite, parentForm);
        }

        // Restore
        public static bool RestoreByFileDialog(Form parentForm, bool useProgress = true, bool useEncryption = true,
            bool exportEncryptedFile = false)
        {
            // exportEncryptedFile only has an effect when useEncryption is true; the decrypted
            // dump is then written to the desktop and nothing is imported.
            return RestoreDb(parentForm, true, false, "", useProgress, useEncryption, exportEncryptedFile);
        }

        public static bool RestoreByFileName(Form parentForm, string fileName, bool useProgress = true,
            bool useEncryption = true)
        {
            // This path never exports to the desktop, since exportEncryptedFile keeps its default
            // of false.
            return RestoreDb(parentForm, false, true, fileName, useProgress, useEncryption);
        }

        #endregion MethodsPublic

        #region MethodsPrivate

        /// <summary>
        /// The public callers set exactly one of the three path flags; with none set, filePath
        /// stays empty and the method returns without writing. Exceptions are shown with a logged
        /// message and then rethrown, so callers still see the failure.
        /// </summary>
        private static void BackupDb(bool userChoosePath, bool withCurrentDate, bool useOtherFileName,
            string fileName, bool useProgress, bool useEncryption, bool overwrite, Form parentForm)
        {
            try
            {
                string filePath = "";

                // Created up front so that files built from BackupPath by Path can be written.
                if (!Directory.Exists(Settings.Default.BackupPath))
                    Directory.CreateDirectory(Settings.Default.BackupPath);

                if (userChoosePath)
                {
                    // The default name is the current time down to the minute in yyyy_MM_dd_HH_mm
                    // form. The chosen extension does not change the file's format, which depends
                    // only on useEncryption.
                    SaveFileDialog fd = new SaveFileDialog
                    {
                        Filter = "Elvevo File (*.elvevo)|*.elvevo|SQL File(*.sql)|*.sql",
                        FilterIndex = 0,
                        RestoreDirectory = true,
                        FileName = $"{DateTime.Now:yyyy_MM_dd_HH_mm}"
                    };
                    if (fd.ShowDialog() == DialogResult.OK) filePath = fd.FileName;
                }
                else if (withCurrentDate)
                {
                    filePath = Path(true, fileName);
                }
                else if (useOtherFileName)
                {
                    filePath = Path(false, fileName);
                }

                // A cancelled dialog leaves the path empty, so nothing is exported.
                if (string.IsNullOrEmpty(filePath)) return;

                // With overwrite false, an existing backup is kept and the call does nothing.
                if (!overwrite && File.Exists(filePath)) return;

                if (useProgress)
                {
                    SplashScreenManager.ShowForm(parentForm, typeof(FrmWait), true, true, false);
                }

                // Only filled when encrypting; otherwise the export goes straight to the file.
                var ms = new MemoryStream();
                using (var cn =
                       new MySqlConnection(MyConnection.ConString(true, "", "", "", "", false)))
                {
                    using (var cmd = new MySqlCommand())
                    {
                        using (var mb = new MySqlBackup(cmd))
                        {
                            cmd.Connection = cn;
                            cn.Open();
                            mb.ExportInfo.MaxSqlLength = 134217728;

                            // Without encryption the dump is written as plain SQL to filePath;
                            // with it, the dump stays in memory for the steps after the connection
                            // closes.
                            if (!useEncryption)
                                mb.ExportToFile(filePath);
                            else
                                mb.ExportToMemoryStream(ms);

                            cn.Close();
                        }
                    }
                }

                // Plain exports are already on disk at this point.
                if (!useEncryption) return;

                byte[] bytes = ms.ToArray();
                // Compression comes before encryption here, and RestoreDb must undo them in
                // reverse order: decrypt first, then decompress.
                bytes = ElveVoCodec.CompressData(bytes);
                bytes = ElveVoCodec.AES_Encrypt(bytes, "BACKUP_KEY_PLACEHOLDER");
                // WriteAllBytes replaces any existing file at filePath.
                File.WriteAllBytes(filePath, bytes);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                throw;
            }
            finally
            {
                // Runs after success, early return and failure alike, so the splash does not stay
                // open.
                if (useProgress) SplashScreenManager.CloseForm(false);
            }
        }

        /// <summary>
        /// Returns true after a successful import or desktop export. Returns false when no path was
        /// chosen or the import failed; unlike BackupDb, it reports exceptions and does not rethrow
        /// them.
        /// </summary>
        private static bool RestoreDb(Form parentForm, bool userChoosePath, bool useOtherFileName, string fileName,
            bool useProgress, bool useEncryption, bool exportEncryptedFile = false)
        {
            // Declared outside the try so the catch block can retry with the decrypted text.
            byte[] encryptedBytes = null;
            try
            {
                string filePath = "";

                if (!Directory.Exists(Settings.Default.BackupPath))
                    Directory.CreateDirectory(Settings.Default.BackupPath);

                if (userChoosePath)
                {
                    OpenFileDialog fd = new OpenFileDialog
                    {
                        Filter = "Elvevo File (*.elvevo)|*.elvevo|SQL File(*.sql)|*.sql",
                        FilterIndex = 0,
                        RestoreDirectory = true
                    };
                    if (fd.ShowDialog() == DialogResult.OK) filePath = fd.FileName;
                }
                else if (useOtherFileName)
                {
                    filePath = Path(false, fileName);
                }

                // Returning before the splash is shown means a cancelled dialog neither imports
                // nor shows progress.
                if (string.IsNullOrEmpty(filePath)) return false;


                if (useProgress)
                {
                    SplashScreenManager.ShowForm(parentForm, typeof(FrmWait), true, true, false);
                }

                var ms = new MemoryStream();
                if (useEncryption)
                {
                    // Each step reassigns the same variable. If decryption or decompression
                    // throws, it still holds the output of the last step that succeeded, and the
                    // retry below imports those bytes as text.
                    encryptedBytes = File.ReadAllBytes(filePath);
                    encryptedBytes = ElveVoCodec.AES_Decrypt(encryptedBytes, "BACKUP_KEY_PLACEHOLDER");
                    encryptedBytes = ElveVoCodec.DecompressData(encryptedBytes);
                    ms = new MemoryStream(encryptedBytes);

                    // Writes the decrypted dump to a desktop file named by today's date, replacing
                    // one saved earlier the same day, and returns without importing. The finally
                    // block still closes the splash.
                    if (exportEncryptedFile)
                    {
                        string content = System.Text.Encoding.UTF8.GetString(encryptedBytes);
                        string desktop = $@"{System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop)}\{DateTime.Now:yyyy-MM-dd}.sql";
                        File.WriteAllText(desktop, content);
                        MyInformation.Msg.ShowInfoMessage("File saved to desktop");
                        return true;
                    }
                }


                using (var cn =
                       new MySqlConnection(MyConnection.ConString(true, "", "", "", "", false)))
                {
                    using (var cmd = new MySqlCommand())
                    {
                        using (var mb = new MySqlBackup(cmd))
                        {
                            cmd.Connection = cn;
                            cn.Open();
                            mb.ExportInfo.MaxSqlLength = 134217728;

                            // Unencrypted restores read the file directly as SQL.
                            if (!useEncryption)
                                mb.ImportFromFile(filePath);
                            else
                            {
                                mb.ImportFromMemoryStream(ms);
                            }

                            cn.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);

                // A retry is offered only when reading the encrypted file succeeded. It decodes
                // the bytes as UTF-8 and imports them as a string instead of from the stream.
                if (useEncryption && encryptedBytes != null)
                {
                    DialogResult res = MyInformation.Msg.ShowQuestionMessage("Retry?");
                    try
                    {
                        // Choosing No returns false; the finally block still runs.
                        if (res == DialogResult.No) return false;
                        Cursor.Current = Cursors.WaitCursor;
                        string content = System.Text.Encoding.UTF8.GetString(encryptedBytes);
                        using (var cn =
                               new MySqlConnection(MyConnection.ConString(true, "", "", "", "", false)))
                        {
                            using (var cmd = new MySqlCommand())
                            {
                                using (var mb = new MySqlBackup(cmd))
                                {
                                    cmd.Connection = cn;
                                    cn.Open();
                                    mb.ExportInfo.MaxSqlLength = 134217728;
                                    mb.ImportFromString(content);
                                    cn.Close();
                                }
                            }
                        }

                        Cursor.Current = Cursors.Default;
                        MyInformation.Msg.ShowOkMessage();
                        return true;
                    }
                    catch (Exception retryEx)
                    {
                        // The cursor is reset here too, since the import may throw before the
                        // reset in the try block.
                        Cursor.Current = Cursors.Default;
                        MyInformation.Msg.ShowErrorMessageWithLog(retryEx);
                    }
                }

                return false;
            }
            finally
            {
                if (useProgress) SplashScreenManager.CloseForm(false);
            }

            // Reached only when the import in the try block completed.
            return true;
        }

        /// <summary>
        /// The backup folder and the name are joined by plain concatenation, so BackupPath must end
        /// with a separator. For example, "C:\Bk\" with the date 2024-05-01 and name "db" gives
        /// "C:\Bk\2024-05-01db.elvevo".
        /// </summary>
        private static string Path(bool withCurrentDate, string fileName)
        {
            string fileTitle = Settings.Default.BackupPath;
            if (withCurrentDate) fileTitle += DateTime.Now.ToString("yyyy-MM-dd");
            // A null name behaves like an empty one here, since concatenating null adds nothing.
            if (fileName != "") fileTitle += fileName;
            // The extension is always appended, so a name such as "x.sql" becomes "x.sql.elvevo".
            fileTitle += ".elvevo";

            return fileTitle;
        }

        #endregion MethodsPrivate
    }
}
