using System;
using System.Collections.Generic;

namespace ColorBug
{
    /// <summary>
    /// Holds the color palettes of the program.
    /// </summary>
    public class ColorPaletteList : List<ColorPalette>
    {
        /// <summary>
        /// Makes a palette title unique by appending " 2", " 3", ... when a palette already holds
        /// it. Titles are compared ignoring case.
        /// </summary>
        /// <param name="title">The wanted title.</param>
        /// <returns>The title itself if it is free, else the first free numbered title.</returns>
        public string MakePaletteTitleUnique(string title)
        {
            var uniqueTitle = title;
            var counter = 2;
            while (Exists(palette => String.Equals(uniqueTitle, palette.Title, StringComparison.CurrentCultureIgnoreCase)))
            {
                uniqueTitle = string.Format("{0} {1}", title, counter);
                counter++;
            }
            return uniqueTitle;
        }
    }
}
