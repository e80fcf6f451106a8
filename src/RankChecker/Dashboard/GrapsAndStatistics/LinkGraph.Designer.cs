namespace RankChecker.Dashboard.GrapsAndStatistics
{
    partial class LinkGraph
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.closeBTN = new System.Windows.Forms.Button();
            this.linkChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.closeBrackLBL = new System.Windows.Forms.Label();
            this.openBrackLBL = new System.Windows.Forms.Label();
            this.domainLBL = new System.Windows.Forms.LinkLabel();
            this.keywordLBL = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.linkChart)).BeginInit();
            this.SuspendLayout();
            // 
            // closeBTN
            // 
            this.closeBTN.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.closeBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closeBTN.FlatAppearance.BorderSize = 0;
            this.closeBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeBTN.Location = new System.Drawing.Point(564, 8);
            this.closeBTN.Name = "closeBTN";
            this.closeBTN.Size = new System.Drawing.Size(24, 23);
            this.closeBTN.TabIndex = 6;
            this.closeBTN.UseVisualStyleBackColor = true;
            this.closeBTN.MouseLeave += new System.EventHandler(this.closeBTN_MouseLeave);
            this.closeBTN.Click += new System.EventHandler(this.closeBTN_Click);
            this.closeBTN.MouseEnter += new System.EventHandler(this.closeBTN_MouseEnter);
            // 
            // linkChart
            // 
            this.linkChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.AxisX.Interval = 12D;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.Name = "ChartArea";
            this.linkChart.ChartAreas.Add(chartArea1);
            this.linkChart.Location = new System.Drawing.Point(3, 25);
            this.linkChart.Name = "linkChart";
            this.linkChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.BorderColor = System.Drawing.Color.Yellow;
            series1.BorderWidth = 3;
            series1.ChartArea = "ChartArea";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(180)))), ((int)(((byte)(65)))));
            series1.LabelBorderWidth = 3;
            series1.MarkerBorderWidth = 2;
            series1.Name = "Links";
            this.linkChart.Series.Add(series1);
            this.linkChart.Size = new System.Drawing.Size(585, 132);
            this.linkChart.TabIndex = 7;
            this.linkChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkChart_MouseMove);
            // 
            // closeBrackLBL
            // 
            this.closeBrackLBL.AutoSize = true;
            this.closeBrackLBL.BackColor = System.Drawing.Color.Transparent;
            this.closeBrackLBL.Location = new System.Drawing.Point(158, 8);
            this.closeBrackLBL.Name = "closeBrackLBL";
            this.closeBrackLBL.Size = new System.Drawing.Size(10, 13);
            this.closeBrackLBL.TabIndex = 18;
            this.closeBrackLBL.Text = ")";
            // 
            // openBrackLBL
            // 
            this.openBrackLBL.AutoSize = true;
            this.openBrackLBL.BackColor = System.Drawing.Color.Transparent;
            this.openBrackLBL.Location = new System.Drawing.Point(89, 8);
            this.openBrackLBL.Name = "openBrackLBL";
            this.openBrackLBL.Size = new System.Drawing.Size(10, 13);
            this.openBrackLBL.TabIndex = 17;
            this.openBrackLBL.Text = "(";
            // 
            // domainLBL
            // 
            this.domainLBL.AutoSize = true;
            this.domainLBL.BackColor = System.Drawing.Color.Transparent;
            this.domainLBL.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.domainLBL.Location = new System.Drawing.Point(97, 8);
            this.domainLBL.Name = "domainLBL";
            this.domainLBL.Size = new System.Drawing.Size(55, 13);
            this.domainLBL.TabIndex = 16;
            this.domainLBL.TabStop = true;
            this.domainLBL.Text = "linkLabel1";
            this.domainLBL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.domainLBL_LinkClicked);
            // 
            // keywordLBL
            // 
            this.keywordLBL.AutoSize = true;
            this.keywordLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.keywordLBL.Location = new System.Drawing.Point(50, 8);
            this.keywordLBL.Name = "keywordLBL";
            this.keywordLBL.Size = new System.Drawing.Size(41, 13);
            this.keywordLBL.TabIndex = 15;
            this.keywordLBL.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Keyword:";
            // 
            // LinkGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.closeBrackLBL);
            this.Controls.Add(this.openBrackLBL);
            this.Controls.Add(this.domainLBL);
            this.Controls.Add(this.keywordLBL);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.closeBTN);
            this.Controls.Add(this.linkChart);
            this.Name = "LinkGraph";
            this.Size = new System.Drawing.Size(591, 160);
            this.Load += new System.EventHandler(this.LinkGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.linkChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button closeBTN;
        private System.Windows.Forms.DataVisualization.Charting.Chart linkChart;
        private System.Windows.Forms.Label closeBrackLBL;
        private System.Windows.Forms.Label openBrackLBL;
        private System.Windows.Forms.LinkLabel domainLBL;
        private System.Windows.Forms.Label keywordLBL;
        private System.Windows.Forms.Label label1;
    }
}
