/*
 * Shows the program's title and version, both read from the running assembly's metadata. Both
 * buttons close the form with an OK result, and their hover handlers swap the bitmap that shapes
 * each button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RankChecker.Misc;
using RankChecker.Properties;
namespace RankChecker.WelcomeScreen
{
	/// <summary>
	/// Shows the program's title and version, read from its assembly.
	/// </summary>
	public class AboutBox : Form
	{
		private IContainer components;
		private Button closeBTN;
		private Label titleLBL;
		private Label versionLBL;
		private Button okBTN;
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
			this.titleLBL = new Label();
			this.versionLBL = new Label();
			this.okBTN = new Button();
			base.SuspendLayout();
			this.closeBTN.BackColor = Color.Transparent;
			this.closeBTN.BackgroundImage = Resources.close_24x24;
			this.closeBTN.FlatAppearance.BorderSize = 0;
			this.closeBTN.FlatAppearance.MouseOverBackColor = Color.DarkGray;
			this.closeBTN.FlatStyle = FlatStyle.Flat;
			this.closeBTN.Location = new Point(270, 12);
			this.closeBTN.Name = "closeBTN";
			this.closeBTN.Size = new Size(24, 24);
			this.closeBTN.TabIndex = 1;
			this.closeBTN.UseVisualStyleBackColor = false;
			this.closeBTN.MouseLeave += new EventHandler(this.closeBTN_MouseLeave);
			this.closeBTN.Click += new EventHandler(this.okBTN_Click);
			this.closeBTN.MouseEnter += new EventHandler(this.closeBTN_MouseEnter);
			this.titleLBL.AutoSize = true;
			this.titleLBL.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.titleLBL.Location = new Point(12, 45);
			this.titleLBL.Name = "titleLBL";
			this.versionLBL.AutoSize = true;
			this.versionLBL.Location = new Point(12, 75);
			this.versionLBL.Name = "versionLBL";
			this.okBTN.BackColor = Color.Transparent;
			this.okBTN.FlatAppearance.BorderSize = 0;
			this.okBTN.FlatStyle = FlatStyle.Flat;
			this.okBTN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.okBTN.Location = new Point(197, 100);
			this.okBTN.Name = "okBTN";
			this.okBTN.Size = new Size(97, 45);
			this.okBTN.TabIndex = 0;
			this.okBTN.Text = "OK";
			this.okBTN.UseVisualStyleBackColor = false;
			this.okBTN.MouseLeave += new EventHandler(this.okBTN_MouseLeave);
			this.okBTN.Click += new EventHandler(this.okBTN_Click);
			this.okBTN.MouseEnter += new EventHandler(this.okBTN_MouseEnter);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(216, 226, 231);
			base.ClientSize = new Size(306, 155);
			base.Controls.Add(this.okBTN);
			base.Controls.Add(this.versionLBL);
			base.Controls.Add(this.titleLBL);
			base.Controls.Add(this.closeBTN);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "AboutBox";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "About";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		public AboutBox()
		{
			this.InitializeComponent();
			Assembly assembly = Assembly.GetExecutingAssembly();
			// The assembly must carry an AssemblyTitleAttribute: without one, the cast gives null
			// and reading Title throws.
			this.titleLBL.Text = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute))).Title;
			this.versionLBL.Text = "Version " + assembly.GetName().Version.ToString();
			// The button regions are shaped here, after InitializeComponent has created the
			// buttons; the mouse handlers below reshape them on hover.
			BitmapRegion.CreateControlRegion(this.okBTN, Resources.button_start_cancel);
			BitmapRegion.CreateControlRegion(this.closeBTN, Resources.close_24x24);
		}
		private void okBTN_Click(object sender, EventArgs e)
		{
			// The close button is wired to this handler too, so both buttons end a modal showing
			// with OK.
			base.DialogResult = DialogResult.OK;
		}
		private void okBTN_MouseEnter(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.okBTN, Resources.button_start_cancel_hover);
		}
		private void okBTN_MouseLeave(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.okBTN, Resources.button_start_cancel);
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
