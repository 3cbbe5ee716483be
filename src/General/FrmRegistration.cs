/*
 * Loads the serial and the saved key into two boxes and shows the current licence state. Register
 * rejects an empty key before anything is saved. Otherwise it trims the key, saves it to the user
 * settings and then validates it. It sets MyInformation.IsRegistered from that check and repaints
 * the state label, so the dialog always shows what the session now believes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElveVoLib;
using NorbeRia.Properties;
using NorbeRia.Tools;

namespace NorbeRia.General
{
    /// <summary>
    /// Shows this machine's serial and takes the activation key issued for it. The key is saved and
    /// checked with the login's check (FrmLogin.IsActivationKeyValid), which refuses every key.
    /// </summary>
    public class FrmRegistration : XtraForm
    {
        private TableLayoutPanel tblMain;
        private FlowLayoutPanel pnlBottom;
        private Label lblSerial;
        private Label lblKey;
        private Label lblState;
        private TextEdit txtSerial;
        private TextEdit txtKey;
        private SimpleButton btnRegister;
        private SimpleButton btnClose;

        public FrmRegistration()
        {
            InitializeComponent();
            MyStyles.ApplyFormStyle(this);
        }

        private void ShowState()
        {
            // Text and colour both follow MyInformation.IsRegistered, so calling this after any
            // change to that flag keeps them in step.
            lblState.Text = MyInformation.IsRegistered ? "Full Version" : "Trial Version";
            lblState.ForeColor = MyInformation.IsRegistered ? Color.Green : Color.FromArgb(213, 97, 80);
        }

        private void FrmRegistration_Load(object sender, EventArgs e)
        {
            try
            {
                txtSerial.Text = ElveVoSerials.GetSerialNumber();
                txtKey.Text = Settings.Default.ActivationKey;
                ShowState();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                txtKey.ErrorText = "";
                var error = false;
                MyFunctions.CheckIfEmpty(txtKey, ref error);
                if (error) return;

                // The key is stored even when the check below refuses it, so the box shows it
                // again the next time the dialog opens.
                Settings.Default.ActivationKey = txtKey.Text.Trim();
                Settings.Default.Save();
                // The flag is set from the check in both directions, so a refused key also turns a
                // registered copy back to trial for this session.
                MyInformation.IsRegistered = FrmLogin.IsActivationKeyValid(Settings.Default.ActivationKey);
                ShowState();
                if (MyInformation.IsRegistered)
                    MyInformation.Msg.ShowOkMessage();
                else
                    MyInformation.Msg.ShowWarningMessage("The activation key was refused: the program stays in the trial version.");
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void InitializeComponent()
        {
            tblMain = new TableLayoutPanel();
            pnlBottom = new FlowLayoutPanel();
            lblSerial = new Label();
            lblKey = new Label();
            lblState = new Label();
            txtSerial = new TextEdit();
            txtKey = new TextEdit();
            btnRegister = new SimpleButton();
            btnClose = new SimpleButton();
            tblMain.SuspendLayout();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            // labels
            lblSerial.Text = "Serial number";
            lblSerial.AutoSize = true;
            lblSerial.Anchor = AnchorStyles.Left;
            lblKey.Text = "Activation key";
            lblKey.AutoSize = true;
            lblKey.Anchor = AnchorStyles.Left;
            lblState.AutoSize = true;
            lblState.Font = new Font(Font.FontFamily, 10f, FontStyle.Bold);
            // txtSerial / txtKey
            txtSerial.Name = "txtSerial";
            txtSerial.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSerial.Properties.ReadOnly = true;
            txtKey.Name = "txtKey";
            txtKey.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // tblMain
            tblMain.Dock = DockStyle.Fill;
            tblMain.Padding = new Padding(12);
            tblMain.ColumnCount = 2;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblMain.RowCount = 4;
            for (var i = 0; i < 3; i++) tblMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblMain.Controls.Add(lblSerial, 0, 0);
            tblMain.Controls.Add(txtSerial, 1, 0);
            tblMain.Controls.Add(lblKey, 0, 1);
            tblMain.Controls.Add(txtKey, 1, 1);
            tblMain.Controls.Add(lblState, 1, 2);
            // btnRegister
            btnRegister.Name = "btnRegister";
            btnRegister.Text = "Register";
            btnRegister.Size = new Size(100, 28);
            btnRegister.Appearance.ForeColor = Color.Green;
            btnRegister.Appearance.Options.UseForeColor = true;
            btnRegister.ImageOptions.Image = Resources.apply_16x16;
            btnRegister.Click += BtnRegister_Click;
            // btnClose
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Size = new Size(100, 28);
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.ImageOptions.Image = Resources.cancel_16x16;
            // pnlBottom
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.FlowDirection = FlowDirection.RightToLeft;
            pnlBottom.Height = 40;
            pnlBottom.Padding = new Padding(6, 3, 6, 3);
            pnlBottom.Controls.Add(btnRegister);
            pnlBottom.Controls.Add(btnClose);
            // FrmRegistration
            AcceptButton = btnRegister;
            CancelButton = btnClose;
            Shown += (_, _) => txtKey.Focus();
            ClientSize = new Size(460, 170);
            Controls.Add(tblMain);
            Controls.Add(pnlBottom);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmRegistration";
            Text = "Registration";
            Load += FrmRegistration_Load;
            tblMain.ResumeLayout(false);
            tblMain.PerformLayout();
            pnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
