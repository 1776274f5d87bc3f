using System.Drawing;

namespace ColorBug
{
	/// <summary>
	/// Holds a single color item within a ColorPalette.
	/// </summary>
	public class ColorPaletteItem
    {
        public ColorPaletteItem(Color rgbColor, string title)
        {
            RgbColor = rgbColor;
            Title = title;
        }

        public Color RgbColor { set; get; }

        public string Title { set; get; }

        /// <summary>
        /// Lists and combo boxes show the title through this override.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }
}
