using System.ComponentModel;
using System.Drawing;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Instances of this class control how a ListViewItem looks when the mouse hovers over it.
    /// </summary>
    /// <remarks>Use a HotItemStyle to control how a ListViewItem behaves when the mouse hovers over it.
    /// </remarks>
    public class HotItemStyle : Component, IItemStyle
    {
        #region Public properties

        /// <summary>
        /// Get/set the font that will be used for lines under the mouse
        /// </summary>
        [DefaultValue(null)]
        public Font Font
        {
            // DefaultValue(null) makes the designer treat an unset font as the default and skip
            // writing it out.
            get { return this.font; }
            set { this.font = value; }
        }
        private Font font;

        /// <summary>
        /// Get/set the font style that will be used for lines under the mouse
        /// </summary>
        [DefaultValue(FontStyle.Regular)]
        public FontStyle FontStyle
        {
            get { return this.fontStyle; }
            set { this.fontStyle = value; }
        }
        /// <summary>
        /// The field starts at zero, which is FontStyle.Regular, so a new instance already equals
        /// the declared default.
        /// </summary>
        private FontStyle fontStyle;

        /// <summary>
        /// Gets or sets the color of the text on the lines when the mouse is over them
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        public Color ForeColor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; }
        }
        /// <summary>
        /// Colors start as Color.Empty, which matches the "" default. Unset colors are therefore
        /// not written by the designer.
        /// </summary>
        private Color foreColor;

        /// <summary>
        /// Gets or sets the background color used for the lines the mouse is over
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; }
        }
        private Color backColor;

        /// <summary>
        /// Gets or set the overlay that will be drawn over the items
        /// that the mouse is over.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IOverlay Overlay
        {
            // These are hidden from the property grid and from designer code generation, so
            // overlays and decorations must be assigned in code at run time.
            get { return this.overlay; }
            set { this.overlay = value; }
        }
        private IOverlay overlay;

        /// <summary>
        /// Gets or set the decoration that will be drawn over the items that the mouse is over.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDecoration Decoration
        {
            get { return this.decoration; }
            set { this.decoration = value; }
        }
        private IDecoration decoration;

        #endregion

    }
}
