namespace RankChecker.WelcomeScreen
{
    partial class loadProjectWindow
    {
        #region IContainer Members

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelBTN = new System.Windows.Forms.Button();
            this.loadBTN = new System.Windows.Forms.Button();
            this.closeBTN = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.listView = new System.Windows.Forms.ListView();
            this.domainCol = new System.Windows.Forms.ColumnHeader();
            this.dateCreatedCol = new System.Windows.Forms.ColumnHeader();
            this.deleteBTN = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cancelBTN
            // 
            this.cancelBTN.BackColor = System.Drawing.Color.Transparent;
            this.cancelBTN.FlatAppearance.BorderSize = 0;
            this.cancelBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cancelBTN.Location = new System.Drawing.Point(184, 452);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(98, 46);
            this.cancelBTN.TabIndex = 11;
            this.cancelBTN.Text = "CANCEL";
            this.cancelBTN.UseVisualStyleBackColor = false;
            this.cancelBTN.MouseLeave += new System.EventHandler(this.cancelBTN_MouseLeave);
            this.cancelBTN.Click += new System.EventHandler(this.closeBTN_Click);
            this.cancelBTN.MouseEnter += new System.EventHandler(this.cancelBTN_MouseEnter);
            // 
            // loadBTN
            // 
            this.loadBTN.BackColor = System.Drawing.Color.Transparent;
            this.loadBTN.FlatAppearance.BorderSize = 0;
            this.loadBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loadBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.loadBTN.Location = new System.Drawing.Point(288, 452);
            this.loadBTN.Name = "loadBTN";
            this.loadBTN.Size = new System.Drawing.Size(98, 46);
            this.loadBTN.TabIndex = 10;
            this.loadBTN.Text = "LOAD";
            this.loadBTN.UseVisualStyleBackColor = false;
            this.loadBTN.MouseLeave += new System.EventHandler(this.loadBTN_MouseLeave);
            this.loadBTN.Click += new System.EventHandler(this.loadBTN_Click);
            this.loadBTN.MouseEnter += new System.EventHandler(this.loadBTN_MouseEnter);
            // 
            // closeBTN
            // 
            this.closeBTN.BackColor = System.Drawing.Color.Transparent;
            this.closeBTN.BackgroundImage = global::RankChecker.Properties.Resources.close_24x24;
            this.closeBTN.FlatAppearance.BorderSize = 0;
            this.closeBTN.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
            this.closeBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeBTN.Location = new System.Drawing.Point(374, 12);
            this.closeBTN.Name = "closeBTN";
            this.closeBTN.Size = new System.Drawing.Size(24, 24);
            this.closeBTN.TabIndex = 9;
            this.closeBTN.UseVisualStyleBackColor = false;
            this.closeBTN.MouseLeave += new System.EventHandler(this.closeBTN_MouseLeave);
            this.closeBTN.Click += new System.EventHandler(this.closeBTN_Click);
            this.closeBTN.MouseEnter += new System.EventHandler(this.closeBTN_MouseEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(27, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "SELECT PROJECT:";
            // 
            // listView
            // 
            this.listView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.domainCol,
            this.dateCreatedCol});
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.Location = new System.Drawing.Point(30, 106);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.ShowGroups = false;
            this.listView.Size = new System.Drawing.Size(351, 329);
            this.listView.TabIndex = 13;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // domainCol
            // 
            this.domainCol.Text = "Project Name";
            this.domainCol.Width = 224;
            // 
            // dateCreatedCol
            // 
            this.dateCreatedCol.Text = "Date Created";
            this.dateCreatedCol.Width = 125;
            // 
            // deleteBTN
            // 
            this.deleteBTN.BackColor = System.Drawing.Color.Transparent;
            this.deleteBTN.FlatAppearance.BorderSize = 0;
            this.deleteBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.deleteBTN.Location = new System.Drawing.Point(30, 452);
            this.deleteBTN.Name = "deleteBTN";
            this.deleteBTN.Size = new System.Drawing.Size(98, 46);
            this.deleteBTN.TabIndex = 14;
            this.deleteBTN.Text = "DELETE";
            this.deleteBTN.UseVisualStyleBackColor = false;
            this.deleteBTN.MouseLeave += new System.EventHandler(this.deleteBTN_MouseLeave);
            this.deleteBTN.Click += new System.EventHandler(this.deleteBTN_Click);
            this.deleteBTN.MouseEnter += new System.EventHandler(this.deleteBTN_MouseEnter);
            // 
            // loadProjectWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::RankChecker.Properties.Resources.loadProjBG;
            this.ClientSize = new System.Drawing.Size(410, 510);
            this.Controls.Add(this.deleteBTN);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.loadBTN);
            this.Controls.Add(this.closeBTN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "loadProjectWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Load Project";
            this.Load += new System.EventHandler(this.loadProjectWindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cancelBTN;
        private System.Windows.Forms.Button loadBTN;
        private System.Windows.Forms.Button closeBTN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader domainCol;
        private System.Windows.Forms.ColumnHeader dateCreatedCol;
        private System.Windows.Forms.Button deleteBTN;
        private MainForm main;
    }
}
