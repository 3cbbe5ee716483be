/*
 * Static helpers for a WinForms and DevExpress desktop app. They cover grid layout persistence to
 * XML, machine and network lookups, option and privilege checks against MyInformation and the
 * database, password hashing, small modal input dialogs, thread-marshalled control updates and
 * culture setup. Grid settings round-trip through WriteGridViewSetting and
 * ReadDataGridViewSetting, which must agree on the child-element order of each column node. Option
 * getters read MyInformation.OptionList, so it must be loaded before they are called, while
 * privilege checks reload the current user's row on every call. Most methods catch exceptions and
 * then either log them through MyInformation.Msg or return null, false, 0 or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using ElveVoLib;
using NorbeRia.Data;
using NorbeRia.Localizer;
using NorbeRia.Properties;
using DevExpress.Utils.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraSplashScreen;
using ErrorProvider = System.Windows.Forms.ErrorProvider;

namespace NorbeRia.Tools
{
    public class MyFunctions
    {
        /// <summary>
        /// Pairs with ShowProgressPanel; the null check lets callers pass a handle that was never
        /// shown.
        /// </summary>
        public static void CloseProgressPanel(IOverlaySplashScreenHandle handle)
        {
            if (handle != null)
                SplashScreenManager.CloseOverlayForm(handle);
        }

        /// <summary>
        /// Returns the handle that CloseProgressPanel needs to remove this overlay.
        /// </summary>
        public static IOverlaySplashScreenHandle ShowProgressPanel(Control control)
        {
            return SplashScreenManager.ShowOverlayForm(control);
        }

        public static void ReadDataGridViewSetting(DataGridView dgv, string fileName)
        {
            try
            {
                // Settings live under the Grid folder beside the executable, one XML file per
                // fileName; a missing file leaves the grid's current layout untouched.
                var folderPath = Application.StartupPath + @"\Grid\";
                var filePath = folderPath + "\\" + fileName + ".xml";

                if (!File.Exists(filePath))
                    return;

                var xDoc = new XmlDocument();
                using var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                xDoc.Load(fs);
                var columns = xDoc.GetElementsByTagName("column");

                // Each column node's children are read by position, not by tag: 0 name, 1 width, 2
                // display index, 3 visible, which is the order WriteGridViewSetting emits.
                for (var i = 0; i <= columns.Count - 1; i++)
                {
                    var name = columns[i].ChildNodes.Item(0)?.InnerText.Trim();
                    var width = ElveVoNumbers.GetIntegerNumber(columns[i].ChildNodes.Item(1)?.InnerText.Trim() ?? string.Empty);
                    var index = ElveVoNumbers.GetIntegerNumber(columns[i].ChildNodes.Item(2)?.InnerText.Trim() ?? string.Empty);
                    // The stored text is what bool.ToString wrote, "True" or "False"; a missing
                    // fourth child gives null, which Convert.ToBoolean turns into false, hiding
                    // the column.
                    var visible = Convert.ToBoolean(columns[i].ChildNodes.Item(3)?.InnerText.Trim());

                    // Saved columns that are no longer in the grid are skipped, so a renamed
                    // column keeps its current layout.
                    if (name != null && dgv.Columns[name] != null)
                    {
                        dgv.Columns[name].Width = width;
                        dgv.Columns[name].DisplayIndex = index;
                        dgv.Columns[name].Visible = visible;
                    }
                }
                fs.Close();
            }
            catch (Exception ex)
            {
                // Any read or parse failure is shown and logged; columns already applied before
                // the failure keep their new values.
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        public static void WriteGridViewSetting(DataGridView dgv, string fileName)
        {
            try
            {
                var folderPath = Application.StartupPath + @"\Grid\";
                var filePath = folderPath + "\\" + fileName + ".xml";

                // Writing needs the folder to exist, unlike reading, which just returns when the
                // file is absent.
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);

                using var xmlTextWriter = new XmlTextWriter(filePath, Encoding.UTF8);
                xmlTextWriter.WriteStartDocument();
                // The root element takes the grid's Name; the reader ignores it and looks only for
                // column elements.
                xmlTextWriter.WriteStartElement(dgv.Name);

                var count = dgv.Columns.Count;
                for (var k = 0; k < count; k++)
                {
                    // Child order here fixes the positions ReadDataGridViewSetting reads, so
                    // adding or reordering elements must be mirrored there.
                    xmlTextWriter.WriteStartElement("column");

                    xmlTextWriter.WriteStartElement("Name");
                    xmlTextWriter.WriteString(dgv.Columns[k].Name);
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement("width");
                    xmlTextWriter.WriteString(dgv.Columns[k].Width.ToString());
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement("displayindex");
                    xmlTextWriter.WriteString(dgv.Columns[k].DisplayIndex.ToString());
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement("visible");
                    xmlTextWriter.WriteString(dgv.Columns[k].Visible.ToString());
                    xmlTextWriter.WriteEndElement();
                    xmlTextWriter.WriteEndElement();
                }

                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndDocument();
                xmlTextWriter.Close();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        public static string GetIpAddress()
        {
            try
            {
                var strHostName = Dns.GetHostName();
                var ipHostEntry = Dns.GetHostEntry(strHostName);
                var ipAddress = ipHostEntry.AddressList;

                // Prefers the first address whose text contains the prefix given here; otherwise
                // it falls back to the last entry in the host's address list. An empty list throws
                // on the index and ends in null through the catch.
                foreach (var item in ipAddress)
                    if (item.ToString().Contains("192.168.1."))
                        return item.ToString();

                return ipAddress[ipAddress.Length - 1].ToString();
            }
            catch
            {
                return null;
            }
        }

        public static string GetMacAddress()
        {
            try
            {
                var macAddress = string.Empty;

                // Walks WMI Win32_NetworkAdapter instances and stops at the first non-empty MAC
                // text; it returns an empty string if none has one, and null if WMI fails.
                var mc = new ManagementClass("Win32_NetworkAdapter");
                var moc = mc.GetInstances();

                foreach (var o in moc)
                {
                    var mo = (ManagementObject)o;
                    if (mo["MacAddress"] != null)
                    {
                        macAddress = mo["MACAddress"].ToString();
                        if (macAddress != string.Empty)
                        {
                            break;
                        }
                    }
                }

                return macAddress;
            }
            catch
            {
                return null;
            }
        }

        public static string GetName()
        {
            try
            {
                return Dns.GetHostName();
            }
            catch
            {
                return null;
            }
        }

        public static string GetOsFriendlyName()
        {
            try
            {
                var result = string.Empty;
                var searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
                // Only the first result's Caption is taken; with no results the empty string is
                // returned, and null only on a WMI error.
                foreach (var os in searcher.Get())
                {
                    var managementObject = (ManagementObject)os;
                    result = managementObject["Caption"].ToString();
                    break;
                }
                return result;
            }
            catch
            {
                return null;
            }
        }

        public static bool GetOptionBool(MyTypes.Options options)
        {
            try
            {
                // Option ids are the integer values of MyTypes.Options; an id absent from the list
                // yields null.
                var value = MyInformation.OptionList.FirstOrDefault(s => s.Id == (int)options)?.Value;
                // True when GetIntegerNumber gives 1 for the stored text, or when the text is
                // exactly "True" (case-sensitive); any exception gives false.
                return ElveVoNumbers.GetIntegerNumber(value) == 1 || value == "True";
            }
            catch
            {
                return false;
            }
        }

        public static int GetOptionInt(MyTypes.Options options)
        {
            try
            {
                // Returns whatever GetIntegerNumber makes of the stored text, including a null
                // value for a missing option; only an exception maps to 0.
                return ElveVoNumbers.GetIntegerNumber(MyInformation.OptionList.FirstOrDefault(s => s.Id == (int)options)?.Value);
            }
            catch
            {
                return 0;
            }
        }

        public static string GetOptionString(MyTypes.Options options)
        {
            try
            {
                // A missing option and a null value both become the empty string.
                return MyInformation.OptionList.FirstOrDefault(s => s.Id == (int)options)?.Value ?? "";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// An unregistered copy may hold fewer than number transactions: with the default 10, nine
        /// rows allow another, and ten show the warning and return false. Registered copies pass
        /// with no message, because CheckRegistration is called with showMessage false.
        /// </summary>
        public static bool AllowAddTranx(int number = 10)
        {
            using (var db = new DbContext())
            {
                if (CheckRegistration(false))
                    return true;

                // Counts every row in the transaction table, not only the current user's.
                var count = db.transaction.Count();
                if (count < number)
                    return true;

                MyInformation.Msg.ShowWarningMessage(Resources.msg_LimitReached + ". " + Resources.msg_ActivateProduct);
                return false;
            }
        }

        /// <summary>
        /// Reads only the cached MyInformation.IsRegistered flag, with no database access.
        /// </summary>
        public static bool CheckRegistration(bool showMessage = true)
        {
            if (!MyInformation.IsRegistered)
            {
                if (showMessage)
                    MyInformation.Msg.ShowWarningMessage(Resources.msg_ActivateProduct);
                return false;
            }
            return true;
        }

        public static bool HaveAnyAccess(params MyTypes.Privilege[] privilegeRef)
        {
            // The user with Id 1 bypasses all privilege checks without touching the database.
            if (MyInformation.User.Id == 1) return true;
            try
            {
                using (var db = new DbContext())
                {
                    // The row is reloaded on each call, so privilege changes apply without a new
                    // login; First throws if the user row is gone, which the catch turns into a
                    // logged error and false.
                    var user = db.user.First(l => l.Id == MyInformation.User.Id);

                    if (!string.IsNullOrEmpty(user.Privileges))
                    {
                        // Privileges holds comma-separated integer codes from MyTypes.Privilege,
                        // e.g. "100,201,300"; a blank or non-numeric entry makes int.Parse throw
                        // and lands in the catch.
                        var privilegeList = user.Privileges.Split(',').Select(int.Parse).ToList();
                        // True when any requested code is held: asking for 201 or 202 against
                        // "100,201" succeeds through 201. An empty request list gives false, and
                        // no message is shown on denial, unlike HavePrivilege.
                        if (privilegeList.Count > 0 && privilegeList.Intersect(privilegeRef.Cast<int>()).Any())
                            return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                return false;
            }
        }

        public static bool HavePrivilege(MyTypes.Privilege privilegeRef, bool showMessage = true)
        {
            if (MyInformation.User.Id == 1) return true;
            try
            {
                using (var db = new DbContext())
                {
                    var user = db.user.First(l => l.Id == MyInformation.User.Id);
                    if (!string.IsNullOrEmpty(user.Privileges))
                    {
                        var privilegeList = user.Privileges.Split(',').Select(int.Parse).ToList();
                        // Unlike HaveAnyAccess, only the single requested code is looked for.
                        if (privilegeList.Count > 0 && privilegeList.Contains((int)privilegeRef))
                            return true;
                    }
                }
                // Reached both when the list lacks the code and when Privileges is empty.
                if (showMessage)
                    MyInformation.Msg.ShowHandMessage(Resources.msg_YouDonTHavePrivilege);
                return false;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true for null or for text that holds none of the listed characters: quotes,
        /// backslash, cmd.exe metacharacters, space and line breaks. UpdateUser splices each value
        /// into a command line, where any of these would change how cmd.exe parses it.
        /// </summary>
        private static bool IsSafeCommandValue(string value)
        {
            return value == null || value.IndexOfAny(new[] { '"', '\'', '\\', '&', '|', '<', '>', '^', '%', ' ', '\r', '\n' }) < 0;
        }

        public static void UpdateUser(string oldPassword, string newPassword, string binPath = "",
            string database = "*", string username = "root")
        {
            try
            {
                // All four values are checked before any process starts; a rejection shows a
                // message and changes nothing.
                if (!IsSafeCommandValue(oldPassword) || !IsSafeCommandValue(newPassword) ||
                    !IsSafeCommandValue(database) || !IsSafeCommandValue(username))
                {
                    MessageBox.Show("The user name, database or password contains characters that are not allowed.");
                    return;
                }

                // cmd.exe runs hidden with stdin and stdout redirected so the mysql lines below
                // can be typed into it; the working directory is the MySQL bin folder from
                // ElveVoFunctions when binPath is empty.
                var startInfo = new ProcessStartInfo("cmd.exe")
                {
                    WorkingDirectory = binPath == "" ? ElveVoFunctions.GetMySqlBinPath() : binPath,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    Verb = "runas"
                };
                var process = Process.Start(startInfo);
                if (process == null) return;
                // Logs in with the old password and grants the user at localhost, setting its
                // password to newPassword.
                process.StandardInput.WriteLine("mysql --user=" + username + " --password=" + oldPassword + " -e \"GRANT ALL ON " + database +
                                                ".* TO '" + username + "'@'localhost' IDENTIFIED BY '" + newPassword +
                                                "' WITH GRANT OPTION; FLUSH PRIVILEGES; \";");
                // This second login already uses newPassword, so it works only once the first line
                // has run; it repeats the grant for connections from any host.
                process.StandardInput.WriteLine("mysql --user=" + username + " --password=" + newPassword + " -e \"GRANT ALL ON " + database + ".* TO '" +
                                                username + "'@'%' IDENTIFIED BY '" + newPassword +
                                                "' WITH GRANT OPTION; FLUSH PRIVILEGES; \";");
                // Closing stdin ends cmd.exe's input, and reading stdout to the end waits for the
                // process to finish; the output is discarded.
                process.StandardInput.Close();
                process.StandardOutput.ReadToEnd();
            }
            catch (Exception exp)
            {
                // Failures show only the exception message and are not logged, unlike most methods
                // here.
                MessageBox.Show(exp.Message);
            }
        }
        public static void ExportToExcel(string fileName, GridView gridView)
        {
            try
            {
                // Spaces are stripped from the name for both the file name and the sheet name; a
                // cancelled dialog returns before anything changes.
                var saveFileDialog = new SaveFileDialog { InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop), ValidateNames = true, DereferenceLinks = false, Filter = "Excel (*.xlsx)|*.xlsx", FileName = fileName.Replace(" ", ""), CheckPathExists = true, RestoreDirectory = true };
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                var gridOptions = new XlsxExportOptionsEx { AllowGrouping = DevExpress.Utils.DefaultBoolean.True, ShowTotalSummaries = DevExpress.Utils.DefaultBoolean.True, SheetName = fileName.Replace(" ", ""), ShowColumnHeaders = DevExpress.Utils.DefaultBoolean.True, ShowBandHeaders = DevExpress.Utils.DefaultBoolean.True };
                // Turning off auto width and best-fitting the columns changes the live grid's
                // layout, and the change remains after the export.
                gridView.OptionsPrint.AutoWidth = false;
                gridView.BestFitColumns(true);
                gridView.OptionsView.ColumnAutoWidth = false;
                gridView.ExportToXlsx(saveFileDialog.FileName, gridOptions);
                // Opens the saved workbook right after export.
                Process.Start(saveFileDialog.FileName);
            }
            catch (Exception exp)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exp);
            }
        }

        public static void SetBindingSourceDataSource(Control mainControl, BindingSource bs, object newDataSource)
        {
            // A disposed control has no handle to Invoke on, so the update is dropped.
            if (mainControl.IsDisposed)
                return;
            // Off the UI thread, the method calls itself again through Invoke on mainControl's
            // thread, where InvokeRequired is false and the assignment runs; Invoke blocks until
            // it finishes. The overloads below follow the same pattern.
            if (mainControl.InvokeRequired)
                mainControl.Invoke(new Action<Control, BindingSource, object>(SetBindingSourceDataSource),
                    new object[] { mainControl, bs, newDataSource });
            else
                bs.DataSource = newDataSource;
        }
        public static void SetDataSource(Control mainControl, Chart chart, object newDataSource)
        {
            if (mainControl.IsDisposed)
                return;
            if (mainControl.InvokeRequired)
                mainControl.Invoke(new Action<Control, Chart, object>(SetDataSource),
                    new object[] { mainControl, chart, newDataSource });
            else
                chart.DataSource = newDataSource;
        }
        public static void SetControlText(Control mainControl, Control control, string text)
        {
            if (mainControl.IsDisposed)
                return;
            if (mainControl.InvokeRequired)
                mainControl.Invoke(new Action<Control, Control, string>(SetControlText),
                    new object[] { mainControl, control, text });
            else
                control.Text = text;
        }

        /// <summary>
        /// ToolStripLabel is not a Control, so it needs its own overload; mainControl supplies the
        /// thread to marshal onto.
        /// </summary>
        public static void SetControlText(Control mainControl, ToolStripLabel control, string text)
        {
            if (mainControl.IsDisposed)
                return;
            if (mainControl.InvokeRequired)
                mainControl.Invoke(new Action<Control, ToolStripLabel, string>(SetControlText),
                    new object[] { mainControl, control, text });
            else
                control.Text = text;
        }
        /// <summary>
        /// True if a read stream to a fixed public web address opens; any exception, including a
        /// timeout, means false, and the call blocks while it waits.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Only ever sets error to true, never back to false, so callers start with false and pass
        /// several fields through to learn whether any was empty. A ComboBox counts as empty when
        /// SelectedValue is null, and other control types are ignored.
        /// </summary>
        public static void CheckIfEmpty(Control control, ErrorProvider errorProvider, ref bool error)
        {
            switch (control)
            {
                case ComboBox comboBox:
                    if (comboBox.SelectedValue == null)
                    {
                        errorProvider.SetError(control, "!");
                        error = true;
                    }
                    break;

                case TextBox textBox:
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        errorProvider.SetError(control, "!");
                        error = true;
                    }
                    break;
            }
        }

        public static void CheckIfEmpty(BaseEdit baseEdit, ref bool error)
        {
            switch (baseEdit)
            {
                // SearchLookUpEdit derives from TextEdit, so this case must come first for
                // EditValue, rather than the text, to be checked.
                case SearchLookUpEdit editValue:
                    if (editValue.EditValue == null)
                    {
                        editValue.ErrorText = Resources.msg_Required;
                        error = true;
                    }
                    break;

                case TextEdit textEdit:
                    if (string.IsNullOrEmpty(textEdit.Text))
                    {
                        textEdit.ErrorText = Resources.msg_Required;
                        error = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Recurses depth-first through nested containers: text boxes are emptied, combo boxes lose
        /// their selection, and any other control with children is searched in turn.
        /// </summary>
        public static void ClearAllFields(Control control)
        {
            foreach (Control c in control.Controls)
            {
                if (c is TextBox textBox)
                    textBox.Clear();
                else if (c is RichTextBox richTextBox)
                    richTextBox.Clear();

                if (c is ComboBox comboBox)
                    comboBox.SelectedIndex = -1;
                else if (c.HasChildren)
                    ClearAllFields(c);
            }
        }

        public static void ClearMyFields(LayoutControl layoutControl)
        {
            foreach (var item in layoutControl.Items)
            {
                // A nested LayoutControl is cleared recursively instead of having its own value
                // reset.
                if (item is LayoutControlItem { Control: LayoutControl nested })
                    ClearMyFields(nested);
                else if (item.GetType() == typeof(LayoutControlItem))
                {
                    if (!(item is LayoutControlItem layoutControlItem) || !(layoutControlItem.Control is BaseEdit baseEdit)) continue;
                    baseEdit.EditValue = null;
                }
            }
        }

        public static string GetUniqueKey(int maxSize)
        {
            // Output characters come only from the digits 1 to 9, so a key never contains 0.
            var chars = "123456789".ToCharArray();
            var data = new byte[1];
            var crypto = new RNGCryptoServiceProvider();
            crypto.GetNonZeroBytes(data);
            data = new byte[maxSize];
            // Non-zero bytes range from 1 to 255, and each maps to a digit by b % 9: byte 200
            // gives 200 % 9 = 2 and so the character '3'. With maxSize 6 the result is six such
            // digits.
            crypto.GetNonZeroBytes(data);
            var result = new StringBuilder(maxSize);
            foreach (var b in data)
            {
                result.Append(chars[b % chars.Length]);
            }
            return result.ToString();
        }

        /// <summary>
        /// A password as user.Password stores it: a random 16-byte salt and the 20-byte PBKDF2 key
        /// of the password, in Base64 (48 characters, within the column's 50).
        /// </summary>
        public static string HashPassword(string password, byte[] salt = null)
        {
            // A fresh 16-byte salt is drawn only when none is passed; CheckPassword passes the
            // stored salt back in to reproduce a hash.
            if (salt == null)
                using (var crypto = new RNGCryptoServiceProvider()) crypto.GetBytes(salt = new byte[16]);
            // Uses 10000 PBKDF2 iterations and puts the salt first, then the derived key, so the
            // first 16 decoded bytes are the salt; 36 bytes divide evenly into Base64 groups, so
            // no '=' padding appears.
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, 10000))
                return Convert.ToBase64String(salt.Concat(pbkdf2.GetBytes(20)).ToArray());
        }

        /// <summary>
        /// Whether the password matches the stored one. A stored value that HashPassword did not
        /// make was saved before passwords were hashed, and is compared as typed.
        /// </summary>
        public static bool CheckPassword(string password, string stored)
        {
            // The pattern accepts exactly 48 Base64 characters with no padding, the shape
            // HashPassword produces; null or any other text goes to the plain comparison.
            if (stored == null || !System.Text.RegularExpressions.Regex.IsMatch(stored, "^[A-Za-z0-9+/]{48}$"))
                return password == stored;
            // Re-derives the key with the salt taken from the first 16 decoded bytes and compares
            // the full encoded strings.
            return HashPassword(password, Convert.FromBase64String(stored).Take(16).ToArray()) == stored;
        }

        /// <summary>
        /// Builds a modal date prompt in code; value is written back from the picker on every
        /// close, so callers must check the returned result before using it.
        /// </summary>
        public static DialogResult InputDate(string promptText, ref DateTime value)
        {
            using var form = new Form();
            var label = new Label();
            var dateTimePicker = new DevExpress.XtraEditors.DateEdit();
            var buttonOk = new Button();
            var buttonCancel = new Button();

            form.Text = Application.ProductName;
            label.Text = promptText;
            dateTimePicker.DateTime = value;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            dateTimePicker.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            dateTimePicker.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            buttonCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, dateTimePicker, buttonOk, buttonCancel });
            // Set after AddRange so the auto-sized label's Right is known: a label ending at x 400
            // widens the client area to 410, while a short one leaves the 300 minimum.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter confirms and Escape cancels through these buttons' DialogResult values.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            var dialogResult = form.ShowDialog();
            value = dateTimePicker.DateTime;
            return dialogResult;
        }

        /// <summary>
        /// Same layout as InputDate but with a TextBox; value is overwritten with the box's text
        /// even on Cancel.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value, bool isPassword = false)
        {
            using var form = new Form();
            var label = new Label();
            var textBox = new TextBox();
            var buttonOk = new Button();
            var buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            if (isPassword)
                textBox.UseSystemPasswordChar = true;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            buttonCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            var dialogResult = form.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }
        /// <summary>
        /// Starts from an empty masked box and is true only on OK with text equal to valueToCheck
        /// by ordinal comparison.
        /// </summary>
        public static bool InputBoxPassCode(string valueToCheck, string promptText = "Password")
        {
            var value = "";
            var keyInput = InputBox(Application.ProductName, promptText, ref value, true);
            return keyInput == DialogResult.OK && value.Equals(valueToCheck);
        }
        /// <summary>
        /// Checks the current process's Windows identity for the built-in Administrators role.
        /// </summary>
        public static bool IsAdministrator()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
        /// <summary>
        /// Any CultureUI other than "fr" gets the English DevExpress grid and editor localizers.
        /// </summary>
        public static void SetCulture()
        {
            if (Settings.Default.CultureUI == "fr")
            {
                GridLocalizer.Active = new FrenchGridLocalizer();
                DevExpress.XtraEditors.Controls.Localizer.Active = new FrenchEditorsLocalizer();
            }
            else
            {
                GridLocalizer.Active = new EnglishGridLocalizer();
                DevExpress.XtraEditors.Controls.Localizer.Active = new EnglishEditorsLocalizer();
            }

            // Starts from the CultureUI culture and overrides its formats: with NumberDigits 2,
            // 1234.5 formatted as "N" prints "1,234.50", and negative pattern 1 puts a plain
            // leading minus, as in "-1,234.50". The currency symbol is empty, so currency values
            // print as bare numbers.
            var culture = new CultureInfo(Settings.Default.CultureUI)
            {
                DateTimeFormat =
                {
                    ShortDatePattern = Settings.Default.DateFormat,
                    ShortTimePattern = "HH:mm",
                    LongDatePattern = "ddd, MMM dd, yyyy",
                    LongTimePattern = "HH:mm:ss",
                    FullDateTimePattern = "dd/MM/yyyy HH:mm"
                },
                NumberFormat =
                {
                    NumberDecimalSeparator = ".",
                    NumberDecimalDigits = Settings.Default.NumberDigits,
                    NumberGroupSeparator = ",",
                    NumberNegativePattern = 1,
                    CurrencyDecimalSeparator = ".",
                    CurrencyDecimalDigits = Settings.Default.DecimalDigits,
                    CurrencyGroupSeparator = ",",
                    CurrencyNegativePattern = 1,
                    CurrencyPositivePattern = 1,
                    CurrencySymbol = "",
                    PercentDecimalSeparator = ".",
                    PercentDecimalDigits = 2,
                    PercentGroupSeparator = ",",
                    PercentNegativePattern = 0,
                    PercentPositivePattern = 0,
                    PercentSymbol = "%"
                }
            };
            Thread.CurrentThread.CurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            // Setting the defaults as well makes threads created later pick up the culture; the
            // two lines before affect only the calling thread.
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }
    }
}
