/*
 * Checks the three boxes, then compares the old password with the stored hash before writing the
 * new one. The save handler runs in a fixed order: clear earlier error marks, reject empty boxes,
 * compare the two new entries, and only then open a context, load the signed-in user's row by
 * MyInformation.User.Id, verify, hash and save. The session's user object is updated after the
 * save, so later checks in this session use the new hash.
 */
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
    /// The signed-in user changes their own password: the old one must match, the new one is typed
    /// twice. It is stored hashed (MyFunctions.HashPassword), the way FrmLogin checks it and
    /// FrmManageUser writes it.
    /// </summary>
    public class FrmChangePassword : XtraForm
    {
        private TableLayoutPanel tblMain;
        private FlowLayoutPanel pnlBottom;
        private Label lblOld;
        private Label lblNew;
        private Label lblConfirm;
        private TextEdit txtOld;
        private TextEdit txtNew;
        private TextEdit txtConfirm;
        private SimpleButton btnSave;
        private SimpleButton btnClose;

        public FrmChangePassword()
        {
            InitializeComponent();
            MyStyles.ApplyFormStyle(this);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks from an earlier attempt are cleared first, so only the current problems
                // stay flagged.
                txtOld.ErrorText = txtNew.ErrorText = txtConfirm.ErrorText = "";
                var error = false;
                // Each call can set error through ref, and all three run before the test, so every
                // empty box is checked in one pass.
                MyFunctions.CheckIfEmpty(txtOld, ref error);
                MyFunctions.CheckIfEmpty(txtNew, ref error);
                MyFunctions.CheckIfEmpty(txtConfirm, ref error);
                if (error) return;

                if (txtNew.Text != txtConfirm.Text)
                {
                    txtConfirm.ErrorText = "The new passwords do not match";
                    MyInformation.Msg.ShowWarningMessage(txtConfirm.ErrorText);
                    return;
                }

                using (var db = new DbContext())
                {
                    var id = MyInformation.User.Id;
                    // First throws if the row no longer exists, for example if the user was
                    // deleted after signing in; the catch below then shows and logs it.
                    var user = db.user.First(u => u.Id == id);
                    if (!MyFunctions.CheckPassword(txtOld.Text, user.Password))
                    {
                        txtOld.ErrorText = "Wrong password";
                        MyInformation.Msg.ShowWarningMessage("Wrong password");
                        return;
                    }
                    user.Password = MyFunctions.HashPassword(txtNew.Text);
                    db.SaveChanges();
                    // Set only after SaveChanges returns, so a failed save leaves the session copy
                    // on the old hash.
                    MyInformation.User.Password = user.Password;
                }

                MyInformation.Msg.ShowOkMessage();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Builds a masked edit that stretches with its column; all three boxes use it.
        /// </summary>
        private static TextEdit PasswordEdit(string name) => new()
        {
            Name = name,
            Anchor = AnchorStyles.Left | AnchorStyles.Right,
            Properties = { UseSystemPasswordChar = true }
        };

        private static Label Caption(string text) => new() { Text = text, AutoSize = true, Anchor = AnchorStyles.Left };

        private void InitializeComponent()
        {
            tblMain = new TableLayoutPanel();
            pnlBottom = new FlowLayoutPanel();
            lblOld = Caption("Old password");
            lblNew = Caption("New password");
            lblConfirm = Caption("Confirm password");
            txtOld = PasswordEdit("txtOld");
            txtNew = PasswordEdit("txtNew");
            txtConfirm = PasswordEdit("txtConfirm");
            btnSave = new SimpleButton();
            btnClose = new SimpleButton();
            tblMain.SuspendLayout();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            // tblMain
            tblMain.Dock = DockStyle.Fill;
            tblMain.Padding = new Padding(12);
            tblMain.ColumnCount = 2;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblMain.RowCount = 4;
            for (var i = 0; i < 3; i++) tblMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblMain.Controls.Add(lblOld, 0, 0);
            tblMain.Controls.Add(txtOld, 1, 0);
            tblMain.Controls.Add(lblNew, 0, 1);
            tblMain.Controls.Add(txtNew, 1, 1);
            tblMain.Controls.Add(lblConfirm, 0, 2);
            tblMain.Controls.Add(txtConfirm, 1, 2);
            // btnSave
            btnSave.Name = "btnSave";
            btnSave.Text = "Save";
            btnSave.Size = new Size(100, 28);
            btnSave.Appearance.ForeColor = Color.Green;
            btnSave.Appearance.Options.UseForeColor = true;
            btnSave.ImageOptions.Image = Resources.save_16x16;
            btnSave.Click += BtnSave_Click;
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
            pnlBottom.Controls.Add(btnSave);
            pnlBottom.Controls.Add(btnClose);
            // FrmChangePassword
            AcceptButton = btnSave;
            CancelButton = btnClose;
            ClientSize = new Size(400, 170);
            Controls.Add(tblMain);
            Controls.Add(pnlBottom);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmChangePassword";
            Text = "Change password - " + MyInformation.User?.Username;
            tblMain.ResumeLayout(false);
            tblMain.PerformLayout();
            pnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
