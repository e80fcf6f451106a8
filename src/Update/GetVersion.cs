using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Update
{
	/// <summary>
	/// Gets the most recent version and update url
	/// </summary>
	class GetVersion
	{
		public GetVersion()
		{
			//The check page returns the version, the installer url and a message, over HTTPS so
			//that they come from the update server
			string checkversion = "https://updates.example/checkVersion.php";
			
			//Get the response
			string response = getResponse(checkversion);
			
			//Check for server errors
			if (response.CompareTo("-3") == 0)
			{
				//Cancel and clear the update
				Version1 = 0;
				Version2 = 0;
				Build = 0;
				this.installerURL = String.Empty;
				Message = String.Empty;
				return;
			}
			
			//Else parse the return
			parseResponse(response);
		}

		/// <summary>
		/// Gets the response from the update. format %d***%d***%d***%s***%s
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		private string getResponse(string url)
		{
			//Open the HTTP Version
			WebRequest request = WebRequest.Create(url);
			request.ContentType = "application/x-www-form-urlencoded";
			
			//HttpWebResponse
			HttpWebResponse response;
			
			//Attempt to get the response
			try
			{
				response = (HttpWebResponse)request.GetResponse();
			}
			catch
			{
				//Quit and cancel the item
				return "-3";
			}

			//If the response didn't kill it then return
			using (response)
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				return reader.ReadToEnd();
			}
		}

		private void parseResponse(string response)
		{
			//update the real number
			try
			{
				//Replace all *** with *
				string[] fields = response.Replace("***", "*").Split('*');
				
				//Parse the number out of the items
				int num;
				if (!Int32.TryParse(fields[0], out num))
				{
					Version1 = 0;
				}
				else
				{
					Version1 = num;
				}
				
				//Parse the number out of the items
				if (!Int32.TryParse(fields[1], out num))
				{
					Version2 = 0;
				}
				else
				{
					Version2 = num;
				}
				
				//Parse the number out of the items
				if (!Int32.TryParse(fields[2], out num))
				{
					Build = 0;
				}
				else
				{
					Build = num;
				}
				
				installerURL = fields[3];
				Message = fields[4];
			}
			catch
			{
				//Reset everything
				Version1 = 0;
				Version2 = 0;
				Build = 0;
				installerURL = String.Empty;
				Message = String.Empty;
			}
		}

		//Build
		private int build;
		public int Build
		{
			get
			{
				return this.build;
			}
			set
			{
				this.build = value;
			}
		}
		
		//Version2
		private int version2;
		public int Version2
		{
			get
			{
				return this.version2;
			}
			set
			{
				this.version2 = value;
			}
		}
		
		//Version1
		private int version1;
		public int Version1
		{
			get
			{
				return this.version1;
			}
			set
			{
				this.version1 = value;
			}
		}
		
		//Message
		private string message;
		public string Message
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}
		
		//InstallerURL
		private string installerurl;
		public string installerURL
		{
			get
			{
				return this.installerurl;
			}
			set
			{
				this.installerurl = value;
			}
		}	
	}
}
