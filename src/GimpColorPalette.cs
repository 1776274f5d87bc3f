using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ColorBug
{
    /// <summary>
    /// Handles GIMP .gpl color palette files.
    /// </summary>
    public class GimpColorPalette
    {
        /// <summary>
        /// Saves the ColorPalette as a GIMP .gpl color palette file.
        /// </summary>
        /// <param name="palette">Palette to export.</param>
        /// <param name="filename">Path for exporting palette.</param>
        public static void SaveAsGpl(ColorPalette palette, string filename)
        {
            // The palette is fully formatted before the file is opened, so a formatting error
            // leaves any existing file untouched.
            string text = ExportAsGpl(palette);
            SaveToFile(text, filename);
        }

        /// <summary>
        /// Loads and parses a GIMP .gpl palette file.
        /// </summary>
        /// <param name="filename">Location of file to load.</param>
        /// <returns>The ColorPalette represented by the GIMP .gpl file.</returns>
        /// <exception cref="Exception">Exception raised when file has invalid format.</exception>
        public static ColorPalette LoadFromGpl(string filename)
        {
            string text = LoadFromFile(filename);
            ColorPalette palette = ImportFromGpl(text);
            // ImportFromGpl returns null only when the header check fails; a file with a valid
            // header but no readable colours still loads as an empty palette.
            if (null == palette)
            {
                throw new Exception("The file has an invalid format.");
            }
            return palette;
        }

        /// <summary>
        /// Attempts to find the user's default GIMP color palette folder.
        /// </summary>
        /// <param name="path">Location of GIMP's color palette folder.</param>
        /// <returns>True if successful, false if this fails.</returns>
        public static bool TryGetPalettePath(out string path)
        {
            try
            {
                // Grab the possible .gimp* directories and choose the most recent one.
                string userProfileDirectory = GetUserProfileDirectory();
                // Throws if the profile holds no .gimp* folder, since the last-index access below
                // fails on an empty array; the catch turns that into false.
                string[] directories = Directory.GetDirectories(userProfileDirectory, ".gimp*");
                // Ordinal-style sorting puts the highest version suffix last, e.g. ".gimp-2.8"
                // after ".gimp-2.6", though "2.10" would sort before "2.8".
                Array.Sort(directories);
                string gimpDirectory = directories[directories.Length - 1];
                // The palette folder is not checked for existence; callers get a path that may not
                // exist.
                path = Path.Combine(gimpDirectory, GIMP_PALETTE_FOLDER);
                return true;
            }
            catch (Exception)
            {
                path = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Retrieves the user's profile directory from the Windows shfolder library.
        /// </summary>
        /// <returns>Path to user's profile directory.</returns>
        private static string GetUserProfileDirectory()
        {
            // Capacity must be at least MAX_PATH because the native call writes into this buffer
            // without a length argument.
            StringBuilder userProfileDirectory = new StringBuilder(WINAPI_MAX_PATH);
            const int CSIDL_PROFILE = 0x28;
            const int SHGFP_TYPE_CURRENT = 0;
            // The return code is ignored; on failure the buffer stays empty and the directory
            // search below fails instead.
            SHGetFolderPath(IntPtr.Zero, CSIDL_PROFILE, IntPtr.Zero, SHGFP_TYPE_CURRENT, userProfileDirectory);
            return userProfileDirectory.ToString();
        }

        /// <summary>
        /// Exports a ColorPalette as a string in GIMP .gpl format.
        /// </summary>
        /// <param name="palette">Palette to export.</param>
        /// <returns>String of the palette in GIMP .gpl format.</returns>
        public static string ExportAsGpl(ColorPalette palette)
        {
            StringBuilder text = new StringBuilder();
            // Lines end with a bare "\n", which the importer also accepts.
            text.Append(GIMP_HEADER).Append(NEWLINE);
            text.Append(string.Format("{0}: {1}", GIMP_NAME, palette.Title)).Append(NEWLINE);
            // A lone "#" line is written after the name; the importer drops it as an empty
            // comment.
            text.Append(GIMP_COLUMNS_NONE).Append(NEWLINE);

            foreach (ColorPaletteItem item in palette)
            {
                string colorRgb = FormatColorForExport(item.RgbColor);
                // Titles are written unchanged, so a title containing a tab or newline will not
                // round-trip through ParseColorLine.
                string colorTitle = FormatColorNameForExport(item.Title);
                text.Append(colorRgb).Append(GIMP_TAB).Append(colorTitle).Append(NEWLINE);
            }
            return text.ToString();
        }

        /// <summary>
        /// Formats a color into a GIMP .gpl RGB color string.
        /// </summary>
        /// <param name="rgbColor">Color to format.</param>
        /// <returns>GIMP .gpl RGB color string.</returns>
        public static string FormatColorForExport(Color rgbColor)
        {
            // Each component is right-aligned to width 3, e.g. (5, 80, 255) becomes "  5  80 255".
            return string.Format("{0,3:0} {1,3:0} {2,3:0}", rgbColor.R, rgbColor.G, rgbColor.B);
        }

        /// <summary>
        /// Takes a color name and returns the title used when exporting to GIMP.
        /// </summary>
        /// <param name="title">Color name to format.</param>
        /// <returns>Formatted text to use in GIMP.</returns>
        public static string FormatColorNameForExport(string title)
        {
            // Apparently empty color names are not allowed in GIMP,
            // while they are in ColorBug.
            if(string.IsNullOrEmpty(title))
            {
                return "Untitled";
            }
            return title;
        }

        /// <summary>
        /// Takes a string in GIMP .gpl color palette format and returns a ColorPalette representing the data.
        /// </summary>
        /// <remarks>Because the array of color palettes is held by ColorPaletteList,
        /// any newly-generated color palette must be added there instead of here.</remarks>
        /// <param name="text">String in .gpl text format.</param>
        /// <returns>ColorPalette containing the data in the provided string.</returns>
        public static ColorPalette ImportFromGpl(string text)
        { 
            ColorPalette palette = null;

            // Remove the empty comment lines and Columns value.
            string[] lines = SplitByNewLineAndCarriageReturn(text, StringSplitOptions.RemoveEmptyEntries);
            List<string> lineList = new List<string>();
            foreach (string line in lines)
            {
                // First, remove comments.
                string newText;
                const int NOT_EXIST = -1;
                // Everything after the first '#' is dropped, so a colour title containing '#' is
                // cut short.
                int indexComment = line.IndexOf(GIMP_COMMENT);
                if (NOT_EXIST != indexComment)
                {
                    newText = line.Substring(0, indexComment).Trim();
                }
                else
                {
                    newText = line.Trim();
                }

                // Then skip adding strings that are now empty.
                if (!string.IsNullOrEmpty(newText))
                {
                    lineList.Add(newText);
                }
            }

            // Then, check if the file is valid and parse.
            const int MIN_LINES = GIMP_HEADER_LINES;
            // The header must be the first non-empty, non-comment line; case is ignored.
            if (MIN_LINES <= lineList.Count && GIMP_HEADER.Equals(lineList[0], StringComparison.OrdinalIgnoreCase))
            {
                // The title "Imported" stays unless a Name line follows.
                palette = new ColorPalette("Imported", false);
                for(int index = GIMP_HEADER_LINES; index < lineList.Count; index++)
                {
                    string line = lineList[index];
                    // Any line starting with "Name" counts, so a colour titled e.g. "Nameless" at
                    // line start would be taken as the palette name.
                    if (line.StartsWith(GIMP_NAME, StringComparison.OrdinalIgnoreCase))
                    {
                        // Skips the four letters of "Name" plus the colon; with "Name: Warm" this
                        // leaves "Warm" after TrimStart.
                        const int NAME_OFFSET = 5;
                        palette.Title = line.Substring(NAME_OFFSET).TrimStart();
                    }
                    else
                    {
                        // Lines that fail to parse, such as a "Columns:" line, are skipped
                        // silently rather than failing the import.
                        ColorPaletteItem item = ParseColorLine(line);
                        if (null != item)
                        {
                            palette.Add(item);
                        }
                    }
                }
            }
            return palette;
        }

        /// <summary>
        /// Parses a GIMP .gpl color line into a ColorPaletteItem instance.
        /// </summary>
        /// <param name="line">Color line to parse.</param>
        /// <returns>ColorPaletteItem instance containing color values, or null if the data is improperly formatted.</returns>
        public static ColorPaletteItem ParseColorLine(string line)
        {
            ColorPaletteItem color = null;
            // Color line is an RGB color followed by a string label, all separated by tabs.
            string[] colorProperties = line.Split(new char[] { GIMP_TAB_CHAR });
            Color colorRgb;
            // TryParseDecRgb needs exactly three numbers in the first field, so digits in that
            // field beyond the components reject the line.
            if (COLOR_PROPERTY_COUNT == colorProperties.Length && ColorParser.TryParseDecRgb(colorProperties[0], out colorRgb))
            {
                string title = colorProperties[1].Trim();
                color = new ColorPaletteItem(colorRgb, title);
            }
            return color;
        }

        /// <summary>
        /// Splits a given text by newline characters.
        /// Helps to allow newline during the read operation to remain flexible.
        /// </summary>
        /// <param name="text">Text to split into lines.</param>
        /// <param name="options">Splitting options.</param>
        /// <returns>List of text lines.</returns>
        public static string[] SplitByNewLineAndCarriageReturn(string text, StringSplitOptions options)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new string[] { };
            }

            // "\r\n" is listed first so Windows line endings split as one break rather than
            // leaving stray "\r" characters.
            return text.Split(new string[] { CARRIAGE_RETURN_NEWLINE, NEWLINE }, options);
        }

        /// <summary>
        /// Saves a text to a file.
        /// </summary>
        /// <param name="text">Text to save.</param>
        /// <param name="filename">Location for text file.</param>
        private static void SaveToFile(string text, string filename)
        {
            // Overwrites any existing file, written as UTF-8 by the StreamWriter default.
            using (StreamWriter sw = new StreamWriter(filename))
            {
                sw.Write(text);
            }
        }

        /// <summary>
        /// Loads a text from a file.
        /// </summary>
        /// <param name="filename">Location for text file.</param>
        /// <returns>Text read from text file.</returns>
        private static string LoadFromFile(string filename)
        {
            // The StreamReader detects a byte-order mark and otherwise reads as UTF-8.
            using (StreamReader sr = new StreamReader(filename))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// GIMP .gpl file format:
        /// https://docs.gimp.org/en/gimp-concepts-palette-file-format.html
        /// </summary>
        const string GIMP_PALETTE_FOLDER = @"palettes";

        const string NEWLINE = "\n";
        const string CARRIAGE_RETURN_NEWLINE = "\r\n";
        const string GIMP_HEADER = "GIMP Palette";
        const string GIMP_NAME = "Name";
        const string GIMP_COLUMNS_NONE = "#";
        const string GIMP_TAB = "\t";
        const char GIMP_COMMENT = '#';
        const char GIMP_TAB_CHAR = '\t';


        /// <summary>
        /// The number of header lines when importing a .gpl GIMP color palette file.
        /// </summary>
        const int GIMP_HEADER_LINES = 1;

        /// <summary>
        /// The number of properties for a GIMP color line in a .gpl GIMP color palette file.
        /// </summary>
        const int COLOR_PROPERTY_COUNT = 2;

        const int WINAPI_MAX_PATH = 260;
        [DllImport("shfolder.dll", CharSet = CharSet.Auto, BestFitMapping = false)]
        static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags, StringBuilder lpszPath);

    }
}
