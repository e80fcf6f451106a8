using System;
using System.Linq;
using System.Windows.Forms;

namespace RankChecker.Misc.MenuRender
{
    /// <summary>
    /// The state/status of an item or a ToolStrip object
    /// </summary>
    public enum State
    {
        /// <summary>
        /// the MouseOver
        /// </summary>
        hot,
        /// <summary>
        /// the Mouse Button Down
        /// </summary>
        pressed,
        /// <summary>
        /// the disabled form
        /// </summary>
        disabled,
        /// <summary>
        /// the normal form
        /// </summary>
        normal
    }
    /// <summary>
    /// The Type of rendering of the Highlight in a menu item
    /// </summary>
    public enum MenuHighlightType
    {
        /// <summary>
        /// include the column in the highlight render
        /// </summary>
        WithColumn,
        /// <summary>
        /// do not include the column in the highlight render
        /// </summary>
        NoColumn

    }
    /// <summary>
    /// The drawing effect in the highlight
    /// </summary>
    public enum MenuHighlightImageEffect
    {
        /// <summary>
        /// no draw effect
        /// </summary>
        none,
        /// <summary>
        /// the shadow is upleft  the highlight rectangle
        /// </summary>
        shadowupleft,
        /// <summary>
        /// the shadow is upright from the highlight rectangle
        /// </summary>
        shadowupright,
        /// <summary>
        /// the shadow is downright from the highlight rectangle
        /// </summary>
        shadowdownright,
        /// <summary>
        /// the shadow is downleft from the highlight rectangle
        /// </summary>
        shadowdownleft
    }
    /// <summary>
    /// The direction of the drop down
    /// </summary>
    public enum MenuDropDownDirection
    {
        /// <summary>
        /// top direction
        /// </summary>
        top,
        /// <summary>
        /// bottom direction
        /// </summary>
        bottom,
        /// <summary>
        /// left direction
        /// </summary>
        left,
        /// <summary>
        /// right direction
        /// </summary>
        right
    }
    /// <summary>
    /// The Handles drawing type of the toolstripGrip object
    /// </summary>
    public enum ToolStripGripHandleType
    {
        /// <summary>
        /// the handles draw effect is dot 
        /// </summary>
        dotted,
        /// <summary>
        /// the handles draw efefct is line
        /// </summary>
        line,
        /// <summary>
        /// the handles draw effect is doubleline
        /// </summary>
        doubleline
    
    }
}
