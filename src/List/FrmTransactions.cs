/*
 * Shows the transaction history of one vehicle and lets the user print it as a statement. The form
 * gets a vehicle id and the caller's vehicles grid. On Load it reads the vehicle's name and plaque
 * for the title. It then loads that vehicle's transactions, with their linked definitions and
 * status, ordered by date, into the grid. It also stores the row count and price total. The header
 * label joins a description with these figures. Print passes the same total, count and title to
 * the grid, so it depends on Load having set them.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ElveVoLib;
using NorbeRia.Properties;
using NorbeRia.Tools;

namespace NorbeRia.List
{
    /// <summary>
    /// A vehicle's history: its transactions with type, state, company, price and dates, and a
    /// printable statement (title, row count and total price).
    /// </summary>
    public class FrmTransactions : XtraForm
    {
        private readonly int _vehicleId;
        private readonly GridView _vehiclesView;
        /// <summary>
        /// Stays "Statement" when no vehicle matches the id, because Load replaces it only for a
        /// found vehicle.
        /// </summary>
        private string _title = "Statement";
        /// <summary>
        /// Set only by Load and read by the header and by Print; both this and _rows are 0 until
        /// Load succeeds.
        /// </summary>
        private double _totalPrice;
        private int _rows;

        public FrmTransactions(int vehicleId, GridView gridView)
        {
            _vehicleId = vehicleId;
            _vehiclesView = gridView;
            InitializeComponent();
            MyStyles.ApplyFormStyle(this);
            MyStyles.SetScreenSize(this, 80, 70);
            MyStyles.ApplyGridStyle(gridView1, "FrmTransactions", "Transactions", allowDelete: false);
        }

        /// <summary>
        /// The caller's vehicles grid has the focused vehicle's row with its names already resolved
        /// (site, type, mark...); its visible cells describe the vehicle above the history.
        /// </summary>
        private string VehicleDescription()
        {
            // There is no description without a caller grid or without a focused data row (a
            // negative handle). Load then shows the title instead.
            if (_vehiclesView == null || _vehiclesView.FocusedRowHandle < 0) return "";
            // Hidden columns (VisibleIndex below 0) and empty cells are skipped, and a column
            // without a caption contributes only its text. Example: captions "Name" and "Plaque"
            // with cells "Truck 5" and "AB-12" give "Name: Truck 5   Plaque: AB-12".
            var parts = _vehiclesView.Columns.ToList()
                .Where(c => c.VisibleIndex >= 0)
                .OrderBy(c => c.VisibleIndex)
                .Select(c => new { c.Caption, Text = _vehiclesView.GetRowCellDisplayText(_vehiclesView.FocusedRowHandle, c) })
                .Where(c => !string.IsNullOrEmpty(c.Text))
                .Select(c => string.IsNullOrEmpty(c.Caption) ? c.Text : c.Caption + ": " + c.Text);
            return string.Join("   ", parts);
        }

        private void FrmTransactions_Load(object sender, EventArgs e)
        {
            try
            {
                using (var db = new DbContext())
                {
                    // FirstOrDefault gives null for an unknown id, which leaves the default title.
                    var vehicle = db.vehicle.FirstOrDefault(s => s.Id == _vehicleId);
                    if (vehicle != null)
                        _title = "Statement: " + vehicle.Name + (string.IsNullOrEmpty(vehicle.Plaque) ? "" : " (" + vehicle.Plaque + ")");

                    // The context is disposed before the grid reads the names, so every link the
                    // columns show is included here.
                    var list = db.transaction
                        .Include(s => s.definition)
                        .Include(s => s.definition1)
                        .Include(s => s.definition2)
                        .Include(s => s.status)
                        .Where(s => s.VehicleId == _vehicleId)
                        .OrderBy(s => s.Date)
                        .ToList();
                    BdgTransactions.DataSource = list;
                    _rows = list.Count;
                    // A null price counts as 0; prices 100, null and 50.5 give a total of 150.5.
                    _totalPrice = list.Sum(s => s.Price ?? 0);
                }
                // This runs after the data source is set, so the widths fit the loaded text.
                gridView1.BestFitColumns();

                Text = _title;
                var description = VehicleDescription();
                // The label has two lines: the description (or the title), then the count and the
                // total formatted with SetCommas.
                lblVehicle.Text = (string.IsNullOrEmpty(description) ? _title : description) + Environment.NewLine +
                                  $"{_rows} transactions, total price {_totalPrice.SetCommas()}";
            }
            catch (Exception ex)
            {
                // A failure part way leaves whatever fields and grid data were already set.
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Prints with the values Load stored; they are not recomputed from the grid's
                // current rows.
                gridView1.SetPrintParameters(_totalPrice, _rows, _title);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        #region Components

        private IContainer components;
        private Label lblVehicle;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private GridView gridView1;
        private BindingSource BdgTransactions;
        private TableLayoutPanel tblBottom;
        private SimpleButton btnClose;
        private SimpleButton btnPrint;

        protected override void Dispose(bool disposing)
        {
            if (disposing) components?.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            lblVehicle = new Label();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new GridView();
            BdgTransactions = new BindingSource(components);
            tblBottom = new TableLayoutPanel();
            btnClose = new SimpleButton();
            btnPrint = new SimpleButton();
            ((ISupportInitialize)BdgTransactions).BeginInit();
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            tblBottom.SuspendLayout();
            SuspendLayout();

            lblVehicle.Dock = DockStyle.Top;
            lblVehicle.Height = 40;
            lblVehicle.Padding = new Padding(6, 4, 6, 4);
            lblVehicle.Name = "lblVehicle";

            BdgTransactions.DataSource = typeof(Data.transaction);

            GridColumn Column(string field, string caption, string format = null)
            {
                var column = new GridColumn { FieldName = field, Caption = caption, Name = "col" + field.Replace(".", ""), Visible = true };
                if (format != null) column.SetMyFormat(format, format == "N2" ? DevExpress.Utils.FormatType.Numeric : DevExpress.Utils.FormatType.DateTime);
                return column;
            }
            gridView1.Columns.AddRange(new[]
            {
                Column("Date", "Date", "d"),
                Column("definition.Name", "Transaction Type"),
                Column("definition1.Name", "Vehicle State"),
                Column("definition2.Name", "Company"),
                Column("Price", "Price", "N2"),
                Column("IssueDate", "Issue Date", "d"),
                Column("ExpiryDate", "Expiry Date", "d"),
                Column("status.Name", "Status"),
                Column("Notes", "Notes")
            });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridControl1.DataSource = BdgTransactions;
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });

            tblBottom.ColumnCount = 3;
            tblBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tblBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tblBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tblBottom.RowCount = 1;
            tblBottom.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            tblBottom.Dock = DockStyle.Bottom;
            tblBottom.Height = 36;
            tblBottom.Name = "tblBottom";
            tblBottom.Controls.Add(btnClose, 0, 0);
            tblBottom.Controls.Add(btnPrint, 2, 0);

            btnClose.Dock = DockStyle.Fill;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.ImageOptions.Image = Resources.cancel_16x16;
            btnClose.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";

            btnPrint.Dock = DockStyle.Fill;
            btnPrint.ImageOptions.Image = Resources.printer_16x16;
            btnPrint.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btnPrint.Name = "btnPrint";
            btnPrint.Text = "Print statement";
            btnPrint.Click += BtnPrint_Click;

            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(900, 500);
            Controls.Add(gridControl1);
            Controls.Add(tblBottom);
            Controls.Add(lblVehicle);
            IconOptions.Image = Resources.list_16x16;
            Name = "FrmTransactions";
            Text = "Statement";
            Load += FrmTransactions_Load;
            ((ISupportInitialize)BdgTransactions).EndInit();
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            tblBottom.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
