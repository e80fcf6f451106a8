using System.ComponentModel;
using System.Drawing;

namespace BrightIdeasSoftware {
    /// <summary>
    /// Instances of this class control the style used to draw a cell
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CellStyle : IItemStyle {
        #region Public properties

        /// <summary>
        /// Gets or sets the font that will be used for this cell
        /// </summary>
        public Font Font {
            // Unlike the other properties, Font has no DefaultValue attribute. The
            // ExpandableObjectConverter on the class lets a CellStyle be expanded and edited
            // member by member in the property grid.
            get { return this.font; }
            set { this.font = value; }
        }
        private Font font;

        /// <summary>
        /// Gets or sets the font style that will be used for this cell
        /// </summary>
        [DefaultValue(FontStyle.Regular)]
        public FontStyle FontStyle {
            get { return this.fontStyle; }
            set { this.fontStyle = value; }
        }
        /// <summary>
        /// Zero is FontStyle.Regular, matching the declared default.
        /// </summary>
        private FontStyle fontStyle;

        /// <summary>
        /// Gets or sets the color of the text in this cell
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        public Color ForeColor {
            get { return this.foreColor; }
            set { this.foreColor = value; }
        }
        /// <summary>
        /// Both colors start as Color.Empty, which equals the "" defaults.
        /// </summary>
        private Color foreColor;

        /// <summary>
        /// Gets or sets the background color of this cell
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        public Color BackColor {
            get { return this.backColor; }
            set { this.backColor = value; }
        }
        private Color backColor;
        #endregion

    }
}
