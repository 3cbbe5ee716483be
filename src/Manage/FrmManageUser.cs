/*
 * Edits one user record or creates one: login name, password, display name, active flag and a set
 * of privilege IDs. On load, one checkbox is built for each privilege row and grouped by the first
 * digit of its ID. If the form edits an existing user, the boxes are then ticked from the user's
 * stored comma-separated ID list. On save, the ticked boxes are read back into that list and
 * written through the same DbContext, which stays open from Load until Dispose. User 1 always
 * shows every box ticked and locked, and its privilege string is saved empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElveVoLib;
using DevExpress.XtraEditors;
using NorbeRia.Data;
using NorbeRia.Properties;
using NorbeRia.Tools;

namespace NorbeRia.Manage
{
    public class FrmManageUser : XtraForm
    {
        /// <summary>
        /// Zero or less means a new user is created on save; 1 gets every privilege ticked and the
        /// privilege panel disabled.
        /// </summary>
        private readonly int _userId;
        /// <summary>
        /// Kept open across Load and Save so that _user stays tracked and SaveChanges writes the
        /// edits made to it.
        /// </summary>
        private DbContext _ctx;
        /// <summary>
        /// Privilege IDs: parsed from the stored string in Load, then rebuilt from the ticked boxes
        /// by GetSelected before each save.
        /// </summary>
        private List<int> _list;
        private user _user;
        private Button btnClose;
        private Button btnSave;
        private Label lblUsername;
        private Label lblPassword;
        private TabControl tabControl1;
        private TabPage tabContactLogin;
        private CheckBox chkSelectAll;
        private Panel pnlBottom;
        private TableLayoutPanel tblAllPrivileges;
        private Label lblTransactions;
        private Label lblCompany;
        private Label lblAccounts;
        private FlowLayoutPanel flwAccounts;
        private Label lblVehicles;
        private FlowLayoutPanel flwVehicles;
        private Label lblReports;
        private FlowLayoutPanel flwReports;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flwCompany;
        private CheckBox chkActive;
        private FlowLayoutPanel flwTransactions;
        private Label label1;
        private TextEdit txtUsername;
        private TextEdit txtName;
        private TextEdit txtPassword;
        private IContainer components = null;

        public FrmManageUser(int userId = 0)
        {
            InitializeComponent();
            MyStyles.ApplyFormStyle(this, false, true);
            MyStyles.SetScreenSize(this, 80, 70);
            _userId = userId;
        }

        private void FrmManageUser_Load(object sender, EventArgs e)
        {
            try
            {
                _ctx = new DbContext();
                // The checkboxes are built here before the early return for new users, so a new
                // user still gets the full list to tick.
                var privileges = _ctx.privilege.ToList();
                foreach (var privilege in privileges)
                {
                    var chk = new CheckBox
                    {
                        AutoSize = true, Text = privilege.NameEn, Tag = privilege.ID, Checked = _userId == 1
                    };
                    // The ID's leading digit picks the group, so 23 goes to Accounts and 105 to
                    // Company; any ID not starting with 1 to 4, such as 5 or -1, lands in Reports.
                    if (privilege.ID.ToString().StartsWith("1"))
                        flwCompany.Controls.Add(chk);
                    else if (privilege.ID.ToString().StartsWith("2"))
                        flwAccounts.Controls.Add(chk);
                    else if (privilege.ID.ToString().StartsWith("3"))
                        flwVehicles.Controls.Add(chk);
                    else if (privilege.ID.ToString().StartsWith("4"))
                        flwTransactions.Controls.Add(chk);
                    else
                        flwReports.Controls.Add(chk);
                }

                if (_userId <= 0)
                {
                    chkActive.Checked = true;
                    return;
                }

                _user = _ctx.user.FirstOrDefault(s => s.Id == _userId);
                if (_user != null)
                {
                    txtUsername.Text = _user.Username;
                    txtPassword.Text = _user.Password;
                    txtName.Text = _user.Name;
                    chkActive.Checked = _user.Active;
                    // A stored "11,23" becomes [11, 23]; the same format is written back by
                    // string.Join in BtnSave_Click.
                    _list = !string.IsNullOrEmpty(_user.Privileges)
                        ? _user.Privileges.Split(',').Select(int.Parse).ToList()
                        : new List<int>();
                }

                if (_userId != 1)
                    ElveVoFunctions.SetCheckboxStateToTrue(tblAllPrivileges, _list);
                tblAllPrivileges.Enabled = _userId != 1;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// chkSelectAll sits in tableLayoutPanel1, outside tblAllPrivileges, so toggling the groups
        /// never includes it and GetSelected never reads it.
        /// </summary>
        private void ChkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            ElveVoFunctions.ChangeCheckBoxState(tblAllPrivileges, chkSelectAll.Checked);
        }

        /// <summary>
        /// Walks the control tree depth-first and adds each ticked checkbox's Tag, which holds the
        /// privilege ID. It only recurses into controls that are not ticked checkboxes and that
        /// have children, so the flow panels inside tblAllPrivileges are reached.
        /// </summary>
        private void GetSelected(Control control)
        {
            foreach (Control c in control.Controls)
                if (c is CheckBox chk && chk.Checked)
                {
                    var tag = ElveVoNumbers.GetIntegerNumber(c.Tag, false);
                    _list.Add(tag);
                }
                else if (c.HasChildren)
                {
                    GetSelected(c);
                }
        }

        private void FrmManageUser_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            MyInformation.Msg.ShowInfoMessage("\r\nShortcuts:\r\n\r\nCtrl+S : Save");
            // Cancelling stops the default help-cursor mode after the message is shown.
            e.Cancel = true;
        }

        private void FrmManageUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
                BtnSave_Click(sender, e);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                var selectControl = false;
                // Every empty field gets its error text, but only the first one in the order
                // username, password, name takes focus; selectControl both tracks that and blocks
                // the save.
                if (string.IsNullOrEmpty(txtUsername.Text))
                {
                    txtUsername.ErrorText = Resources.msg_Required;
                    txtUsername.Focus();
                    selectControl = true;
                }

                if (string.IsNullOrEmpty(txtPassword.Text))
                {
                    txtPassword.ErrorText = Resources.msg_Required;
                    if (!selectControl)
                        txtPassword.Focus();
                    selectControl = true;
                }

                if (string.IsNullOrEmpty(txtName.Text))
                {
                    txtName.ErrorText = Resources.msg_Required;
                    if (!selectControl)
                        txtName.Focus();
                    selectControl = true;
                }

                if (selectControl)
                    return;

                // A fresh list means ticks from Load or an earlier failed save are not counted
                // twice.
                _list = new List<int>();
                GetSelected(tblAllPrivileges);
                // A save that failed has already added the new user; a second click saves that one.
                if (_userId <= 0 && _user == null)
                {
                    _user = new user { Active = true };
                    _ctx.user.Add(_user);
                }

                if (_user != null)
                {
                    _user.Username = txtUsername.Text;
                    // The box holds the stored hash until a new password is typed into it.
                    if (_user.Password != txtPassword.Text) _user.Password = MyFunctions.HashPassword(txtPassword.Text);
                    _user.Name = txtName.Text;
                    // Ticked IDs [11, 23] are stored as "11,23"; user 1 stores an empty string
                    // even though every box shows ticked.
                    _user.Privileges = _userId == 1 ? "" : string.Join(",", _list);
                    _user.Active = chkActive.Checked;
                }

                _ctx.SaveChanges();
                Close();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // The context is disposed here because the form owns it for its whole lifetime.
            if (disposing) _ctx?.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmManageUser));
            btnClose = new Button();
            btnSave = new Button();
            lblUsername = new Label();
            lblPassword = new Label();
            tabControl1 = new TabControl();
            tabContactLogin = new TabPage();
            tableLayoutPanel1 = new TableLayoutPanel();
            chkSelectAll = new CheckBox();
            chkActive = new CheckBox();
            label1 = new Label();
            txtUsername = new TextEdit();
            txtName = new TextEdit();
            txtPassword = new TextEdit();
            tblAllPrivileges = new TableLayoutPanel();
            flwTransactions = new FlowLayoutPanel();
            lblVehicles = new Label();
            flwCompany = new FlowLayoutPanel();
            lblTransactions = new Label();
            lblCompany = new Label();
            lblAccounts = new Label();
            flwAccounts = new FlowLayoutPanel();
            flwVehicles = new FlowLayoutPanel();
            lblReports = new Label();
            flwReports = new FlowLayoutPanel();
            pnlBottom = new Panel();
            tabControl1.SuspendLayout();
            tabContactLogin.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)txtUsername.Properties).BeginInit();
            ((ISupportInitialize)txtName.Properties).BeginInit();
            ((ISupportInitialize)txtPassword.Properties).BeginInit();
            tblAllPrivileges.SuspendLayout();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            // btnClose
            btnClose.BackColor = Color.White;
            btnClose.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.ForeColor = Color.Red;
            btnClose.Image = Resources.cancel_16x16;
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = false;
            // btnSave
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.BackColor = Color.White;
            btnSave.ForeColor = Color.Green;
            btnSave.Image = Resources.apply_16x16;
            btnSave.Name = "btnSave";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += BtnSave_Click;
            // lblUsername
            resources.ApplyResources(lblUsername, "lblUsername");
            lblUsername.BackColor = Color.FromArgb(192, 255, 255);
            lblUsername.Name = "lblUsername";
            // lblPassword
            resources.ApplyResources(lblPassword, "lblPassword");
            lblPassword.BackColor = Color.FromArgb(192, 255, 255);
            lblPassword.Name = "lblPassword";
            // tabControl1
            tabControl1.Controls.Add(tabContactLogin);
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.TabStop = false;
            // tabContactLogin
            tabContactLogin.BackColor = Color.White;
            tabContactLogin.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(tabContactLogin, "tabContactLogin");
            tabContactLogin.Name = "tabContactLogin";
            // tableLayoutPanel1
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(chkSelectAll, 7, 0);
            tableLayoutPanel1.Controls.Add(chkActive, 6, 0);
            tableLayoutPanel1.Controls.Add(lblPassword, 4, 0);
            tableLayoutPanel1.Controls.Add(lblUsername, 2, 0);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(txtUsername, 3, 0);
            tableLayoutPanel1.Controls.Add(txtName, 1, 0);
            tableLayoutPanel1.Controls.Add(txtPassword, 5, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // chkSelectAll
            resources.ApplyResources(chkSelectAll, "chkSelectAll");
            chkSelectAll.Name = "chkSelectAll";
            chkSelectAll.UseVisualStyleBackColor = true;
            chkSelectAll.CheckedChanged += ChkSelectAll_CheckedChanged;
            // chkActive
            resources.ApplyResources(chkActive, "chkActive");
            chkActive.Name = "chkActive";
            chkActive.UseVisualStyleBackColor = true;
            // label1
            resources.ApplyResources(label1, "label1");
            label1.BackColor = Color.FromArgb(192, 255, 255);
            label1.Name = "label1";
            // txtUsername
            resources.ApplyResources(txtUsername, "txtUsername");
            txtUsername.Name = "txtUsername";
            // txtName
            resources.ApplyResources(txtName, "txtName");
            txtName.Name = "txtName";
            // txtPassword
            resources.ApplyResources(txtPassword, "txtPassword");
            txtPassword.Name = "txtPassword";
            txtPassword.Properties.UseSystemPasswordChar = true;
            // tblAllPrivileges
            resources.ApplyResources(tblAllPrivileges, "tblAllPrivileges");
            tblAllPrivileges.Controls.Add(flwTransactions, 1, 3);
            tblAllPrivileges.Controls.Add(lblVehicles, 0, 2);
            tblAllPrivileges.Controls.Add(flwCompany, 0, 1);
            tblAllPrivileges.Controls.Add(lblTransactions, 1, 2);
            tblAllPrivileges.Controls.Add(lblCompany, 0, 0);
            tblAllPrivileges.Controls.Add(lblAccounts, 1, 0);
            tblAllPrivileges.Controls.Add(flwAccounts, 1, 1);
            tblAllPrivileges.Controls.Add(flwVehicles, 0, 3);
            tblAllPrivileges.Controls.Add(lblReports, 1, 4);
            tblAllPrivileges.Controls.Add(flwReports, 1, 5);
            tblAllPrivileges.Name = "tblAllPrivileges";
            // flwTransactions
            resources.ApplyResources(flwTransactions, "flwTransactions");
            flwTransactions.Name = "flwTransactions";
            // lblVehicles
            resources.ApplyResources(lblVehicles, "lblVehicles");
            lblVehicles.ForeColor = Color.FromArgb(0, 0, 192);
            lblVehicles.Name = "lblVehicles";
            // flwCompany
            resources.ApplyResources(flwCompany, "flwCompany");
            flwCompany.Name = "flwCompany";
            // lblTransactions
            resources.ApplyResources(lblTransactions, "lblTransactions");
            lblTransactions.ForeColor = Color.FromArgb(0, 0, 192);
            lblTransactions.Name = "lblTransactions";
            // lblCompany
            resources.ApplyResources(lblCompany, "lblCompany");
            lblCompany.ForeColor = Color.FromArgb(0, 0, 192);
            lblCompany.Name = "lblCompany";
            // lblAccounts
            resources.ApplyResources(lblAccounts, "lblAccounts");
            lblAccounts.ForeColor = Color.FromArgb(0, 0, 192);
            lblAccounts.Name = "lblAccounts";
            // flwAccounts
            resources.ApplyResources(flwAccounts, "flwAccounts");
            flwAccounts.Name = "flwAccounts";
            // flwVehicles
            resources.ApplyResources(flwVehicles, "flwVehicles");
            flwVehicles.Name = "flwVehicles";
            // lblReports
            resources.ApplyResources(lblReports, "lblReports");
            lblReports.ForeColor = Color.FromArgb(0, 0, 192);
            lblReports.Name = "lblReports";
            // flwReports
            resources.ApplyResources(flwReports, "flwReports");
            flwReports.Name = "flwReports";
            // pnlBottom
            pnlBottom.Controls.Add(btnSave);
            pnlBottom.Controls.Add(btnClose);
            resources.ApplyResources(pnlBottom, "pnlBottom");
            pnlBottom.Name = "pnlBottom";
            // FrmManageUser
            AcceptButton = btnSave;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            Controls.Add(tblAllPrivileges);
            Controls.Add(tabControl1);
            Controls.Add(pnlBottom);
            IconOptions.Icon = (Icon)resources.GetObject("FrmManageUser.IconOptions.Icon");
            Name = "FrmManageUser";
            HelpButtonClicked += FrmManageUser_HelpButtonClicked;
            Load += FrmManageUser_Load;
            KeyDown += FrmManageUser_KeyDown;
            tabControl1.ResumeLayout(false);
            tabContactLogin.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)txtUsername.Properties).EndInit();
            ((ISupportInitialize)txtName.Properties).EndInit();
            ((ISupportInitialize)txtPassword.Properties).EndInit();
            tblAllPrivileges.ResumeLayout(false);
            tblAllPrivileges.PerformLayout();
            pnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
