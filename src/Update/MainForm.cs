using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace Update
{
	/// <summary>
	/// WinForm for the update executeable
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private ProgressBar progressBar;
		private Label label1;
		
		//Process id of the application to update
		private int pID;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 32);
			this.progressBar.MarqueeAnimationSpeed = 30;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(313, 23);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(98, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Installing updates...";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(343, 67);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Installing updates";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		/// <summary>
		/// Create the form catch errors
		/// </summary>
		/// <param name="pID"></param>
		public MainForm(string pID)
		{
			this.InitializeComponent();
			try
			{
				//Change the icon
				this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);

				//Get parentID
				int parentID;
				if (Int32.TryParse(pID, out parentID))
				{
					this.pID = parentID;
				}
				else
				{
					this.pID = -1;
				}
			}
			catch
			{
			}
			//Hide it
			this.Visible = false;
		}
		
		/// <summary>
		/// Checks for update and prompts the user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void MainForm_Load(object sender, EventArgs e)
		{
			//Get the folder to check
			string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Caldeza\\";

			
			//Check if version.cfg exists
			if (!File.Exists(path + "\\version.cfg"))
			{
				//Get version
				GetVersion version = new GetVersion();
				
				//Write version.cfg if we can
				if (version.Version1 > 0)
				{
					//Create the path if missin
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					
					//Write the version
					try
					{
						StreamWriter writer = new StreamWriter(path + "\\version.cfg", false);
						writer.Write(version.Version1.ToString() + "***" + version.Version2.ToString() + "***" + version.Build.ToString());
						writer.Close();
					}
					catch
					{
					}
				}
				//Terminate
				this.Dispose();
				return;
			}
			
			//Version checking
			try
			{
				//if the version file was reset, the program updates again
				int version1 = 0;
				int version2 = 0;
				int build = 0;

				//Open the version file
				StreamReader reader = new StreamReader(path + "\\version.cfg");
				string read = reader.ReadLine();
				reader.Close();

				//Parse the numbers out of the file using the format %d***%d***%d
				string[] fields = read.Replace("***", "*").Split('*');
				
				//Parse version 1
				int version;
				if (!Int32.TryParse(fields[0], out version))
				{
					version1 = 0;
				}
				else
				{
					version1 = version;
				}

				//Parse version 2
				if (!Int32.TryParse(fields[1], out version))
				{
					version2 = 0;
				}
				else
				{
					version2 = version;
				}
				
				//Parse build
				if (!Int32.TryParse(fields[2], out version))
				{
					build = 0;
				}
				else
				{
					build = version;
				}

				//Check the remote version
				GetVersion remote = new GetVersion();

				//Check for updates
				if ((version1 < remote.Version1) || (version1 == remote.Version1 && ((version2 < remote.Version2) || (version2 == remote.Version2 && build < remote.Build))))
				{
					//Display the update box
					this.TopMost = true;
					this.TopMost = false;
					this.Activate();
					if (MessageBox.Show(remote.Message, "Update available", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
					{
						//Update the application
						if (this.pID != -1)
						{
							UpdateApplication(remote);
						}
						else
						{
							this.Dispose();
						}
					}
					else
					{
						//Cancel
						this.Dispose();
					}
				}
				else
				{
					//No updates are needed
					this.Dispose();
				}
			}
			catch
			{
				//Couldn't check for updates
				MessageBox.Show("Couldn't check for updates!");
				this.Dispose();
			}
		}
		
		/// <summary>
		/// Updates external applications
		/// </summary>
		/// <param name="version"></param>
		private void UpdateApplication(GetVersion version)
		{
			//Get the path where the files will be saved
			string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Caldeza\\";

			//Kill the process
			try
			{
				//Only a setup from the update server, over HTTPS, is run
				if (!version.installerURL.StartsWith("https://"))
				{
					throw new WebException("The setup isn't served over HTTPS");
				}

				//Stop the process
				Process p = Process.GetProcessById(this.pID);
				p.Kill();

				//Download and update; version.cfg is updated once the setup is here
				WebClient client = new WebClient();
				client.DownloadFileCompleted += new AsyncCompletedEventHandler(this.Completed);
				client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.ProgressChanged);
				client.DownloadFileAsync(new Uri(version.installerURL), path + "\\Caldeza_Setup.exe", version);
			}
			catch
			{
				//Couldn't update
				MessageBox.Show("Couldn't install the update!");
				this.Dispose();
			}
		}
		
		/// <summary>
		/// Runs while the setup is downloading
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			//No need for a progress bar, just leave it as marquee style
		}
		
		/// <summary>
		/// Runs when the setup has finished downloading
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Completed(object sender, AsyncCompletedEventArgs e)
		{
			string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Caldeza\\";
			if (e.Error != null || e.Cancelled)
			{
				//No setup was downloaded, so the version stays for the next check
				MessageBox.Show("Couldn't install the update!");
			}
			else
			{
				//Update the version.cfg
				GetVersion version = (GetVersion)e.UserState;
				try
				{
					StreamWriter writer = new StreamWriter(path + "\\version.cfg", false);
					writer.Write(version.Version1.ToString() + "***" + version.Version2.ToString() + "***" + version.Build.ToString());
					writer.Close();
				}
				catch
				{
				}

				//Start the setup file
				System.Diagnostics.Process.Start(path + "\\Caldeza_Setup.exe");
			}
			
			//Close the form
			Thread.Sleep(1000);
			this.Dispose();
		}
	}
}
