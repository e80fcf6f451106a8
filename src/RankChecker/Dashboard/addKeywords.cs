/*
 * Collects keywords typed one per line and appends them to the main form's current project. The
 * constructor places this borderless window 10 px right of and 60 px below the main form's corner,
 * and shapes each button to its bitmap through BitmapRegion. Mouse enter and leave swap in the
 * hover or normal images. Add, Cancel, and the close button, which shares the Cancel handler, all
 * end by setting DialogResult, which closes the form when it was shown with ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RankChecker.Misc;
using RankChecker.Projects;
using RankChecker.Properties;
namespace RankChecker.Dashboard
{
	public class addKeywords : Form
	{
		private IContainer components;
		private Button closeBTN;
		private TextBox keywordsTB;
		private Button cancelBTN;
		private Button addBTN;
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
			this.keywordsTB = new TextBox();
			this.cancelBTN = new Button();
			this.addBTN = new Button();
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
			this.closeBTN.Click += new EventHandler(this.cancelBTN_Click);
			this.closeBTN.MouseEnter += new EventHandler(this.closeBTN_MouseEnter);
			this.keywordsTB.BorderStyle = BorderStyle.None;
			this.keywordsTB.Location = new Point(12, 52);
			this.keywordsTB.Multiline = true;
			this.keywordsTB.Name = "keywordsTB";
			this.keywordsTB.Size = new Size(280, 320);
			this.keywordsTB.TabIndex = 2;
			this.cancelBTN.BackColor = Color.Transparent;
			this.cancelBTN.FlatAppearance.BorderSize = 0;
			this.cancelBTN.FlatStyle = FlatStyle.Flat;
			this.cancelBTN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.cancelBTN.Location = new Point(197, 378);
			this.cancelBTN.Name = "cancelBTN";
			this.cancelBTN.Size = new Size(97, 45);
			this.cancelBTN.TabIndex = 8;
			this.cancelBTN.Text = "Cancel";
			this.cancelBTN.UseVisualStyleBackColor = false;
			this.cancelBTN.MouseLeave += new EventHandler(this.cancelBTN_MouseLeave);
			this.cancelBTN.Click += new EventHandler(this.cancelBTN_Click);
			this.cancelBTN.MouseEnter += new EventHandler(this.cancelBTN_MouseEnter);
			this.addBTN.BackColor = Color.Transparent;
			this.addBTN.FlatAppearance.BorderSize = 0;
			this.addBTN.FlatStyle = FlatStyle.Flat;
			this.addBTN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.addBTN.Location = new Point(94, 378);
			this.addBTN.Name = "addBTN";
			this.addBTN.Size = new Size(97, 45);
			this.addBTN.TabIndex = 9;
			this.addBTN.Text = "Add";
			this.addBTN.UseVisualStyleBackColor = false;
			this.addBTN.MouseLeave += new EventHandler(this.addBTN_MouseLeave);
			this.addBTN.Click += new EventHandler(this.addBTN_Click);
			this.addBTN.MouseEnter += new EventHandler(this.addBTN_MouseEnter);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Resources.addKeywords_BG1;
			base.ClientSize = new Size(306, 427);
			base.Controls.Add(this.addBTN);
			base.Controls.Add(this.cancelBTN);
			base.Controls.Add(this.keywordsTB);
			base.Controls.Add(this.closeBTN);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "addKeywords";
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "Add Keywords";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		public addKeywords(MainForm m)
		{
			this.InitializeComponent();
			this.main = m;
			// This position takes effect because InitializeComponent sets StartPosition to Manual;
			// for example, a main form at (100, 200) puts this one at (110, 260).
			base.Location = new Point(this.main.Location.X + 10, this.main.Location.Y + 60);
			base.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			BitmapRegion.CreateControlRegion(this.addBTN, Resources.button_start_cancel);
			BitmapRegion.CreateControlRegion(this.cancelBTN, Resources.button_start_cancel);
			BitmapRegion.CreateControlRegion(this.closeBTN, Resources.close_24x24);
		}
		private void addBTN_Click(object sender, EventArgs e)
		{
			// Only the whole text is checked, so a box holding nothing but line breaks passes
			// here, adds no keywords, and still reports success.
			if (string.IsNullOrEmpty(this.keywordsTB.Text))
			{
				MessageBox.Show("Keywords can't be empty!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			foreach (string text in this.keywordsTB.Lines)
			{
				// Lines are not trimmed, so a line of spaces becomes a keyword, and repeated lines
				// are added again.
				if (!string.IsNullOrEmpty(text))
				{
					this.main.project.Keywords.Add(new Keyword(text));
				}
			}
			MessageBox.Show("Keywords have been added!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			// This is set only after the keywords have been added, so a caller that sees OK knows
			// the project's list has changed.
			base.DialogResult = DialogResult.OK;
		}
		private void cancelBTN_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}
		private void addBTN_MouseEnter(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.addBTN, Resources.button_start_cancel_hover);
		}
		private void addBTN_MouseLeave(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.addBTN, Resources.button_start_cancel);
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
