using System;
using System.Windows.Forms;
using RankChecker.Projects;

namespace RankChecker.Dashboard.GrapsAndStatistics
{
    /// <summary>
    /// Fills the dashboard's lower panel with one keyword's position graph or links graph.
    /// </summary>
    public class Graphs : UserControl
    {
        public Graphs(bool position, MainForm m, SplitContainer dC, Keyword key)
        {
            this.Dock = DockStyle.Fill;
            if (position)
            {
                this.Controls.Add(new PositionGraph(m, dC, key));
            }
            else
            {
                this.Controls.Add(new LinkGraph(m, dC, key));
            }
        }
    }
}
