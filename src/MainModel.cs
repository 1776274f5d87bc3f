using System.Collections.Generic;
using System.Drawing;

namespace ColorBug
{
    /// <summary>
    /// Holds the state of the program that the main presenter works on.
    /// </summary>
    public class MainModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MainModel"/> class.
        /// </summary>
        public MainModel()
        {
            WorkColors = new WorkColorList();
            ColorPalettes = new ColorPaletteList();
            ColorFormats = new List<ColorFormat>
            {
                new ColorFormat("HTML (#rrggbb)", "#{0:x2}{1:x2}{2:x2}", ColorParser.TryParseHexRgb),
                new ColorFormat("Windows (0x00bbggrr)", "0x00{2:x2}{1:x2}{0:x2}", ColorParser.TryParseHexBgr),
                new ColorFormat("CSS (rgb(r, g, b))", "rgb({0}, {1}, {2})", ColorParser.TryParseDecRgb)
            };
            ColorFormat = ColorFormats[0];
            SnapshotZoom = 2;
        }

        /// <summary>
        /// Gets the work colors.
        /// </summary>
        public WorkColorList WorkColors { get; private set; }

        /// <summary>
        /// Gets the color palettes.
        /// </summary>
        public ColorPaletteList ColorPalettes { get; private set; }

        /// <summary>
        /// Gets the available color formats in menu order.
        /// </summary>
        public List<ColorFormat> ColorFormats { get; private set; }

        /// <summary>
        /// Gets or sets the current color format.
        /// </summary>
        public ColorFormat ColorFormat { get; set; }

        /// <summary>
        /// Gets or sets the snapshot to pick colors from.
        /// </summary>
        public Bitmap Snapshot { get; set; }

        /// <summary>
        /// Gets or sets whether the main window stays on top.
        /// </summary>
        public bool AlwaysOnTop { get; set; }

        /// <summary>
        /// Gets or sets the zoom of the snapshot.
        /// </summary>
        public int SnapshotZoom { get; set; }

        /// <summary>
        /// Gets the smallest snapshot zoom.
        /// </summary>
        public int MinSnapshotZoom
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the largest snapshot zoom.
        /// </summary>
        public int MaxSnapshotZoom
        {
            get { return 8; }
        }

        /// <summary>
        /// Gets or sets the template of the CSS export.
        /// </summary>
        public string CssExportTemplate { get; set; }

        /// <summary>
        /// Appends the read-only built-in palettes.
        /// </summary>
        public void AddSystemColorPalettes()
        {
            var knownColors = new ColorPalette("Known colors", true);
            knownColors.LoadKnownColors();
            ColorPalettes.Add(knownColors);

            var tangoColors = new ColorPalette("Tango", true);
            tangoColors.LoadTangoColors();
            ColorPalettes.Add(tangoColors);

            var systemColors = new ColorPalette("System colors", true);
            systemColors.LoadSystemColors();
            ColorPalettes.Add(systemColors);
        }
    }
}
