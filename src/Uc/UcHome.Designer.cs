namespace NorbeRia.Uc
{
    partial class UcHome
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcHome));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.imgCtLogo = new System.Windows.Forms.PictureBox();
            this.tblHome = new System.Windows.Forms.TableLayoutPanel();
            this.ctxHome = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.imgLogo1 = new System.Windows.Forms.PictureBox();
            this.imgLogo2 = new System.Windows.Forms.PictureBox();
            this.chartTopVehicleByTransactions = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.imgLoading1 = new DevExpress.XtraEditors.PictureEdit();
            this.imgLoading2 = new DevExpress.XtraEditors.PictureEdit();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chartTopTransactionsByVehicle = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.imgCtLogo)).BeginInit();
            this.tblHome.SuspendLayout();
            this.ctxHome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTopVehicleByTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTopTransactionsByVehicle)).BeginInit();
            this.SuspendLayout();
            // 
            // imgCtLogo
            // 
            resources.ApplyResources(this.imgCtLogo, "imgCtLogo");
            this.imgCtLogo.Image = global::NorbeRia.Properties.Resources.ElveVo;
            this.imgCtLogo.Name = "imgCtLogo";
            this.imgCtLogo.TabStop = false;
            // 
            // tblHome
            // 
            resources.ApplyResources(this.tblHome, "tblHome");
            this.tblHome.ContextMenuStrip = this.ctxHome;
            this.tblHome.Controls.Add(this.imgCtLogo, 2, 1);
            this.tblHome.Controls.Add(this.imgLogo1, 0, 1);
            this.tblHome.Controls.Add(this.imgLogo2, 4, 1);
            this.tblHome.Controls.Add(this.chartTopVehicleByTransactions, 0, 2);
            this.tblHome.Controls.Add(this.imgLoading1, 1, 1);
            this.tblHome.Controls.Add(this.imgLoading2, 3, 1);
            this.tblHome.Controls.Add(this.chartTopTransactionsByVehicle, 0, 0);
            this.tblHome.Name = "tblHome";
            // 
            // ctxHome
            // 
            this.ctxHome.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctxHome.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRefresh});
            this.ctxHome.Name = "ctxHome";
            resources.ApplyResources(this.ctxHome, "ctxHome");
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Image = global::NorbeRia.Properties.Resources.recurrence_16x16;
            resources.ApplyResources(this.mnuRefresh, "mnuRefresh");
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.Click += new System.EventHandler(this.MnuRefresh_Click);
            // 
            // imgLogo1
            // 
            resources.ApplyResources(this.imgLogo1, "imgLogo1");
            this.imgLogo1.Image = global::NorbeRia.Properties.Resources.ElveVo;
            this.imgLogo1.Name = "imgLogo1";
            this.imgLogo1.TabStop = false;
            // 
            // imgLogo2
            // 
            resources.ApplyResources(this.imgLogo2, "imgLogo2");
            this.imgLogo2.Image = global::NorbeRia.Properties.Resources.ElveVo;
            this.imgLogo2.Name = "imgLogo2";
            this.imgLogo2.TabStop = false;
            // 
            // chartTopVehicleByTransactions
            // 
            resources.ApplyResources(this.chartTopVehicleByTransactions, "chartTopVehicleByTransactions");
            chartArea1.Name = "ChartArea1";
            this.chartTopVehicleByTransactions.ChartAreas.Add(chartArea1);
            this.tblHome.SetColumnSpan(this.chartTopVehicleByTransactions, 5);
            legend1.Name = "Legend1";
            this.chartTopVehicleByTransactions.Legends.Add(legend1);
            this.chartTopVehicleByTransactions.Name = "chartTopVehicleByTransactions";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Top Workers";
            this.chartTopVehicleByTransactions.Series.Add(series1);
            // 
            // imgLoading1
            // 
            resources.ApplyResources(this.imgLoading1, "imgLoading1");
            this.imgLoading1.EditValue = global::NorbeRia.Properties.Resources.ajaxloading;
            this.imgLoading1.Name = "imgLoading1";
            this.imgLoading1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imgLoading1.Properties.Appearance.Options.UseBackColor = true;
            this.imgLoading1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imgLoading1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // imgLoading2
            // 
            resources.ApplyResources(this.imgLoading2, "imgLoading2");
            this.imgLoading2.EditValue = global::NorbeRia.Properties.Resources.ajaxloading;
            this.imgLoading2.Name = "imgLoading2";
            this.imgLoading2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imgLoading2.Properties.Appearance.Options.UseBackColor = true;
            this.imgLoading2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imgLoading2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker1_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // chartTopTransactionsByVehicle
            // 
            resources.ApplyResources(this.chartTopTransactionsByVehicle, "chartTopTransactionsByVehicle");
            chartArea2.Name = "ChartArea1";
            this.chartTopTransactionsByVehicle.ChartAreas.Add(chartArea2);
            this.tblHome.SetColumnSpan(this.chartTopTransactionsByVehicle, 6);
            legend2.Name = "Legend1";
            this.chartTopTransactionsByVehicle.Legends.Add(legend2);
            this.chartTopTransactionsByVehicle.Name = "chartTopTransactionsByVehicle";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Top Workers";
            this.chartTopTransactionsByVehicle.Series.Add(series2);
            // 
            // UcHome
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblHome);
            this.DoubleBuffered = true;
            this.Name = "UcHome";
            this.Load += new System.EventHandler(this.UcHome_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgCtLogo)).EndInit();
            this.tblHome.ResumeLayout(false);
            this.ctxHome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTopVehicleByTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTopTransactionsByVehicle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox imgCtLogo;
        private System.Windows.Forms.TableLayoutPanel tblHome;
        private System.Windows.Forms.PictureBox imgLogo1;
        private System.Windows.Forms.PictureBox imgLogo2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ContextMenuStrip ctxHome;
        private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTopVehicleByTransactions;
        private DevExpress.XtraEditors.PictureEdit imgLoading1;
        private DevExpress.XtraEditors.PictureEdit imgLoading2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTopTransactionsByVehicle;
    }
}
