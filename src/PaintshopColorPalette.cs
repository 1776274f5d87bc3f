using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace ColorBug
{
    /// <summary>
    /// Handles Paint Shop Pro (JASC-PAL) .PspPalette color palette files.
    /// </summary>
    public class PaintshopColorPalette
    {
        /// <summary>
        /// Saves the ColorPalette as a JASC-PAL file. The format holds no color names.
        /// </summary>
        /// <param name="palette">Palette to export.</param>
        /// <param name="filename">Path for exporting palette.</param>
        public static void SaveAsPsp(ColorPalette palette, string filename)
        {
            StringBuilder text = new StringBuilder();
            text.Append(PSP_HEADER).Append(NEWLINE);
            text.Append(PSP_VERSION).Append(NEWLINE);
            text.Append(palette.Count).Append(NEWLINE);
            foreach (ColorPaletteItem item in palette)
            {
                text.AppendFormat("{0} {1} {2}", item.RgbColor.R, item.RgbColor.G, item.RgbColor.B).Append(NEWLINE);
            }
            File.WriteAllText(filename, text.ToString(), Encoding.ASCII);
        }

        /// <summary>
        /// Loads and parses a JASC-PAL palette file.
        /// </summary>
        /// <param name="filename">Location of file to load.</param>
        /// <param name="colorTitleFormat">The format of the color titles, {0} the color's number.</param>
        /// <returns>The ColorPalette, titled with the file's name.</returns>
        /// <exception cref="Exception">Exception raised when file has invalid format.</exception>
        public static ColorPalette LoadFromPsp(string filename, string colorTitleFormat)
        {
            string[] lines = File.ReadAllLines(filename, Encoding.ASCII);
            if (lines.Length < PSP_HEADER_LINES
                || PSP_HEADER != lines[0].Trim()
                || PSP_VERSION != lines[1].Trim())
            {
                throw new Exception("The file has an invalid format.");
            }

            int count = int.Parse(lines[2].Trim());
            if (count < 0 || lines.Length < PSP_HEADER_LINES + count)
            {
                throw new Exception("The file holds fewer colors than it announces.");
            }

            ColorPalette palette = new ColorPalette(Path.GetFileNameWithoutExtension(filename), false);
            for (int i = 0; i < count; i++)
            {
                Color color;
                if (!ColorParser.TryParseDecRgb(lines[PSP_HEADER_LINES + i], out color))
                {
                    throw new Exception("The file holds an invalid color line.");
                }
                palette.Add(new ColorPaletteItem(color, string.Format(colorTitleFormat, i + 1)));
            }
            return palette;
        }

        /// <summary>
        /// Attempts to find the user's Paint Shop Pro color palette folder.
        /// </summary>
        /// <param name="path">Location of the palette folder, or an empty string.</param>
        /// <returns>True if the folder exists, otherwise false.</returns>
        public static bool TryGetPalettePath(out string path)
        {
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            path = Path.Combine(Path.Combine(documents, PSP_FILES_FOLDER), PSP_PALETTE_FOLDER);
            if (Directory.Exists(path))
            {
                return true;
            }
            path = string.Empty;
            return false;
        }

        const string NEWLINE = "\r\n";
        const string PSP_HEADER = "JASC-PAL";
        const string PSP_VERSION = "0100";
        const string PSP_FILES_FOLDER = "My PSP Files";
        const string PSP_PALETTE_FOLDER = "Palettes";

        /// <summary>
        /// The header, the version and the number of colors.
        /// </summary>
        const int PSP_HEADER_LINES = 3;
    }
}
