using System;
using System.Drawing;
using System.Windows.Forms;

namespace RankChecker.Misc.MenuRender
{
    /// <summary>
    /// Paints the menu strip with a background image; drop-down menus keep the standard look.
    /// </summary>
    public class CustomRender : ToolStripProfessionalRenderer
    {
        private Bitmap background;

        public CustomRender(Bitmap background)
        {
            this.background = background;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is MenuStrip)
            {
                e.Graphics.DrawImage(background, new Rectangle(Point.Empty, e.ToolStrip.Size));
            }
            else
            {
                base.OnRenderToolStripBackground(e);
            }
        }
    }
}
