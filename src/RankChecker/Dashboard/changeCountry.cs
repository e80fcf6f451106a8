/*
 * Borderless dialog that lists the main form's countries by name, preselects the one whose Code
 * matches the given country, and on OK stores the chosen position before closing. Cancel and the
 * close button share one handler and change nothing. The mouse handlers swap each button between
 * its normal and hover bitmap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RankChecker.Misc;
using RankChecker.Properties;
namespace RankChecker.Dashboard
{
	/// <summary>
	/// Picks a country from the main form's list. On OK the choice is left in
	/// main.lastCountryIndex.
	/// </summary>
	public class changeCountry : Form
	{
		private IContainer components;
		private Button closeBTN;
		private ComboBox countryCB;
		private Button cancelBTN;
		private Button okBTN;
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
			this.countryCB = new ComboBox();
			this.cancelBTN = new Button();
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
			this.closeBTN.TabIndex = 3;
			this.closeBTN.UseVisualStyleBackColor = false;
			this.closeBTN.MouseLeave += new EventHandler(this.closeBTN_MouseLeave);
			this.closeBTN.Click += new EventHandler(this.cancelBTN_Click);
			this.closeBTN.MouseEnter += new EventHandler(this.closeBTN_MouseEnter);
			this.countryCB.DropDownStyle = ComboBoxStyle.DropDownList;
			this.countryCB.Location = new Point(12, 52);
			this.countryCB.Name = "countryCB";
			this.countryCB.Size = new Size(282, 21);
			this.countryCB.TabIndex = 0;
			this.cancelBTN.BackColor = Color.Transparent;
			this.cancelBTN.FlatAppearance.BorderSize = 0;
			this.cancelBTN.FlatStyle = FlatStyle.Flat;
			this.cancelBTN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.cancelBTN.Location = new Point(197, 85);
			this.cancelBTN.Name = "cancelBTN";
			this.cancelBTN.Size = new Size(97, 45);
			this.cancelBTN.TabIndex = 2;
			this.cancelBTN.Text = "Cancel";
			this.cancelBTN.UseVisualStyleBackColor = false;
			this.cancelBTN.MouseLeave += new EventHandler(this.cancelBTN_MouseLeave);
			this.cancelBTN.Click += new EventHandler(this.cancelBTN_Click);
			this.cancelBTN.MouseEnter += new EventHandler(this.cancelBTN_MouseEnter);
			this.okBTN.BackColor = Color.Transparent;
			this.okBTN.FlatAppearance.BorderSize = 0;
			this.okBTN.FlatStyle = FlatStyle.Flat;
			this.okBTN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.okBTN.Location = new Point(94, 85);
			this.okBTN.Name = "okBTN";
			this.okBTN.Size = new Size(97, 45);
			this.okBTN.TabIndex = 1;
			this.okBTN.Text = "OK";
			this.okBTN.UseVisualStyleBackColor = false;
			this.okBTN.MouseLeave += new EventHandler(this.okBTN_MouseLeave);
			this.okBTN.Click += new EventHandler(this.okBTN_Click);
			this.okBTN.MouseEnter += new EventHandler(this.okBTN_MouseEnter);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(216, 226, 231);
			base.ClientSize = new Size(306, 140);
			base.Controls.Add(this.okBTN);
			base.Controls.Add(this.cancelBTN);
			base.Controls.Add(this.countryCB);
			base.Controls.Add(this.closeBTN);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "changeCountry";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Change Country";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		public changeCountry(MainForm m, Country current)
		{
			this.InitializeComponent();
			this.main = m;
			// Items are added in list order, so a combo index is also an index into
			// main.countryList. When the country is null or matches none, nothing is preselected.
			for (int i = 0; i < this.main.countryList.Count; i++)
			{
				this.countryCB.Items.Add(this.main.countryList[i].Name);
				if (current != null && this.main.countryList[i].Code == current.Code)
				{
					this.countryCB.SelectedIndex = i;
				}
			}
			// Each button takes its bitmap as background and is cut to the bitmap's opaque pixels.
			BitmapRegion.CreateControlRegion(this.okBTN, Resources.button_start_cancel);
			BitmapRegion.CreateControlRegion(this.cancelBTN, Resources.button_start_cancel);
			BitmapRegion.CreateControlRegion(this.closeBTN, Resources.close_24x24);
		}
		private void okBTN_Click(object sender, EventArgs e)
		{
			// With nothing chosen there is no country to give back, so the dialog stays open.
			if (this.countryCB.SelectedIndex < 0)
			{
				return;
			}
			// This is a valid list index only because the constructor fills the combo in list
			// order. Setting DialogResult closes the dialog when it was shown with ShowDialog.
			this.main.lastCountryIndex = this.countryCB.SelectedIndex;
			base.DialogResult = DialogResult.OK;
		}
		private void cancelBTN_Click(object sender, EventArgs e)
		{
			// The close button also runs this handler.
			base.DialogResult = DialogResult.Cancel;
		}
		private void okBTN_MouseEnter(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.okBTN, Resources.button_start_cancel_hover);
		}
		private void okBTN_MouseLeave(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.okBTN, Resources.button_start_cancel);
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
