using System;
using System.ComponentModel;
using System.Drawing;


namespace BrightIdeasSoftware
{
    /// <summary>
    /// Instances of this class control the style used to draw a header when it is in one of 
    /// several states.
    /// </summary>
    /// <remarks>This cannot be a subclass of CellStyle: http://msdn2.microsoft.com/en-us/library/ms171835.aspx
    /// says that only properties of type "string, bool, enum, 16-bit integer, Unit, and Type."
    /// can be set on a ToolStripRenderer. So although it would be more OO to
    /// subclass from CellStyle, we have implemented the basics again.</remarks>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class HeaderStateStyle
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the font that will be used for the text in this header
        /// </summary>
        [DefaultValue(null)]
        public Font Font
        {
            // A null font is the declared default and is not serialized by the designer.
            get { return this.font; }
            set { this.font = value; }
        }
        private Font font;

        /// <summary>
        /// Gets or sets the color of the text in this header
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        public Color ForeColor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; }
        }
        /// <summary>
        /// Color.Empty is the starting value and the declared default for all three colors.
        /// </summary>
        private Color foreColor;

        /// <summary>
        /// Gets or sets the background color of this header
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; }
        }
        private Color backColor;

        /// <summary>
        /// Gets or sets the color of the frame drawn around each header cell
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        public Color FrameColor
        {
            get { return this.frameColor; }
            set { this.frameColor = value; }
        }
        /// <summary>
        /// Frame color and width together describe the border drawn around each header cell.
        /// </summary>
        private Color frameColor;

        /// <summary>
        /// Gets or sets the frame thickness.
        /// </summary>
        /// <value>The width of the frames.</value>
        [DefaultValue(0.0f)]
        public float FrameWidth
        {
            get { return frameWidth; }
            set { this.frameWidth = value; }
        }
        /// <summary>
        /// Starts at 0, matching the default.
        /// </summary>
        private float frameWidth;

        #endregion

    }
}
