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
            Control graph;
            if (position)
            {
                graph = new PositionGraph(m, dC, key);
            }
            else
            {
                graph = new LinkGraph(m, dC, key);
            }
            // Mono opens a collapsed panel at its smallest size, so the split is moved to give
            // the lower panel the graph's height.
            dC.SplitterDistance = Math.Max(dC.Panel1MinSize, dC.Height - dC.SplitterWidth - graph.Height);
            this.Dock = DockStyle.Fill;
            this.Controls.Add(graph);
        }
    }
}
