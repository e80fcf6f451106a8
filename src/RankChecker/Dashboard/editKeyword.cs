/*
 * Borderless dialog that shows one keyword's name for editing. Save finds the keyword with the old
 * name in main.project.Keywords and writes the new text into it, into each of its results and into
 * each result's secondary results, then closes with OK. Cancel and the close button close with
 * Cancel and change nothing. The mouse handlers swap each button between its normal and hover
 * bitmap.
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
	/// <summary>
	/// Renames one keyword of the open project, together with its results.
	/// </summary>
	public class editKeyword : Form
	{
		private IContainer components;
		private Button closeBTN;
		private TextBox keywordTB;
		private Button cancelBTN;
		private Button saveBTN;
		private MainForm main;
		/// <summary>
		/// The old name is kept so Save can still find the keyword after the text box has been
		/// edited.
		/// </summary>
		private string keyword;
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
			this.keywordTB = new TextBox();
			this.cancelBTN = new Button();
			this.saveBTN = new Button();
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
			this.keywordTB.Location = new Point(12, 52);
			this.keywordTB.Name = "keywordTB";
			this.keywordTB.Size = new Size(282, 20);
			this.keywordTB.TabIndex = 0;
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
			this.saveBTN.BackColor = Color.Transparent;
			this.saveBTN.FlatAppearance.BorderSize = 0;
			this.saveBTN.FlatStyle = FlatStyle.Flat;
			this.saveBTN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.saveBTN.Location = new Point(94, 85);
			this.saveBTN.Name = "saveBTN";
			this.saveBTN.Size = new Size(97, 45);
			this.saveBTN.TabIndex = 1;
			this.saveBTN.Text = "Save";
			this.saveBTN.UseVisualStyleBackColor = false;
			this.saveBTN.MouseLeave += new EventHandler(this.saveBTN_MouseLeave);
			this.saveBTN.Click += new EventHandler(this.saveBTN_Click);
			this.saveBTN.MouseEnter += new EventHandler(this.saveBTN_MouseEnter);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(216, 226, 231);
			base.ClientSize = new Size(306, 140);
			base.Controls.Add(this.saveBTN);
			base.Controls.Add(this.cancelBTN);
			base.Controls.Add(this.keywordTB);
			base.Controls.Add(this.closeBTN);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "editKeyword";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Edit Keyword";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		public editKeyword(MainForm m, string keyword)
		{
			this.InitializeComponent();
			this.main = m;
			this.keyword = keyword;
			this.keywordTB.Text = keyword;
			BitmapRegion.CreateControlRegion(this.saveBTN, Resources.button_start_cancel);
			BitmapRegion.CreateControlRegion(this.cancelBTN, Resources.button_start_cancel);
			BitmapRegion.CreateControlRegion(this.closeBTN, Resources.close_24x24);
		}
		private void saveBTN_Click(object sender, EventArgs e)
		{
			// Only empty text is refused; text made only of spaces passes this check.
			if (string.IsNullOrEmpty(this.keywordTB.Text))
			{
				MessageBox.Show("Keyword can't be empty!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			// String CompareTo is culture-sensitive, so a result of 0 means the names are equal
			// under the current culture.
			foreach (Keyword item in this.main.project.Keywords)
			{
				// The list shows, deletes, exports and graphs rows by the name their results
				// carry, so the results are renamed with the keyword.
				if (item.KeywordName.CompareTo(this.keyword) == 0)
				{
					item.KeywordName = this.keywordTB.Text;
					foreach (Result result in item.Results)
					{
						result.KeywordName = this.keywordTB.Text;
						foreach (SecondaryResults secondary in result.SecResults)
						{
							secondary.KeywordName = this.keywordTB.Text;
						}
					}
					// The loop stops at the first match, so when two keywords share the old name
					// only the first is renamed.
					break;
				}
			}
			// OK is returned even when no keyword matched and nothing changed.
			base.DialogResult = DialogResult.OK;
		}
		private void cancelBTN_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}
		private void saveBTN_MouseEnter(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.saveBTN, Resources.button_start_cancel_hover);
		}
		private void saveBTN_MouseLeave(object sender, EventArgs e)
		{
			BitmapRegion.CreateControlRegion(this.saveBTN, Resources.button_start_cancel);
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
