using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorbeRia.Properties;
using NorbeRia.Tools;

namespace NorbeRia.General
{
    /// <summary>
    /// Sign-in, opened by the splash when its countdown ends: checks the user name and password
    /// against the active users, then opens the main window and hides itself.
    /// </summary>
    public class FrmLogin : XtraForm
    {
        private TableLayoutPanel tblMain;
        private FlowLayoutPanel pnlBottom;
        private Label lblTitle;
        private Label lblUsername;
        private Label lblPassword;
        private TextEdit txtUsername;
        private TextEdit txtPassword;
        private SimpleButton btnLogin;
        private SimpleButton btnCancel;

        public FrmLogin()
        {
            InitializeComponent();
            MyStyles.ApplyFormStyle(this);
        }

        /// <summary>
        /// The one activation-key check (the login and FrmRegistration both use it). A key is
        /// issued by the maker for this machine's serial and the maker's library offers no way to
        /// verify one, so nothing here can tell a good key: every key is refused and the program
        /// stays a trial.
        /// </summary>
        public static bool IsActivationKeyValid(string activationKey) => false;

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                txtUsername.ErrorText = "";
                txtPassword.ErrorText = "";
                var error = false;
                MyFunctions.CheckIfEmpty(txtUsername, ref error);
                MyFunctions.CheckIfEmpty(txtPassword, ref error);
                if (error) return;

                using (var db = new DbContext())
                {
                    var username = txtUsername.Text.Trim();
                    // Passwords are stored hashed and checked by MyFunctions.CheckPassword,
                    // case-sensitively; only active users may sign in.
                    var user = db.user.Where(u => u.Username == username).ToList()
                        .FirstOrDefault(u => u.Active && MyFunctions.CheckPassword(txtPassword.Text, u.Password));
                    if (user == null)
                    {
                        txtPassword.ErrorText = "Wrong username or password";
                        MyInformation.Msg.ShowWarningMessage("Wrong username or password");
                        txtPassword.Focus();
                        return;
                    }

                    // The user is set before saving: SaveChanges stamps UpdatedBy with it.
                    MyInformation.User = user;
                    user.LastConnection = DateTime.Now;
                    // A password saved before passwords were hashed is stored hashed from now on.
                    if (user.Password == txtPassword.Text) user.Password = MyFunctions.HashPassword(user.Password);
                    db.SaveChanges();
                }

                MyInformation.IsRegistered = IsActivationKeyValid(Settings.Default.ActivationKey);

                var frm = new FrmMain();
                // FrmMain ends the program itself after the user confirms; any other close ends it
                // here, so the hidden splash and login never keep the process alive.
                frm.FormClosed += (_, args) =>
                {
                    if (args.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
                };
                frm.Show();
                Hide();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The splash behind this form is hidden, so closing the login ends the program.
            if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
        }

        private void InitializeComponent()
        {
            tblMain = new TableLayoutPanel();
            pnlBottom = new FlowLayoutPanel();
            lblTitle = new Label();
            lblUsername = new Label();
            lblPassword = new Label();
            txtUsername = new TextEdit();
            txtPassword = new TextEdit();
            btnLogin = new SimpleButton();
            btnCancel = new SimpleButton();
            tblMain.SuspendLayout();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            // lblTitle
            lblTitle.Text = Application.ProductName;
            lblTitle.Font = new Font(Font.FontFamily, 14f, FontStyle.Bold);
            lblTitle.AutoSize = true;
            lblTitle.Margin = new Padding(3, 3, 3, 12);
            // lblUsername / lblPassword
            lblUsername.Text = "Username";
            lblUsername.AutoSize = true;
            lblUsername.Anchor = AnchorStyles.Left;
            lblPassword.Text = "Password";
            lblPassword.AutoSize = true;
            lblPassword.Anchor = AnchorStyles.Left;
            // txtUsername / txtPassword
            txtUsername.Name = "txtUsername";
            txtUsername.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPassword.Name = "txtPassword";
            txtPassword.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPassword.Properties.UseSystemPasswordChar = true;
            // tblMain
            tblMain.Dock = DockStyle.Fill;
            tblMain.Padding = new Padding(12);
            tblMain.ColumnCount = 2;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblMain.RowCount = 4;
            for (var i = 0; i < 3; i++) tblMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblMain.Controls.Add(lblTitle, 0, 0);
            tblMain.SetColumnSpan(lblTitle, 2);
            tblMain.Controls.Add(lblUsername, 0, 1);
            tblMain.Controls.Add(txtUsername, 1, 1);
            tblMain.Controls.Add(lblPassword, 0, 2);
            tblMain.Controls.Add(txtPassword, 1, 2);
            // btnLogin
            btnLogin.Name = "btnLogin";
            btnLogin.Text = "Login";
            btnLogin.Size = new Size(100, 28);
            btnLogin.Appearance.ForeColor = Color.Green;
            btnLogin.Appearance.Options.UseForeColor = true;
            btnLogin.ImageOptions.Image = Resources.apply_16x16;
            btnLogin.Click += BtnLogin_Click;
            // btnCancel
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Size = new Size(100, 28);
            btnCancel.Appearance.ForeColor = Color.FromArgb(213, 97, 80);
            btnCancel.Appearance.Options.UseForeColor = true;
            btnCancel.ImageOptions.Image = Resources.cancel_16x16;
            btnCancel.Click += BtnCancel_Click;
            // pnlBottom
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.FlowDirection = FlowDirection.RightToLeft;
            pnlBottom.Height = 40;
            pnlBottom.Padding = new Padding(6, 3, 6, 3);
            pnlBottom.Controls.Add(btnLogin);
            pnlBottom.Controls.Add(btnCancel);
            // FrmLogin
            AcceptButton = btnLogin;
            CancelButton = btnCancel;
            ClientSize = new Size(380, 170);
            Controls.Add(tblMain);
            Controls.Add(pnlBottom);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmLogin";
            Text = Application.ProductName + " - Login";
            FormClosed += FrmLogin_FormClosed;
            tblMain.ResumeLayout(false);
            tblMain.PerformLayout();
            pnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
