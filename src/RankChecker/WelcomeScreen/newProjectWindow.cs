/*
 * Collects a project name and a domain and checks that neither is empty. It then saves the open
 * project if it has a Domain and a UniqueID, and replaces it with a new Project that takes its
 * Google, Yahoo and Bing countries from the general settings. Finally it puts a fresh dashboard in
 * the main panel. Cancel and the close button leave everything unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RankChecker.Misc;
using RankChecker.Projects;
using RankChecker.Properties;
namespace RankChecker.WelcomeScreen
{
	/// <summary>
	/// Asks for a project name and a domain, then opens the new project in the dashboard.
	/// </summary>
	public class newProjectWindow : Form
	{
		private IContainer components;
		private Button closeBTN;
		private Label nameLBL;
		private TextBox nameTB;
		private Label domainLBL;
		private TextBox domainTB;
		private Button cancelBTN;
		private Button createBTN;
		private MainForm main;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.closeBTN = new Button();
			this.nameLBL = new Label();
			this.nameTB = new TextBox();
			this.domainLBL = new Label();
			this.domainTB = new TextBox();
			this.cancelBTN = new Button();
			this.createBTN = new Button();
			base.SuspendLayout();
			this.closeBTN.BackColor = Color.Transparent;
			this.closeBTN.BackgroundImage = Resources.close_24x24;
			this.closeBTN.FlatAppearance.BorderSize = 0;
			this.closeBTN.FlatAppearance.MouseOverBackColor = Color.DarkGray;
			this.closeBTN.FlatStyle = FlatStyle.Flat;
			this.closeBTN.Location = new Point(270, 12);
			this.closeBTN.Name = "closeBTN";
			this.closeBTN.Size = new Size(24, 24);
			this.closeBTN.TabIndex = 5;
			this.closeBTN.UseVisualStyleBackColor = false;
			this.closeBTN.MouseLeave += new EventHandler(this.closeBTN_MouseLeave);
			this.closeBTN.Click += new EventHandler(this.cancelBTN_Click);
			this.closeBTN.MouseEnter += new EventHandler(this.closeBTN_MouseEnter);
			this.nameLBL.AutoSize = true;
			this.nameLBL.Location = new Point(12, 45);
			this.nameLBL.Name = "nameLBL";
			this.nameLBL.Text = "Project name:";
			this.nameTB.Location = new Point(12, 62);
			this.nameTB.Name = "nameTB";
			this.nameTB.Size = new Size(282, 20);
			this.nameTB.TabIndex = 0;
			this.domainLBL.AutoSize = true;
			this.domainLBL.Location = new Point(12, 92);
			this.domainLBL.Name = "domainLBL";
			this.domainLBL.Text = "Domain (as example.com):";
			this.domainTB.Location = new Point(12, 109);
			this.domainTB.Name = "domainTB";
			this.domainTB.Size = new Size(282, 20);
			this.domainTB.TabIndex = 1;
			this.cancelBTN.BackColor = Color.Transparent;
			this.cancelBTN.FlatAppearance.BorderSize = 0;
			this.cancelBTN.FlatStyle = FlatStyle.Flat;
			this.cancelBTN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.cancelBTN.Location = new Point(197, 140);
			this.cancelBTN.Name = "cancelBTN";
			this.cancelBTN.Size = new Size(97, 45);
			this.cancelBTN.TabIndex = 3;
			this.cancelBTN.Text = "Cancel";
			this.cancelBTN.UseVisualStyleBackColor = false;
			this.cancelBTN.MouseLeave += new EventHandler(this.cancelBTN_MouseLeave);
			this.cancelBTN.Click += new EventHandler(this.cancelBTN_Click);
			this.cancelBTN.MouseEnter += new EventHandler(this.cancelBTN_MouseEnter);
			this.createBTN.BackColor = Color.Transparent;
			this.createBTN.FlatAppearance.BorderSize = 0;
			this.createBTN.FlatStyle = FlatStyle.Flat;
			this.createBTN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.createBTN.Location = new Point(94, 140);
			this.createBTN.Name = "createBTN";
			this.createBTN.Size = new Size(97, 45);
			this.createBTN.TabIndex = 2;
			this.createBTN.Text = "Create";
			this.createBTN.UseVisualStyleBackColor = false;
			this.createBTN.MouseLeave += new EventHandler(this.createBTN_MouseLeave);
			this.createBTN.Click += new EventHandler(this.createBTN_Click);
			this.createBTN.MouseEnter += new EventHandler(this.createBTN_MouseEnter);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(216, 226, 231);
			base.ClientSize = new Size(306, 195);
			base.Controls.Add(this.createBTN);
			base.Controls.Add(this.cancelBTN);
			base.Controls.Add(this.domainTB);
			base.Controls.Add(this.domainLBL);
			base.Controls.Add(this.nameTB);
			base.Controls.Add(this.nameLBL);
			base.Controls.Add(this.closeBTN);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "newProjectWindow";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "New Project";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		public newProjectWindow(MainForm m)
		{
			this.InitializeComponent();
			this.main = m;
			// Each button's clickable region is cut from its bitmap. The mouse handlers swap that
			// bitmap between normal and hover.
			BitmapRegion.CreateControlRegion(this.createBTN, Resources.button_start_cancel);
			BitmapRegion.CreateControlRegion(this.cancelBTN, Resources.button_start_cancel);
			BitmapRegion.CreateControlRegion(this.closeBTN, Resources.close_24x24);
		}
		private void createBTN_Click(object sender, EventArgs e)
		{
			// Only empty text is refused, so a name of spaces passes this check.
			if (string.IsNullOrEmpty(this.nameTB.Text))
			{
				MessageBox.Show("Project name can't be empty!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			if (string.IsNullOrEmpty(this.domainTB.Text))
			{
				MessageBox.Show("Domain can't be empty!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			// The open project is saved first, as loading another project does; one without a
			// Domain or a UniqueID is not saved, and one whose save failed stays open.
			if (!string.IsNullOrEmpty(this.main.project.Domain) && !string.IsNullOrEmpty(this.main.project.UniqueID)
				&& !new Serial.Serializer(this.main).doSerialization(true, false, false))
			{
				// The dialog stays open with the typed values, so the user can try again once the
				// save works.
				return;
			}
			// The previous project is dropped here. Any change that was not saved above is lost.
			this.main.project = new Project(this.nameTB.Text, this.domainTB.Text);
			this.main.project.GoogleCountry = this.main.generalSettings.GoogleCountry;
			this.main.project.YahooCountry = this.main.generalSettings.YahooCountry;
			this.main.project.BingCountry = this.main.generalSettings.BingCountry;
			// The old view is removed before the dashboard is built, and the dashboard is handed
			// the main form only after main.project holds the new project.
			this.main.mainPanel.Controls.Clear();
			this.main.mainPanel.Controls.Add(new Dashboard.dashboard(this.main));
			base.DialogResult = DialogResult.OK;
		}
		private void cancelBTN_Click(object sender, EventArgs e)
		{
			// The close button is wired here as well, so closing the window counts as Cancel.
			base.DialogResult = DialogResult.Cancel;
		}
		private void createBTN_MouseEnter(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.createBTN, Resources.button_start_cancel_hover);
		}
		private void createBTN_MouseLeave(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.createBTN, Resources.button_start_cancel);
		}
		private void cancelBTN_MouseEnter(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.cancelBTN, Resources.button_start_cancel_hover);
		}
		private void cancelBTN_MouseLeave(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.cancelBTN, Resources.button_start_cancel);
		}
		private void closeBTN_MouseEnter(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.closeBTN, Resources.close_hover_24x24);
		}
		private void closeBTN_MouseLeave(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.closeBTN, Resources.close_24x24);
		}
	}
}
