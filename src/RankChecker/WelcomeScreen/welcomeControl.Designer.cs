namespace RankChecker.WelcomeScreen
{
    partial class welcomeControl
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
            this.tabOrderZero = new System.Windows.Forms.Button();
            this.background = new System.Windows.Forms.Panel();
            this.learnMoreBTN = new System.Windows.Forms.Button();
            this.step2LABEL = new System.Windows.Forms.PictureBox();
            this.step1LABEL = new System.Windows.Forms.PictureBox();
            this.logo = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.newProjectBTN = new System.Windows.Forms.Button();
            this.openProjectBTN = new System.Windows.Forms.Button();
            this.background.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.step2LABEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.step1LABEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabOrderZero
            // 
            this.tabOrderZero.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tabOrderZero.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.tabOrderZero.FlatAppearance.BorderSize = 0;
            this.tabOrderZero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tabOrderZero.Location = new System.Drawing.Point(876, 530);
            this.tabOrderZero.Name = "tabOrderZero";
            this.tabOrderZero.Size = new System.Drawing.Size(5, 5);
            this.tabOrderZero.TabIndex = 0;
            this.tabOrderZero.Text = "button1";
            this.tabOrderZero.UseVisualStyleBackColor = true;
            // 
            // background
            // 
            this.background.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.background.BackColor = System.Drawing.Color.Gray;
            this.background.BackgroundImage = global::RankChecker.Properties.Resources.welcomeScreen;
            this.background.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.background.Controls.Add(this.learnMoreBTN);
            this.background.Controls.Add(this.step2LABEL);
            this.background.Controls.Add(this.step1LABEL);
            this.background.Controls.Add(this.logo);
            this.background.Controls.Add(this.pictureBox1);
            this.background.Controls.Add(this.newProjectBTN);
            this.background.Controls.Add(this.openProjectBTN);
            this.background.Location = new System.Drawing.Point(0, 0);
            this.background.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.background.Name = "background";
            this.background.Size = new System.Drawing.Size(884, 715);
            this.background.TabIndex = 5;
            // 
            // learnMoreBTN
            // 
            this.learnMoreBTN.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.learnMoreBTN.BackColor = System.Drawing.Color.Transparent;
            this.learnMoreBTN.BackgroundImage = global::RankChecker.Properties.Resources.button_bg_210x55;
            this.learnMoreBTN.FlatAppearance.BorderSize = 0;
            this.learnMoreBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.learnMoreBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.learnMoreBTN.ForeColor = System.Drawing.Color.White;
            this.learnMoreBTN.Location = new System.Drawing.Point(207, 515);
            this.learnMoreBTN.Name = "learnMoreBTN";
            this.learnMoreBTN.Size = new System.Drawing.Size(212, 57);
            this.learnMoreBTN.TabIndex = 8;
            this.learnMoreBTN.Text = "LEARN MORE";
            this.learnMoreBTN.UseVisualStyleBackColor = false;
            this.learnMoreBTN.MouseLeave += new System.EventHandler(this.learnMoreBTN_MouseLeave);
            this.learnMoreBTN.Click += new System.EventHandler(this.learnMoreBTN_Click);
            this.learnMoreBTN.MouseEnter += new System.EventHandler(this.learnMoreBTN_MouseEnter);
            // 
            // step2LABEL
            // 
            this.step2LABEL.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.step2LABEL.BackColor = System.Drawing.Color.Transparent;
            this.step2LABEL.BackgroundImage = global::RankChecker.Properties.Resources.step2;
            this.step2LABEL.Location = new System.Drawing.Point(207, 445);
            this.step2LABEL.Name = "step2LABEL";
            this.step2LABEL.Size = new System.Drawing.Size(469, 45);
            this.step2LABEL.TabIndex = 7;
            this.step2LABEL.TabStop = false;
            // 
            // step1LABEL
            // 
            this.step1LABEL.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.step1LABEL.BackColor = System.Drawing.Color.Transparent;
            this.step1LABEL.BackgroundImage = global::RankChecker.Properties.Resources.step1;
            this.step1LABEL.Enabled = false;
            this.step1LABEL.Location = new System.Drawing.Point(207, 272);
            this.step1LABEL.Name = "step1LABEL";
            this.step1LABEL.Size = new System.Drawing.Size(472, 45);
            this.step1LABEL.TabIndex = 6;
            this.step1LABEL.TabStop = false;
            // 
            // logo
            // 
            this.logo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.logo.BackColor = System.Drawing.Color.Transparent;
            this.logo.BackgroundImage = global::RankChecker.Properties.Resources.logo;
            this.logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.logo.Enabled = false;
            this.logo.Location = new System.Drawing.Point(354, 10);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(175, 177);
            this.logo.TabIndex = 5;
            this.logo.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::RankChecker.Properties.Resources.welcome_rankerizer;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Location = new System.Drawing.Point(264, 193);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(356, 27);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // newProjectBTN
            // 
            this.newProjectBTN.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.newProjectBTN.BackColor = System.Drawing.Color.Transparent;
            this.newProjectBTN.BackgroundImage = global::RankChecker.Properties.Resources.button_bg_210x55;
            this.newProjectBTN.FlatAppearance.BorderSize = 0;
            this.newProjectBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newProjectBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.newProjectBTN.ForeColor = System.Drawing.Color.White;
            this.newProjectBTN.Location = new System.Drawing.Point(207, 343);
            this.newProjectBTN.Name = "newProjectBTN";
            this.newProjectBTN.Size = new System.Drawing.Size(212, 57);
            this.newProjectBTN.TabIndex = 2;
            this.newProjectBTN.Text = "NEW PROJECT";
            this.newProjectBTN.UseVisualStyleBackColor = false;
            this.newProjectBTN.MouseLeave += new System.EventHandler(this.newProjectBTN_MouseLeave);
            this.newProjectBTN.Click += new System.EventHandler(this.newProjectBTN_Click);
            this.newProjectBTN.MouseEnter += new System.EventHandler(this.newProjectBTN_MouseEnter);
            // 
            // openProjectBTN
            // 
            this.openProjectBTN.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.openProjectBTN.BackColor = System.Drawing.Color.Transparent;
            this.openProjectBTN.BackgroundImage = global::RankChecker.Properties.Resources.button_bg_210x55;
            this.openProjectBTN.FlatAppearance.BorderSize = 0;
            this.openProjectBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.openProjectBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.openProjectBTN.ForeColor = System.Drawing.Color.White;
            this.openProjectBTN.Location = new System.Drawing.Point(467, 343);
            this.openProjectBTN.Name = "openProjectBTN";
            this.openProjectBTN.Size = new System.Drawing.Size(212, 57);
            this.openProjectBTN.TabIndex = 3;
            this.openProjectBTN.Text = "OPEN PROJECT";
            this.openProjectBTN.UseVisualStyleBackColor = false;
            this.openProjectBTN.MouseLeave += new System.EventHandler(this.openProjectBTN_MouseLeave);
            this.openProjectBTN.Click += new System.EventHandler(this.openProjectBTN_Click);
            this.openProjectBTN.MouseEnter += new System.EventHandler(this.openProjectBTN_MouseEnter);
            // 
            // welcomeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.background);
            this.Controls.Add(this.tabOrderZero);
            this.Name = "welcomeControl";
            this.Size = new System.Drawing.Size(884, 715);
            this.background.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.step2LABEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.step1LABEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button newProjectBTN;
        private System.Windows.Forms.Button openProjectBTN;
        private System.Windows.Forms.Button tabOrderZero;
        private System.Windows.Forms.Panel background;
        private System.Windows.Forms.PictureBox logo;
        private System.Windows.Forms.PictureBox step1LABEL;
        private System.Windows.Forms.PictureBox step2LABEL;
        private System.Windows.Forms.Button learnMoreBTN;
    }
}
