namespace RankChecker.CustomControls
{
	partial class columnSetsTabControl
	{
		#region IContainer Members

		/// <summary>
		/// The variable for the designer
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion
	}
}
