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
    /// Product, version and maker, and this machine's serial (the one a registration key is issued
    /// for). Opened from the main menu and from the setup wizard, so it reads no database.
    /// </summary>
    public class FrmAbout : XtraForm
    {
        private TableLayoutPanel tblMain;
        private PictureBox picLogo;
        private Label lblProduct;
        private Label lblVersion;
        private Label lblCompany;
        private Label lblSerial;
        private TextEdit txtSerial;
        private SimpleButton btnClose;

        public FrmAbout()
        {
            InitializeComponent();
            MyStyles.ApplyFormStyle(this);
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            try
            {
                lblProduct.Text = Application.ProductName;
                lblVersion.Text = "Version " + Application.ProductVersion;
                // The year is read from today's clock, so the notice follows the machine's date
                // rather than the build.
                lblCompany.Text = "© " + DateTime.Now.Year + " " + Application.CompanyName;
                txtSerial.Text = ElveVoSerials.GetSerialNumber();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void InitializeComponent()
        {
            tblMain = new TableLayoutPanel();
            picLogo = new PictureBox();
            lblProduct = new Label();
            lblVersion = new Label();
            lblCompany = new Label();
            lblSerial = new Label();
            txtSerial = new TextEdit();
            btnClose = new SimpleButton();
            tblMain.SuspendLayout();
            SuspendLayout();
            // picLogo
            picLogo.Image = Resources.ElveVo;
            picLogo.Size = new Size(64, 64);
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            // labels
            lblProduct.AutoSize = true;
            lblProduct.Font = new Font(Font.FontFamily, 14f, FontStyle.Bold);
            lblVersion.AutoSize = true;
            lblCompany.AutoSize = true;
            lblSerial.AutoSize = true;
            lblSerial.Text = "Serial number";
            lblSerial.Anchor = AnchorStyles.Left;
            // txtSerial
            txtSerial.Name = "txtSerial";
            txtSerial.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSerial.Properties.ReadOnly = true;
            // btnClose
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Size = new Size(100, 28);
            btnClose.Anchor = AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.ImageOptions.Image = Resources.close_16x16;
            // tblMain
            tblMain.Dock = DockStyle.Fill;
            tblMain.Padding = new Padding(12);
            tblMain.ColumnCount = 2;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblMain.RowCount = 6;
            for (var i = 0; i < 5; i++) tblMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblMain.Controls.Add(picLogo, 0, 0);
            tblMain.SetRowSpan(picLogo, 3);
            tblMain.Controls.Add(lblProduct, 1, 0);
            tblMain.Controls.Add(lblVersion, 1, 1);
            tblMain.Controls.Add(lblCompany, 1, 2);
            tblMain.Controls.Add(lblSerial, 0, 3);
            tblMain.Controls.Add(txtSerial, 1, 3);
            tblMain.Controls.Add(btnClose, 1, 4);
            // FrmAbout
            CancelButton = btnClose;
            Shown += (_, _) => btnClose.Focus();
            ClientSize = new Size(420, 200);
            Controls.Add(tblMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmAbout";
            Text = "About " + Application.ProductName;
            Load += FrmAbout_Load;
            tblMain.ResumeLayout(false);
            tblMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
