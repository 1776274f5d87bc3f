using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ColorBug
{
	/// <summary>
	/// Defines the user settings.
	/// </summary>
	[Serializable]
    [XmlRoot("ColorBugSettings")]
    public class UserSettings
	{
        // The last position of the form on the screen.
        [XmlElement("FormPosition")]
        public Point FormPosition { get; set; }

        // The user defined background color
        [XmlElement("BackgroundColor")]
        public HslColor BackgroundColor { get; set; }

        // The user defined foreground color
        [XmlElement("ForegroundColor")]
        public HslColor ForegroundColor { get; set; }

        // The user defined gradient color
        [XmlElement("GradientColor")]
        public HslColor GradientColor { get; set; }

        // The user defined first step color
        [XmlElement("FirstStepColor")]
        public HslColor FirstStepColor { get; set; }

        // The user defined last step color
        [XmlElement("LastStepColor")]
        public HslColor LastStepColor { get; set; }

        // The user defined color format
        [XmlElement("ColorFormat")]
        public string ColorFormatTitle { get; set; }

        // Controls if the app should always be on top.
        [XmlElement("AlwaysOnTop")]
        public bool AlwaysOnTop { get; set; }

        // The user defined palette that is shown in the app.
        [XmlArray("UserPalette"), XmlArrayItem("UserPaletteColor")]
        public List<string> UserPalette { get; set; }

        // Holds the color palettes available
        [XmlArray("ColorPalettes"), XmlArrayItem("ColorPalette")]
        public List<UserSettingsColorPalette> ColorPalettes { get; set; }

        // The last snapshot that was taken from the color picker.
        [XmlIgnoreAttribute]
        public Bitmap Snapshot { get; set; }

        // The zoom factor of the last snapshot that was taken.
        [XmlElement("SnapshotZoom")]
        public int SnapshotZoom { get; set; }

        // The template to use when exporting colors to Css.
        [XmlElement("CssExportTemplate")]
        public string CssExportTemplate { get; set; }

        #region Loading and Saving

        /// <summary>
        /// Loads the user settings from XML, if present.
        /// </summary>
        /// <returns>If the user settings are available an instance containing the settings is returned,
        /// otherwise null is returned.</returns>
        public static UserSettings Load()
        {
            // Stays null when the settings file is missing or when any step below throws, so the
            // caller can fall back to defaults.
            UserSettings settings = null;

            try
            {
                string directory = GetSettingsDirectory();

                // For now we only load the user settings.
                string xmlFilename = Path.Combine(directory, "ColorBugSettings.xml");
                if (File.Exists(xmlFilename))
                {
                    settings = LoadFromXml<UserSettings>(xmlFilename);
                }

                // If we found user settings, load additional image file.
                string snapshotFilename = Path.Combine(directory, "ColorBugSnapshot.png");
                // The snapshot is only looked at once XML settings were loaded; a PNG without a
                // settings file is ignored.
                if (settings != null)
                {
                    if (File.Exists(snapshotFilename))
                    {
                        // A Bitmap read from a stream needs that stream for its whole life, so a
                        // copy is kept and the stream is closed, which leaves the file unlocked
                        // for a later Save; FileShare.Read lets other readers open it meanwhile.
                        using (Stream imageStream = new FileStream(snapshotFilename, FileMode.Open, FileAccess.Read, FileShare.Read))
                        using (Bitmap image = new Bitmap(imageStream))
                        {
                            settings.Snapshot = new Bitmap(image);
                        }
                    }
                    else
                    {
                        settings.Snapshot = null;
                    }
                }
            }
            catch
            {
                // Any failure (unreadable XML, bad PNG, no access to the folder) is treated as
                // having no settings at all.
                settings = null;
            }

            return settings;
        }

        /// <summary>
        /// Saves the user settings as XML.
        /// </summary>
        /// <param name="settings"></param>
        public static void Save(UserSettings settings)
        {
            string directory = GetSettingsDirectory();

            // Save the user settings as xml.
            string xmlFilename = Path.Combine(directory, "ColorBugSettings.xml");
            // Exceptions are not caught here, unlike in Load, so a failed write reaches the
            // caller.
            SaveToXml<UserSettings>(settings, xmlFilename);

            // Save the snapshot as a PNG, if we have one.
            string snapshotFilename = Path.Combine(directory, "ColorBugSnapshot.png");
            if (settings.Snapshot != null)
            {
                // Overwrites any earlier snapshot in the same folder.
                settings.Snapshot.Save(snapshotFilename, System.Drawing.Imaging.ImageFormat.Png);
            }
            else
            {
                // Removes a stale snapshot so the next Load does not bring back an old image;
                // File.Delete does not throw when the file is absent.
                File.Delete(snapshotFilename);
            }
        }

        /// <summary>
        /// Loads a serialized instance from an XML file.
        /// </summary>
        /// <typeparam name="T">The type to load.</typeparam>
        /// <param name="xmlFilename">The name of the XML file to load the type from.</param>
        /// <returns>An instance of the specified type containing the loaded values.</returns>
        public static T LoadFromXml<T>(string xmlFilename)
        {
            T loadedInstance;
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // StreamReader detects the encoding from the file, so a file written by SaveToXml
            // reads back the same way.
            using (TextReader textReader = new StreamReader(xmlFilename))
            {
                loadedInstance = (T)serializer.Deserialize(textReader);
            }

            return loadedInstance;
        }

        /// <summary>
        /// Serializes an instance to an XML file.
        /// </summary>
        /// <typeparam name="T">The type to serialize.</typeparam>
        /// <param name="settings">The instance to serialize.</param>
        /// <param name="xmlFilename">The name of the output XML file.</param>
        public static void SaveToXml<T>(T settings, string xmlFilename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // StreamWriter replaces an existing file, so the old contents are gone once the writer
            // is open.
            using (TextWriter textWriter = new StreamWriter(xmlFilename))
            {
                serializer.Serialize(textWriter, settings);
            }
        }

        /// <summary>
        /// Returns the directory where ColorBug settings should be stored.
        /// </summary>
        /// <returns>The directory to store settings. The directory is created, if it
        /// doesn't yet exist.</returns>
        public static string GetSettingsDirectory()
        {
            FileInfo exeFileInfo = new FileInfo(Application.ExecutablePath);
            DirectoryInfo appDirInfo = exeFileInfo.Directory;
            // The drive type is taken from the root of the folder holding the executable, not from
            // the current directory.
            DriveInfo appDriveInfo = new DriveInfo(appDirInfo.Root.FullName);
            bool useApplicationSettingsFolder;
            switch (appDriveInfo.DriveType)
            {
                case DriveType.Removable:
                case DriveType.Ram:
                    // On a removable drive store settings beside the app.
                    useApplicationSettingsFolder = false;
                    break;
                case DriveType.Fixed:
                    // For HDs make this decision a bit more sofisticated. If we find the install dir
                    // from the registry and the app is in that dir, we store in the local settings
                    // directory, otherwise we store in the app dir if it is writable.
                    string installDir = GetInstallDirectory();
                    // StartsWith is an ordinal-free, case-sensitive culture compare, so a path
                    // that differs from the registry value only in case counts as outside the
                    // install folder.
                    if (!String.IsNullOrEmpty(installDir) && Application.ExecutablePath.StartsWith(installDir))
                    {
                        // If the app is started from the install dir store the settings in a user folder.
                        useApplicationSettingsFolder = true;
                    }
                    else
                    {
                        // The app is started from another dir than the installation dir.
                        // Check if we have write access to that dir.
                        bool hasWriteAccess = hasWriteAccessToDirectory(appDirInfo.FullName);
                        // Store settings in a user folder, if we have no write access to the
                        // app dir.
                        useApplicationSettingsFolder = !hasWriteAccess;
                    }
                    break;
                // Network, CD and unknown drives always use the per-user folder.
                default:
                    useApplicationSettingsFolder = true;
                    break;
            }

            if (useApplicationSettingsFolder)
            {
                return CreateApplicationSettingsDirectory();
            }
            else
            {
                return appDirInfo.FullName;
            }
        }

        /// <summary>
        /// Creates an initializes the application specific directory where to store settings.
        /// </summary>
        /// <returns>The full path to the application specific directory.</returns>
        private static string CreateApplicationSettingsDirectory()
        {
            string localAppDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string productCompanyDir = Path.Combine(localAppDataPath, "LorvaVel");
            string productSettingsDir = Path.Combine(productCompanyDir, "ColorBug");
            // CreateDirectory does nothing if the folder already exists, so this is safe to call
            // on every load and save.
            Directory.CreateDirectory(productSettingsDir);
            return productSettingsDir;
        }

        /// <summary>
        /// Returns the directory of the app as it was indicated by the installer.
        /// </summary>
        /// <returns>The directory where the app was installed to. If the registry
        /// does not show any installation directory, an empty string is returned.</returns>
        private static string GetInstallDirectory()
        {
            // First check for LocalMachine settings.
            object value = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\LorvaVel\\ColorBug", "Path", null);
            // The machine-wide key wins over the per-user key when both hold a Path value.
            if (value == null)
            {
                // No settings on LocalMachine, then try CurrentUser
                value = Registry.GetValue("HKEY_CURRENT_USER\\Software\\LorvaVel\\ColorBug", "Path", null);
            }
            if (value != null)
            {
                // We have found an install directory, return it.
                return value.ToString();
            }
            // An empty result makes GetSettingsDirectory decide by write access instead.
            return String.Empty;
        }

        private static bool hasWriteAccessToDirectory(string directory)
        {
            string tempFilename = Path.Combine(directory, "cbrwtest.cbt");
            try
            {
                // DeleteOnClose removes the probe file when the stream closes, so no file is left
                // behind; a buffer size of 1 keeps the probe minimal.
                using (FileStream stream = File.Create(tempFilename, 1, FileOptions.DeleteOnClose))
                {
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion Loading and Saving
    }

    /// <summary>
    /// Represents the palette infos in the XML file.
    /// </summary>
    [Serializable]
    public class UserSettingsColorPalette
    {
        // The title will be show in the UserPalette as the selected palette.
        [XmlAttribute("Title")]
        public string Title { get; set; }

        // The used colors with their titles.
        [XmlArray("Colors"), XmlArrayItem("Color")]
        public List<UserSettingsColorPaletteItem> Colors { get; set; }

        /// <summary>
        /// Converts the palette to the "normal" ColorPalette class.
        /// </summary>
        /// <returns></returns>
        public ColorPalette ConvertToColorPalette()
        {
            // Palettes restored from settings are always editable.
            ColorPalette cp = new ColorPalette(Title, false);
            Color c;
            // Colors must not be null here; a palette element with no Colors list would throw.
            foreach (UserSettingsColorPaletteItem colorInfo in Colors)
            {
                // Convert the hex color to a drawing color
                ColorParser.TryParseHexRgb(colorInfo.HexColor, out c);
                ColorPaletteItem cpi = new ColorPaletteItem(c, colorInfo.Title);
                // Add to the new palette.
                cp.Add(cpi);
            }
            return cp;
        }

        /// <summary>
        /// Converts the ColorPalette into the user settings version.
        /// </summary>
        /// <param name="palette"></param>
        public void ConvertFromColorPalette(ColorPalette palette)
        {
            // Replaces any earlier list instead of appending to it.
            Colors = new List<UserSettingsColorPaletteItem>();
            Title = palette.Title;
            foreach (ColorPaletteItem cpi in palette)
            {
                UserSettingsColorPaletteItem item = new UserSettingsColorPaletteItem();
                Colors.Add(item);
                
                // Setting the fields after Add still takes effect, since the list holds a
                // reference to the same item.
                item.HexColor = ColorFormat.FormatRgbColorToHex(cpi.RgbColor);
                item.Title = cpi.Title;
            }
        }
    }

    /// <summary>
    /// Represents the Color infos in the XML file.
    /// </summary>
    [Serializable]
    public class UserSettingsColorPaletteItem
    {
        [XmlAttribute("HexColor")]
        public string HexColor { get; set; }

        [XmlAttribute("Title")]
        public string Title { get; set;}
    }

    /// <summary>
    /// Represents a single .CBR Color Bug Palette File
    /// </summary>
    [Serializable]
    [XmlRoot("ColorBugPalettes")]
    public class ColorBugColorPaletteFile
    {
        [XmlElement("ColorPalette")]
        public UserSettingsColorPalette ColorPalette { get; set; }
    }
}
