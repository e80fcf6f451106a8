namespace RankChecker.Settings
{
    partial class proxySettingsControl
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
            this.useBuildProxyCHK = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.useCustomProxyCHK = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.importBTN = new System.Windows.Forms.Button();
            this.clearBTN = new System.Windows.Forms.Button();
            this.removeBTN = new System.Windows.Forms.Button();
            this.hostTB = new System.Windows.Forms.TextBox();
            this.portTB = new System.Windows.Forms.TextBox();
            this.authReqCHK = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.usernameTB = new System.Windows.Forms.TextBox();
            this.passwordTB = new System.Windows.Forms.TextBox();
            this.usernameLBL = new System.Windows.Forms.Label();
            this.passwordLBL = new System.Windows.Forms.Label();
            this.addProxyBTN = new System.Windows.Forms.Button();
            this.proxyListLB = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.whenProxyFailsCB = new System.Windows.Forms.ComboBox();
            this.interfaceBox = new System.Windows.Forms.GroupBox();
            this.interfaceBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // useBuildProxyCHK
            // 
            this.useBuildProxyCHK.AutoSize = true;
            this.useBuildProxyCHK.Location = new System.Drawing.Point(195, 340);
            this.useBuildProxyCHK.Name = "useBuildProxyCHK";
            this.useBuildProxyCHK.Size = new System.Drawing.Size(143, 17);
            this.useBuildProxyCHK.TabIndex = 0;
            this.useBuildProxyCHK.Text = "Use built-in proxy servers";
            this.useBuildProxyCHK.UseVisualStyleBackColor = true;
            this.useBuildProxyCHK.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(27, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(289, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "(Reduces possibility of being temporarily blocked by Google)";
            // 
            // useCustomProxyCHK
            // 
            this.useCustomProxyCHK.AutoSize = true;
            this.useCustomProxyCHK.Location = new System.Drawing.Point(12, 12);
            this.useCustomProxyCHK.Name = "useCustomProxyCHK";
            this.useCustomProxyCHK.Size = new System.Drawing.Size(153, 17);
            this.useCustomProxyCHK.TabIndex = 2;
            this.useCustomProxyCHK.Text = "Use custom HTTP proxies:";
            this.useCustomProxyCHK.UseVisualStyleBackColor = true;
            this.useCustomProxyCHK.CheckedChanged += new System.EventHandler(this.useCustomProxyCHK_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "When a proxy fails:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Proxies:";
            // 
            // importBTN
            // 
            this.importBTN.FlatAppearance.BorderSize = 0;
            this.importBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.importBTN.Location = new System.Drawing.Point(11, 205);
            this.importBTN.Name = "importBTN";
            this.importBTN.Size = new System.Drawing.Size(66, 23);
            this.importBTN.TabIndex = 7;
            this.importBTN.UseVisualStyleBackColor = true;
            this.importBTN.MouseLeave += new System.EventHandler(this.importBTN_MouseLeave);
            this.importBTN.Click += new System.EventHandler(this.importBTN_Click);
            this.importBTN.MouseEnter += new System.EventHandler(this.importBTN_MouseEnter);
            // 
            // clearBTN
            // 
            this.clearBTN.FlatAppearance.BorderSize = 0;
            this.clearBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearBTN.Location = new System.Drawing.Point(83, 205);
            this.clearBTN.Name = "clearBTN";
            this.clearBTN.Size = new System.Drawing.Size(66, 23);
            this.clearBTN.TabIndex = 8;
            this.clearBTN.UseVisualStyleBackColor = true;
            this.clearBTN.MouseLeave += new System.EventHandler(this.clearBTN_MouseLeave);
            this.clearBTN.Click += new System.EventHandler(this.clearBTN_Click);
            this.clearBTN.MouseEnter += new System.EventHandler(this.clearBTN_MouseEnter);
            // 
            // removeBTN
            // 
            this.removeBTN.Enabled = false;
            this.removeBTN.FlatAppearance.BorderSize = 0;
            this.removeBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeBTN.Location = new System.Drawing.Point(288, 205);
            this.removeBTN.Name = "removeBTN";
            this.removeBTN.Size = new System.Drawing.Size(76, 23);
            this.removeBTN.TabIndex = 9;
            this.removeBTN.UseVisualStyleBackColor = true;
            this.removeBTN.MouseLeave += new System.EventHandler(this.removeBTN_MouseLeave);
            this.removeBTN.Click += new System.EventHandler(this.removeBTN_Click);
            this.removeBTN.MouseEnter += new System.EventHandler(this.removeBTN_MouseEnter);
            // 
            // hostTB
            // 
            this.hostTB.Location = new System.Drawing.Point(44, 234);
            this.hostTB.Name = "hostTB";
            this.hostTB.Size = new System.Drawing.Size(138, 20);
            this.hostTB.TabIndex = 10;
            // 
            // portTB
            // 
            this.portTB.Location = new System.Drawing.Point(242, 234);
            this.portTB.Name = "portTB";
            this.portTB.Size = new System.Drawing.Size(60, 20);
            this.portTB.TabIndex = 11;
            // 
            // authReqCHK
            // 
            this.authReqCHK.AutoSize = true;
            this.authReqCHK.Location = new System.Drawing.Point(9, 260);
            this.authReqCHK.Name = "authReqCHK";
            this.authReqCHK.Size = new System.Drawing.Size(135, 17);
            this.authReqCHK.TabIndex = 12;
            this.authReqCHK.Text = "Authentication required";
            this.authReqCHK.UseVisualStyleBackColor = true;
            this.authReqCHK.CheckedChanged += new System.EventHandler(this.authReqCHK_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(213, 237);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Port:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 237);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Host:";
            // 
            // usernameTB
            // 
            this.usernameTB.Enabled = false;
            this.usernameTB.Location = new System.Drawing.Point(70, 281);
            this.usernameTB.Name = "usernameTB";
            this.usernameTB.Size = new System.Drawing.Size(138, 20);
            this.usernameTB.TabIndex = 15;
            // 
            // passwordTB
            // 
            this.passwordTB.Enabled = false;
            this.passwordTB.Location = new System.Drawing.Point(70, 307);
            this.passwordTB.Name = "passwordTB";
            this.passwordTB.Size = new System.Drawing.Size(138, 20);
            this.passwordTB.TabIndex = 16;
            // 
            // usernameLBL
            // 
            this.usernameLBL.AutoSize = true;
            this.usernameLBL.Enabled = false;
            this.usernameLBL.Location = new System.Drawing.Point(6, 284);
            this.usernameLBL.Name = "usernameLBL";
            this.usernameLBL.Size = new System.Drawing.Size(58, 13);
            this.usernameLBL.TabIndex = 17;
            this.usernameLBL.Text = "Username:";
            // 
            // passwordLBL
            // 
            this.passwordLBL.AutoSize = true;
            this.passwordLBL.Enabled = false;
            this.passwordLBL.Location = new System.Drawing.Point(8, 310);
            this.passwordLBL.Name = "passwordLBL";
            this.passwordLBL.Size = new System.Drawing.Size(56, 13);
            this.passwordLBL.TabIndex = 18;
            this.passwordLBL.Text = "Password:";
            // 
            // addProxyBTN
            // 
            this.addProxyBTN.FlatAppearance.BorderSize = 0;
            this.addProxyBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addProxyBTN.Location = new System.Drawing.Point(9, 334);
            this.addProxyBTN.Name = "addProxyBTN";
            this.addProxyBTN.Size = new System.Drawing.Size(54, 23);
            this.addProxyBTN.TabIndex = 19;
            this.addProxyBTN.UseVisualStyleBackColor = true;
            this.addProxyBTN.MouseLeave += new System.EventHandler(this.addProxyBTN_MouseLeave);
            this.addProxyBTN.Click += new System.EventHandler(this.addProxyBTN_Click);
            this.addProxyBTN.MouseEnter += new System.EventHandler(this.addProxyBTN_MouseEnter);
            // 
            // proxyListLB
            // 
            this.proxyListLB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.proxyListLB.FullRowSelect = true;
            this.proxyListLB.GridLines = true;
            this.proxyListLB.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.proxyListLB.Location = new System.Drawing.Point(9, 78);
            this.proxyListLB.Name = "proxyListLB";
            this.proxyListLB.Size = new System.Drawing.Size(354, 121);
            this.proxyListLB.TabIndex = 21;
            this.proxyListLB.UseCompatibleStateImageBehavior = false;
            this.proxyListLB.View = System.Windows.Forms.View.Details;
            this.proxyListLB.SelectedIndexChanged += new System.EventHandler(this.proxyListLB_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Proxy";
            this.columnHeader1.Width = 350;
            // 
            // whenProxyFailsCB
            // 
            this.whenProxyFailsCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.whenProxyFailsCB.FormattingEnabled = true;
            this.whenProxyFailsCB.Items.AddRange(new object[] {
            "Remove it and retry with a different one",
            "Skip it and retry with a different one"});
            this.whenProxyFailsCB.Location = new System.Drawing.Point(9, 32);
            this.whenProxyFailsCB.Name = "whenProxyFailsCB";
            this.whenProxyFailsCB.Size = new System.Drawing.Size(262, 21);
            this.whenProxyFailsCB.TabIndex = 22;
            // 
            // interfaceBox
            // 
            this.interfaceBox.Controls.Add(this.label2);
            this.interfaceBox.Controls.Add(this.addProxyBTN);
            this.interfaceBox.Controls.Add(this.whenProxyFailsCB);
            this.interfaceBox.Controls.Add(this.label3);
            this.interfaceBox.Controls.Add(this.proxyListLB);
            this.interfaceBox.Controls.Add(this.useBuildProxyCHK);
            this.interfaceBox.Controls.Add(this.importBTN);
            this.interfaceBox.Controls.Add(this.clearBTN);
            this.interfaceBox.Controls.Add(this.passwordLBL);
            this.interfaceBox.Controls.Add(this.removeBTN);
            this.interfaceBox.Controls.Add(this.usernameLBL);
            this.interfaceBox.Controls.Add(this.hostTB);
            this.interfaceBox.Controls.Add(this.passwordTB);
            this.interfaceBox.Controls.Add(this.portTB);
            this.interfaceBox.Controls.Add(this.usernameTB);
            this.interfaceBox.Controls.Add(this.authReqCHK);
            this.interfaceBox.Controls.Add(this.label5);
            this.interfaceBox.Controls.Add(this.label4);
            this.interfaceBox.Location = new System.Drawing.Point(2, 51);
            this.interfaceBox.Name = "interfaceBox";
            this.interfaceBox.Size = new System.Drawing.Size(368, 363);
            this.interfaceBox.TabIndex = 23;
            this.interfaceBox.TabStop = false;
            // 
            // proxySettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(216, 226, 231);
            this.Controls.Add(this.interfaceBox);
            this.Controls.Add(this.useCustomProxyCHK);
            this.Controls.Add(this.label1);
            this.Name = "proxySettingsControl";
            this.Size = new System.Drawing.Size(372, 428);
            this.interfaceBox.ResumeLayout(false);
            this.interfaceBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox useBuildProxyCHK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox useCustomProxyCHK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button importBTN;
        private System.Windows.Forms.Button clearBTN;
        private System.Windows.Forms.Button removeBTN;
        private System.Windows.Forms.TextBox hostTB;
        private System.Windows.Forms.TextBox portTB;
        private System.Windows.Forms.CheckBox authReqCHK;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox usernameTB;
        private System.Windows.Forms.TextBox passwordTB;
        private System.Windows.Forms.Label usernameLBL;
        private System.Windows.Forms.Label passwordLBL;
        private System.Windows.Forms.Button addProxyBTN;
        private System.Windows.Forms.ListView proxyListLB;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ComboBox whenProxyFailsCB;
        private System.Windows.Forms.GroupBox interfaceBox;
    }
}
