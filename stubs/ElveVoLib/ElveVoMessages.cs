// Stand-in for the maker's ElveVoLib message box helper (the type behind MyInformation.Msg), with an error log file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ElveVoLib
{
    public class ElveVoMessages
    {
        // For tests only (the program never sets these): while Answers holds items, or DefaultAnswer
        // is set, a message is answered from them instead of opening a modal box.
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public static DialogResult? DefaultAnswer;
        // Every message text, in order, whether shown in a box or answered by a test.
        public static readonly List<string> Shown = new List<string>();

        private static string _logFile;

        // The error log that ShowErrorMessageWithLog appends to and ElveVoMail sends.
        public static string LogFile
        {
            get => _logFile ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                SafeProductName(), "ErrorLog.txt");
            set => _logFile = value;
        }

        public DialogResult ShowErrorMessage(string text) =>
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error);

        // Writes the full exception to the log; the box shows its message, or with details the
        // messages of the whole chain of inner exceptions (the stack trace stays in the log).
        public DialogResult ShowErrorMessageWithLog(Exception ex, bool? showDetails = false)
        {
            WriteLog(ex);
            var text = ex?.Message;
            for (var inner = ex?.InnerException; showDetails == true && inner != null; inner = inner.InnerException)
                text += Environment.NewLine + inner.Message;
            return Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public DialogResult ShowWarningMessage(string text) =>
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

        public DialogResult ShowInfoMessage(string text) =>
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Information);

        public DialogResult ShowOkMessage(string text = "Done successfully.") =>
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Information);

        public DialogResult ShowQuestionMessage(string text, MessageBoxButtons? buttons = null) =>
            Show(text, buttons ?? MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        public DialogResult ShowHandMessage(string text) =>
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

        public static void WriteLog(Exception ex)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                File.AppendAllText(LogFile, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {ex}{Environment.NewLine}{new string('-', 60)}{Environment.NewLine}");
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        private static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            text ??= "";
            lock (Shown)
            {
                Shown.Add(text);
                if (Answers.Count > 0) return Answers.Dequeue();
                if (DefaultAnswer.HasValue) return DefaultAnswer.Value;
            }
            DialogResult Box() => MessageBox.Show(text, SafeProductName(), buttons, icon);
            // Messages raised on worker threads are shown on the UI thread.
            var owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && !owner.IsDisposed && owner.InvokeRequired)
                return (DialogResult)owner.Invoke(new Func<DialogResult>(Box));
            return Box();
        }

        private static string SafeProductName()
        {
            try { return string.IsNullOrEmpty(Application.ProductName) ? "ElveVo" : Application.ProductName; }
            catch (Exception) { return "ElveVo"; }
        }
    }
}
