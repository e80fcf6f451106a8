/*
 * Opens the updater's form with the first command-line argument, or an empty string.
 */
using System;
using System.Windows.Forms;

namespace Update
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.Run(new MainForm(args.Length > 0 ? args[0] : ""));
		}
	}
}
