using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace ColorBug
{
	/// <summary>
	/// Holds a color palette that is displayed in one of the ColorBug tabpages.
	/// </summary>
	public class ColorPalette : List<ColorPaletteItem>
	{
        /// <summary>
        /// Creates an empty ColorPalette.
        /// </summary>
        /// <param name="title">The title of the color palette.</param>
        /// <param name="readOnly">If set to true, then the palette cannot be modified.</param>
        public ColorPalette(string title, bool readOnly)
        {
            this.Title = title;
            this.ReadOnly = readOnly;
        }

        /// <summary>
        /// Gets or sets the title of the color palette.
        /// </summary>
        public string Title { get; set;}

        /// <summary>
        /// Gets if the color palette allows to be modified.
        /// </summary>
        public bool ReadOnly { get; private set; }

        /// <summary>
        /// Moves a single ColorPaletteItem from one position to another.
        /// </summary>
        /// <param name="indexFrom"></param>
        /// <param name="indexTo"></param>
        public void MoveItem(int indexFrom, int indexTo)
        {
            // Moving to the same index would otherwise remove and reinsert the item with no
            // change.
            if (indexFrom == indexTo)
                return;
            ColorPaletteItem movedItem = this[indexFrom];
            RemoveAt(indexFrom);
            // Removing the item shifts every later element one place left, so a forward target is
            // lowered by one. For a list of 5, moving 1 to 4 inserts at 3, leaving the item just
            // before the element that was at 4.
            if (indexFrom < indexTo)
                indexTo--;
            Insert(indexTo, movedItem);
        }

        /// <summary>
        /// Loads all named colors from System.Drawing.Color.
        /// </summary>
        public void LoadKnownColors()
        {
            this.Clear();
            // Reflection picks up every static Color property, which gives all named colors
            // without listing them by hand.
            PropertyInfo[] systemColorProperties = typeof(Color).GetProperties();
            foreach (PropertyInfo pi in systemColorProperties)
            {
                if (pi.PropertyType == typeof(Color))
                {
                    // These properties are static, so no target object is passed.
                    Color rgbColor = (Color)pi.GetValue(null, null);
                    // Only fully opaque colors are kept, so Transparent and any partially
                    // transparent entry never show up.
                    if (255 == rgbColor.A)
                    {
                        // We exclude transparent colors from the list.
                        ColorPaletteItem cpi = new ColorPaletteItem(rgbColor, rgbColor.Name);
                        this.Add(cpi);
                    }
                }
            }
            // Sorted by hue, then saturation, then brightness, so similar colors sit next to each
            // other.
            this.Sort(new ColorPaletteComparer());
            // Turns the palette read-only even if it was created as editable.
            this.ReadOnly = true;
        }

        /// <summary>
        /// Loads the colors of the Tango palette.
        /// </summary>
        public void LoadTangoColors()
        {
            // The order of these Adds is kept as the display order; no sort is applied.
            this.Clear();
            this.Add(new ColorPaletteItem(Color.FromArgb(252, 233, 79), "Butter highlight"));
            this.Add(new ColorPaletteItem(Color.FromArgb(237, 212, 0), "Butter"));
            this.Add(new ColorPaletteItem(Color.FromArgb(196, 160, 0), "Butter shadow"));
            this.Add(new ColorPaletteItem(Color.FromArgb(252, 175, 62), "Orange highlight"));
            this.Add(new ColorPaletteItem(Color.FromArgb(245, 121, 0), "Orange"));
            this.Add(new ColorPaletteItem(Color.FromArgb(206, 92, 0), "Orange shadow"));
            this.Add(new ColorPaletteItem(Color.FromArgb(233, 185, 110), "Chocolate highlight"));
            this.Add(new ColorPaletteItem(Color.FromArgb(193, 125, 17), "Chocolate"));
            this.Add(new ColorPaletteItem(Color.FromArgb(143, 89, 2), "Chocolate shadow"));
            this.Add(new ColorPaletteItem(Color.FromArgb(138, 226, 52), "Chameleon highlight"));
            this.Add(new ColorPaletteItem(Color.FromArgb(115, 210, 22), "Chameleon"));
            this.Add(new ColorPaletteItem(Color.FromArgb(78, 154, 6), "Chameleon shadow"));
            this.Add(new ColorPaletteItem(Color.FromArgb(114, 159, 207), "Sky Blue highlight"));
            this.Add(new ColorPaletteItem(Color.FromArgb(52, 101, 164), "Sky Blue"));
            this.Add(new ColorPaletteItem(Color.FromArgb(32, 74, 135), "Sky Blue shadow"));
            this.Add(new ColorPaletteItem(Color.FromArgb(173, 127, 168), "Plum highlight"));
            this.Add(new ColorPaletteItem(Color.FromArgb(117, 80, 123), "Plum"));
            this.Add(new ColorPaletteItem(Color.FromArgb(92, 53, 102), "Plum shadow"));
            this.Add(new ColorPaletteItem(Color.FromArgb(239, 41, 41), "Scarlet Red highlight"));
            this.Add(new ColorPaletteItem(Color.FromArgb(204, 0, 0), "Scarlet Red"));
            this.Add(new ColorPaletteItem(Color.FromArgb(164, 0, 0), "Scarlet Red shadow"));
            this.Add(new ColorPaletteItem(Color.FromArgb(238, 238, 236), "Aluminium 1"));
            this.Add(new ColorPaletteItem(Color.FromArgb(211, 215, 207), "Aluminium 2"));
            this.Add(new ColorPaletteItem(Color.FromArgb(186, 189, 182), "Aluminium 3"));
            this.Add(new ColorPaletteItem(Color.FromArgb(136, 138, 133), "Aluminium 4"));
            this.Add(new ColorPaletteItem(Color.FromArgb(85, 87, 83), "Aluminium 5"));
            this.Add(new ColorPaletteItem(Color.FromArgb(46, 52, 54), "Aluminium 6"));

            this.ReadOnly = true;
        }

        /// <summary>
        /// Loads all colors from System.Drawing.SystemColors.
        /// </summary>
        public void LoadSystemColors()
        {
            this.Clear();
            // Same reflection approach as LoadKnownColors, applied to SystemColors, whose values
            // follow the current Windows theme.
            PropertyInfo[] systemColorProperties = typeof(SystemColors).GetProperties();
            foreach (PropertyInfo pi in systemColorProperties)
            {
                if (pi.PropertyType == typeof(Color))
                {
                    Color rgbColor = (Color)pi.GetValue(null, null);
                    if (255 == rgbColor.A)
                    {
                        // We exclude transparent colors from the list.
                        ColorPaletteItem cpi = new ColorPaletteItem(rgbColor, rgbColor.Name);
                        this.Add(cpi);
                    }
                }
            }
            this.Sort(new ColorPaletteComparer());
            this.ReadOnly = true;
        }

        /// <summary>
        /// Returns the title of the palette item that holds the specified rgbColor.
        /// </summary>
        /// <param name="rgbColor"></param>
        /// <returns></returns>
        public string FindNameByColor(Color rgbColor)
        {
            // Compares by ARGB value, so a named color and an unnamed one with the same value
            // match. The first match in list order wins.
            ColorPaletteItem result = Find(
                delegate(ColorPaletteItem item) {
                    return rgbColor.ToArgb() == item.RgbColor.ToArgb();
                });
            if (result != null)
            {
                return result.Title;
            }
            else
            {
                // An empty string, not null, means no item holds the color.
                return String.Empty;
            }
        }

        /// <summary>
        /// Returns all titles of the palette items that hold the specified rgbColor.
        /// </summary>
        /// <param name="rgbColor"></param>
        /// <param name="colorNames"></param>
        /// <returns></returns>
        public void FindAllNamesByColor(Color rgbColor, List<string> colorNames)
        {
            // Results are appended, so the caller's list keeps any names it already held.
            List<ColorPaletteItem> result = FindAll(
                delegate(ColorPaletteItem item) {
                    return rgbColor.ToArgb() == item.RgbColor.ToArgb();
                });
            foreach (ColorPaletteItem cpi in result)
            {
                // Titles of duplicate items are all added, in list order.
                colorNames.Add(cpi.Title);
            }
        }

        private class ColorPaletteComparer : IComparer<ColorPaletteItem>
        {
            public int Compare(ColorPaletteItem colorItem1, ColorPaletteItem colorItem2)
            {
                Color c1 = colorItem1.RgbColor;
                Color c2 = colorItem2.RgbColor;
                // GetHue returns 0 for grays, so all grays sort together with pure reds by hue and
                // are then ordered by saturation and brightness.
                float hue1 = c1.GetHue();
                float hue2 = c2.GetHue();
                if (hue1 < hue2)
                {
                    return -1;
                }
                else if (hue1 > hue2)
                {
                    return 1;
                }
                else
                {
                    // Both colors have the same hue, so we compare saturation.
                    float saturation1 = c1.GetSaturation();
                    float saturation2 = c2.GetSaturation();
                    if (saturation1 < saturation2)
                    {
                        return -1;
                    }
                    else if (saturation1 > saturation2)
                    {
                        return 1;
                    }
                    else
                    {
                        // Both colors have the same satruation, so we compare brightness.
                        float brightness1 = c1.GetBrightness();
                        float brightness2 = c2.GetBrightness();
                        if (brightness1 < brightness2)
                        {
                            return -1;
                        }
                        else if (brightness1 > brightness2)
                        {
                            return 1;
                        }
                        else
                        {
                            // Equal HSB values give 0; List.Sort is unstable, so the order of such
                            // colors is not fixed.
                            return 0;
                        }
                    }
                }
            }
        }
    }
}
