using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorbeRia.Properties;
using NorbeRia.Tools;

namespace NorbeRia.General
{
    /// <summary>
    /// Backup and restore of the database through MyBackup: to or from a file the user picks,
    /// encrypted (.elvevo) or plain SQL (.sql), and the plain SQL of an encrypted backup exported
    /// to the desktop. MyBackup shows the file dialogs, the wait form and its own errors.
    /// </summary>
    public class FrmBackup : XtraForm
    {
        private TableLayoutPanel tblMain;
        private Label lblType;
        private RadioButton radEncrypted;
        private RadioButton radSql;
        private SimpleButton btnBackup;
        private SimpleButton btnRestore;
        private SimpleButton btnExport;
        private SimpleButton btnClose;

        public FrmBackup()
        {
            InitializeComponent();
            MyStyles.ApplyFormStyle(this);
        }

        private void BtnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                MyBackup.BackupByFileDialog(this, true, radEncrypted.Checked);
            }
            catch (Exception)
            {
                // MyBackup has already shown and logged the error before passing it on.
            }
        }

        private void BtnRestore_Click(object sender, EventArgs e)
        {
            var dr = MyInformation.Msg.ShowQuestionMessage(Resources.msg_AreYouSure, MessageBoxButtons.YesNo);
            if (dr != DialogResult.Yes) return;
            if (!MyBackup.RestoreByFileDialog(this, true, radEncrypted.Checked)) return;
            // The restored data replaces what the open windows and the cached company, options and
            // user were read from, so a restart is offered.
            if (MyInformation.Msg.ShowQuestionMessage(Resources.msg_RestartApp, MessageBoxButtons.YesNo) == DialogResult.Yes)
                Application.Restart();
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            // Only an encrypted backup can be exported; MyBackup writes its SQL to the desktop,
            // a folder a Linux account may not have yet.
            try { Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop)); }
            catch (Exception) { /* MyBackup reports the failed write itself */ }
            MyBackup.RestoreByFileDialog(this, true, true, true);
        }

        private void InitializeComponent()
        {
            tblMain = new TableLayoutPanel();
            lblType = new Label { Text = "File type", AutoSize = true, Anchor = AnchorStyles.Left };
            radEncrypted = new RadioButton { Name = "radEncrypted", Text = "Encrypted (*.elvevo)", AutoSize = true, Checked = true };
            radSql = new RadioButton { Name = "radSql", Text = "SQL (*.sql)", AutoSize = true };
            btnBackup = new SimpleButton { Name = "btnBackup", Text = "Backup", Dock = DockStyle.Fill, Height = 32 };
            btnBackup.ImageOptions.Image = Resources.download_16x16;
            btnBackup.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnBackup.Click += BtnBackup_Click;
            btnRestore = new SimpleButton { Name = "btnRestore", Text = "Restore", Dock = DockStyle.Fill, Height = 32 };
            btnRestore.ImageOptions.Image = Resources.upload_16x16;
            btnRestore.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnRestore.Click += BtnRestore_Click;
            btnExport = new SimpleButton { Name = "btnExport", Text = "Export encrypted backup to SQL", Dock = DockStyle.Fill, Height = 32 };
            btnExport.ImageOptions.Image = Resources.exporttoxls_16x16;
            btnExport.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnExport.Click += BtnExport_Click;
            btnClose = new SimpleButton { Name = "btnClose", Text = "Close", Dock = DockStyle.Fill, Height = 32 };
            btnClose.ImageOptions.Image = Resources.cancel_16x16;
            btnClose.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnClose.DialogResult = DialogResult.Cancel;
            tblMain.SuspendLayout();
            SuspendLayout();
            // tblMain
            tblMain.Dock = DockStyle.Fill;
            tblMain.Padding = new Padding(12);
            tblMain.ColumnCount = 3;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tblMain.RowCount = 6;
            for (var i = 0; i < 5; i++) tblMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblMain.Controls.Add(lblType, 0, 0);
            tblMain.Controls.Add(radEncrypted, 1, 0);
            tblMain.Controls.Add(radSql, 2, 0);
            tblMain.Controls.Add(btnBackup, 0, 1);
            tblMain.SetColumnSpan(btnBackup, 3);
            tblMain.Controls.Add(btnRestore, 0, 2);
            tblMain.SetColumnSpan(btnRestore, 3);
            tblMain.Controls.Add(btnExport, 0, 3);
            tblMain.SetColumnSpan(btnExport, 3);
            tblMain.Controls.Add(btnClose, 0, 4);
            tblMain.SetColumnSpan(btnClose, 3);
            // FrmBackup
            CancelButton = btnClose;
            ClientSize = new Size(400, 220);
            Controls.Add(tblMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmBackup";
            Text = "Backup / Restore";
            tblMain.ResumeLayout(false);
            tblMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
