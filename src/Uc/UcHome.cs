/*
 * Shows a dashboard with two logo images and two bar charts, each listing up to ten name and count
 * pairs queried on a background worker. On load, the charts get their titles and Name/Count
 * bindings, the logos load, the worker starts, and a one-second timer starts. The timer calls
 * LoadData once more on its third tick. The refresh menu item repeats the logo and data loads. The
 * loading images are shown before each load and hidden when the worker completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ElveVoUpdate;
using System.IO;
using System.Data.Entity;

namespace NorbeRia.Uc
{
    public partial class UcHome : UserControl
    {
        public UcHome()
        {
            InitializeComponent();
        }

        #region " MyFunctions"

        /// <summary>
        /// Falls back to the bundled image when no logo bytes are stored; any failure is shown and
        /// logged instead of thrown.
        /// </summary>
        public void LoadImage()
        {
            try
            {
                if (Tools.MyInformation.Info.Logo == null)
                {
                    imgLogo1.Image = Properties.Resources.ElveVo;
                    imgLogo2.Image = Properties.Resources.ElveVo;
                }
                else
                {
                    // Each image reads its own stream, which stays open as long as the image.
                    imgLogo1.Image = System.Drawing.Image.FromStream(new MemoryStream(Tools.MyInformation.Info.Logo));
                    imgLogo2.Image = System.Drawing.Image.FromStream(new MemoryStream(Tools.MyInformation.Info.Logo));
                }
            }
            catch (Exception ex)
            {
                Tools.MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void LoadData()
        {
            // The loading images are shown even when a load is already running; that run's
            // completion hides them.
            imgLoading1.Show();
            imgLoading2.Show();

            // If a load is already running, the charts are not cleared and no new one starts. That
            // run fills them.
            if (backgroundWorker1.IsBusy) return;
            chartTopVehicleByTransactions.Series[0].Points.Clear();
            chartTopTransactionsByVehicle.Series[0].Points.Clear();
            // The charts are cleared here on the UI thread, before the worker starts filling them.
            backgroundWorker1.RunWorkerAsync();
        }


        #endregion:

        #region " Events"

        private void UcHome_Load(object sender, EventArgs e)
        {
            chartTopVehicleByTransactions.Titles.Add("Top 10 Vehicles by Transactions");
            chartTopTransactionsByVehicle.Titles.Add("Top 10 Transactions by Vehicles");
            chartTopVehicleByTransactions.Legends[0].Enabled = false;
            chartTopTransactionsByVehicle.Legends[0].Enabled = false;
            chartTopVehicleByTransactions.Series[0].XValueMember = "Name";
            chartTopVehicleByTransactions.Series[0].YValueMembers = "Count";
            chartTopTransactionsByVehicle.Series[0].XValueMember = "Name";
            chartTopTransactionsByVehicle.Series[0].YValueMembers = "Count";

            LoadImage();
            LoadData();

            timer1.Start();
        }
        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                System.Threading.Thread.Sleep(500);
                using (DbContext db = new DbContext())
                {
                    // One bar per definition name with its transaction count, most first, at most
                    // 10, for the transactions chart.
                    List<CountData> transactionTypeCounts = db.transaction.GroupBy(s => s.definition.Name)
                        .Select(s => new CountData() { Name = s.Key, Count = s.Count() }).OrderByDescending(s => s.Count).Take(10)
                        .ToList();
                    // This is called from the worker thread, passing the control and the chart
                    // with the rows.
                    Tools.MyFunctions.SetDataSource(this, chartTopTransactionsByVehicle, transactionTypeCounts);

                    // Only vehicles with at least one transaction count, ordered before
                    // projecting, so Take keeps the ten largest.
                    List<CountData> vehicleCounts = db.vehicle.Where(s => s.transaction.Count > 0)
                        .OrderByDescending(s => s.transaction.Count)
                        .Select(s => new CountData() { Name = s.Name, Count = s.transaction.Count }).Take(10)
                        .ToList();
                    Tools.MyFunctions.SetDataSource(this, chartTopVehicleByTransactions, vehicleCounts);
                }
            }
            catch (Exception ex)
            {
                // Because the exception is caught here, RunWorkerCompleted still runs and hides
                // the loading images.
                Tools.MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }

        }
        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            imgLoading1.Hide();
            imgLoading2.Hide();
        }

        private void MnuRefresh_Click(object sender, EventArgs e)
        {
            LoadImage();
            LoadData();
        }

        /// <summary>
        /// This is never reset, so the equality check at three is true on exactly one tick.
        /// </summary>
        private int _seconds;
        private void Timer1_Tick(object sender, EventArgs e)
        {
            _seconds++;
            imgLoading1.Show();
            imgLoading2.Show();
            // Ticks come at one, two and three seconds; on the third, LoadData runs, or returns
            // early if the first load is still busy, and the timer stops.
            if (_seconds == 3)
            {
                LoadData();
                timer1.Stop();
            }
        }
        #endregion:

        /// <summary>
        /// The property names must match the XValueMember and YValueMembers strings set in
        /// UcHome_Load.
        /// </summary>
        public class CountData
        {
            public int Count { get; set; }
            public string Name { get; set; }
        }
    }
}
