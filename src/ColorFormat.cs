using System.Drawing;

namespace ColorBug
{
    /// <summary>
    /// One text form for colors: a title, a composite format string over the R, G and B bytes
    /// and the parser that reads such a text back.
    /// </summary>
    public class ColorFormat
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorFormat"/> class.
        /// </summary>
        /// <param name="title">The title shown in the format menu and kept in the settings.</param>
        /// <param name="formatString">The format string, {0} red, {1} green and {2} blue.</param>
        /// <param name="parser">The parser that reads a formatted text back.</param>
        public ColorFormat(string title, string formatString, TryParseColorFunction parser)
        {
            Title = title;
            FormatString = formatString;
            Parser = parser;
        }

        /// <summary>
        /// Gets the title of the format.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Gets the composite format string over the R, G and B bytes.
        /// </summary>
        public string FormatString { get; private set; }

        /// <summary>
        /// Gets the parser that reads a text in this format.
        /// </summary>
        public TryParseColorFunction Parser { get; private set; }

        /// <summary>
        /// The format menu shows the title through this override.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }

        /// <summary>
        /// Formats an RGB color as #rrggbb.
        /// </summary>
        public static string FormatRgbColorToHex(Color color)
        {
            return string.Format("#{0:x2}{1:x2}{2:x2}", color.R, color.G, color.B);
        }

        /// <summary>
        /// Formats the RGB bytes of an HSL color with the format string; a null color gives an
        /// empty string.
        /// </summary>
        public static string FormatHslColor(HslColor color, string format)
        {
            if (color == null)
                return string.Empty;
            var rgbColor = HslColor.HslToRgb(color);
            return string.Format(format, rgbColor.R, rgbColor.G, rgbColor.B);
        }
    }
}
