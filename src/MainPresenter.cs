using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// Implements the main presenter class.
    /// </summary>
    public class MainPresenter : IMainPresenter
    {
        readonly MainModel _model;
        IMainView _view;
        IGradientToolView _gradientToolView;
        IColorStepToolView _colorStepToolView;
        /// <summary>
        /// Default background work color; it also seeds the first palette when none is loaded.
        /// </summary>
        readonly Color PaleYellow = Color.FromArgb(255, 255, 235);

        /// <summary>
        /// Initializes a new instance of the <see cref="MainPresenter"/> class.
        /// </summary>
        /// <param name="model">The model.</param>
        public MainPresenter(MainModel model)
        {
            _model = model;
            Language = new StoLanguage.Language();
        }

        /// <summary>
        /// Gets the Language Translation engine instance.
        /// </summary>
        /// <value>
        /// The language translation engine.
        /// </value>
        public StoLanguage.Language Language { get; private set; }

        /// <summary>
        /// Registers the specified main view.
        /// </summary>
        /// <param name="view">The associated view.</param>
        public void RegisterView(IMainView view)
        {
            _view = view;
            // The view takes the presenter before settings load; displays below need the loaded
            // model.
            view.RegisterPresenter(this);

            // Settings come back null when nothing was saved before; defaults then fill the model.
            var settings = UserSettings.Load();
            LoadFromUserSettings(_model, settings);

            _view.AddColorFormats(_model.ColorFormats);

            // The form position is restored only from saved settings; otherwise the view keeps its
            // own placement.
            if (settings != null)
                _view.SetFormPosition(settings.FormPosition);

            // The suppressor wraps programmatic display updates so view change events raised by
            // them do not re-enter the presenter.
            using (new ViewEventSuppressor(_view))
            {
                // Index 0 exists because LoadFromUserSettings always adds a default palette when
                // the list is empty.
                _view.DisplayColorPalettes(_model.ColorPalettes, _model.ColorPalettes[0]);
                _view.DisplayAlwaysOnTop(_model.AlwaysOnTop);
                DisplayColorInView(WorkColorIndex.Background);
                DisplayColorInView(WorkColorIndex.Foreground);
                DisplayColorFormatInView();
                _view.DisplaySnapshot(_model.Snapshot, _model.SnapshotZoom);
            }
        }

        /// <summary>
        /// Registers the gradient tool view.
        /// </summary>
        /// <param name="view">The gradient tool view to register.</param>
        public void RegisterGradientToolView(IGradientToolView view)
        {
            _gradientToolView = view;
            DisplayColorInView(WorkColorIndex.Gradient);
            DisplayColorFormatInView();
        }

        /// <summary>
        /// Unregisters the gradient tool view.
        /// </summary>
        /// <param name="view">The gradient tool view to unregister.</param>
        public void UnregisterGradientToolView(IGradientToolView view)
        {
            _gradientToolView = null;
            // Closing the gradient tool refreshes the step colors, not the gradient color, for the
            // main view and the step tool if open.
            DisplayColorInView(WorkColorIndex.FirstStep);
            DisplayColorInView(WorkColorIndex.LastStep);
            DisplayColorFormatInView();
        }

        /// <summary>
        /// Registers the color step tool view.
        /// </summary>
        /// <param name="view">The color step tool view to regsiter.</param>
        public void RegisterColorStepToolView(IColorStepToolView view)
        {
            _colorStepToolView = view;
            DisplayColorInView(WorkColorIndex.FirstStep);
            DisplayColorInView(WorkColorIndex.LastStep);
            DisplayColorFormatInView();
        }

        /// <summary>
        /// Unregisters the color step tool view.
        /// </summary>
        /// <param name="view">The color step tools view to unregister.</param>
        public void UnregisterColorStepToolView(IColorStepToolView view)
        {
            // Unlike the gradient tool, closing the step tool redisplays nothing.
            _colorStepToolView = null;
        }

        /// <summary>
        /// Finds the name of an unused color palette.
        /// </summary>
        /// <returns>Returns the name made unique by adding a counter at the end</returns>
        public string FindUnusedPaletteName()
        {
            string uniqueName = null;
            // The counter starts at 1 and only stops at a free name, compared ignoring case under
            // the current culture.
            var nameFormat = Language.LoadStr(1300, "User palette {0}");
            var nameCounter = 1;
            while (null == uniqueName)
            {
                var paletteName = string.Format(nameFormat, nameCounter);
                var exists = _model.ColorPalettes.Exists(palette
                    => String.Equals(paletteName, palette.Title, StringComparison.CurrentCultureIgnoreCase));
                if (!exists)
                    uniqueName = paletteName;
                nameCounter++;
            }
            return uniqueName;
        }

        /// <summary>
        /// Called when the Always on Top property has changed.
        /// </summary>
        public void OnAlwaysOnTopChanged()
        {
            using (new ViewEventSuppressor(_view))
            {
                // This toggles the stored flag and does not read the control state, so each event
                // must mean exactly one toggle.
                _model.AlwaysOnTop = !_model.AlwaysOnTop;
                _view.DisplayAlwaysOnTop(_model.AlwaysOnTop);
            }
        }

        /// <summary>
        /// Called when a work color has changed.
        /// </summary>
        /// <param name="newColor">The new color.</param>
        /// <param name="colorIndex">Index of the color.</param>
        public void OnWorkColorChanged(HslColor newColor, WorkColorIndex colorIndex)
        {
            using (new ViewEventSuppressor(_view))
            {
                // The new HslColor is stored as given; a caller changing it later changes the
                // model too.
                _model.WorkColors[colorIndex] = newColor;
                DisplayColorInView(colorIndex);

            }
        }

        /// <summary>
        /// Called when a work color index has changed.
        /// </summary>
        /// <param name="colorIndex">Index of the color.</param>
        public void OnWorkColorIndexChanged(WorkColorIndex colorIndex)
        {
            using (new ViewEventSuppressor(_view))
            {
                DisplayColorInView(colorIndex);
            }
        }

        /// <summary>
        /// Called when Store Color command is executed.
        /// </summary>
        /// <param name="palette">The color palette.</param>
        /// <param name="color">The color.</param>
        /// <param name="index">The color item index.</param>
        public void OnStoreColor(ColorPalette palette, Color color, int index)
        {
            // Out-of-range or negative indexes and read-only palettes are ignored without error.
            if (null == palette
                    || palette.ReadOnly
                    || (0 > index)
                    || (index > palette.Count - 1))
            {
                return;
            }

            using (new ViewEventSuppressor(_view))
            {
                var paletteItem = palette[index];

                paletteItem.RgbColor = color;
                // Storing a color also resets that entry's name to the default "Color n".
                paletteItem.Title = GetDefaultColorTitle(index);
                _view.RefreshActiveColorPalette();
            }
        }

        /// <summary>
        /// Called when New Color command is executed.
        /// </summary>
        /// <param name="palette">The color palette.</param>
        /// <param name="color">The color.</param>
        public void OnNewColor(ColorPalette palette, Color color)
        {
            if (null == palette || palette.ReadOnly)
                return;

            using (new ViewEventSuppressor(_view))
            {
                // The default name uses the count before the item is added, so the new item is
                // numbered count + 1.
                var defaultName = GetDefaultColorTitle(palette.Count);
                palette.Add(new ColorPaletteItem(color, defaultName));
                _view.RefreshActiveColorPalette();
            }
        }

        /// <summary>
        /// Called when a color is to be moved to a new positionIndex.
        /// </summary>
        /// <param name="palette">The color palette.</param>
        /// <param name="indexFrom">Color to move in the list.</param>
        /// <param name="indexTo">New color list index.</param>
        public void OnMoveColor(ColorPalette palette, int indexFrom, int indexTo)
        {
            if ((null != palette) && !palette.ReadOnly && (indexFrom != indexTo))
            {
                using (new ViewEventSuppressor(_view))
                {
                    palette.MoveItem(indexFrom, indexTo);
                    _view.RefreshActiveColorPalette();
                }
            }
        }

        /// <summary>
        /// Called when Rename Color command is executed.
        /// </summary>
        /// <param name="palette">The color palette.</param>
        /// <param name="index">Color item index.</param>
        /// <param name="text">The new color name.</param>
        public void OnRenameColor(ColorPalette palette, int index, string text)
        {
            // Out-of-range or negative indexes are ignored, as in OnStoreColor.
            if (null == palette || palette.ReadOnly || (0 > index) || (index > palette.Count - 1))
                return;

            using (new ViewEventSuppressor(_view))
            {
                // Cut to 128 characters before file-name-invalid characters are removed.
                text = SanitizeName(text, 128);
                var paletteItem = palette[index];
                paletteItem.Title = text;
                _view.RefreshActiveColorPalette();
            }
        }

        /// <summary>
        /// Called when Delete Color command is executed.
        /// </summary>
        /// <param name="palette">The color palette.</param>
        /// <param name="index">The color item index.</param>
        public void OnDeleteColor(ColorPalette palette, int index)
        {
            // A negative index is ignored; only the lower bound is checked before removal.
            if ((null == palette) || palette.ReadOnly || (0 > index))
                return;

            using (new ViewEventSuppressor(_view))
            {

                palette.RemoveAt(index);
                _view.RefreshActiveColorPalette();
            }
        }

        /// <summary>
        /// Called when New Palette command is executed.
        /// </summary>
        /// <param name="name">The color palette name.</param>
        public void OnNewColorPalette(string name)
        {
            if (String.IsNullOrEmpty(name))
                return;

            using (new ViewEventSuppressor(_view))
            {
                name = SanitizeName(name, 128);
                var palette = new ColorPalette(name, false);
                // New palettes go at the front, so they come before the built-in palettes.
                _model.ColorPalettes.Insert(0, palette);
                _view.DisplayColorPalettes(_model.ColorPalettes, palette);
            }
        }
        /// <summary>
        /// Called when a color palette is imported.
        /// </summary>
        /// <param name="palette">The color palette to import.</param>
        public void OnImportColorPalette(ColorPalette palette)
        {
            if (null == palette)
            {
                return;
            }

            using (new ViewEventSuppressor(_view))
            {
                // An imported palette gets a unique title and default names for unnamed colors,
                // and is then inserted first.
                var name = _model.ColorPalettes.MakePaletteTitleUnique(palette.Title);
                palette.Title = name;

                for (int i = 0; i < palette.Count; i++)
                {
                    var item = palette[i];

                    if (String.IsNullOrEmpty(item.Title))
                        item.Title = GetDefaultColorTitle(i);
                }

                _model.ColorPalettes.Insert(0, palette);
                _view.DisplayColorPalettes(_model.ColorPalettes, palette);
            }
        }

        /// <summary>
        /// Called when Rename Palette command is executed.
        /// </summary>
        /// <param name="palette">The color palette.</param>
        /// <param name="name">The new palette name.</param>
        public void OnRenameColorPalette(ColorPalette palette, string name)
        {
            if ((null == palette) || palette.ReadOnly || String.IsNullOrEmpty(name))
                return;

            using (new ViewEventSuppressor(_view))
            {
                // The empty check is on the raw name; a name made only of invalid characters still
                // becomes empty.
                name = SanitizeName(name, 128);
                palette.Title = name;
                _view.DisplayColorPalettes(_model.ColorPalettes, palette);
            }
        }

        /// <summary>
        /// Called when Delete Palette command is executed.
        /// </summary>
        /// <param name="palette">The color palette.</param>
        public void OnDeleteColorPalette(ColorPalette palette)
        {
            if ((null == palette) || palette.ReadOnly)
                return;

            using (new ViewEventSuppressor(_view))
            {
                var index = _model.ColorPalettes.IndexOf(palette);
                // The selection moves to the palette before the deleted one, or to the first. This
                // relies on at least one palette staying, such as the built-in read-only ones.
                var selectedIndex = Math.Max(0, index - 1);
                _model.ColorPalettes.Remove(palette);
                _view.DisplayColorPalettes(_model.ColorPalettes, _model.ColorPalettes[selectedIndex]);
            }
        }

        /// <summary>
        /// Called when it is time to close the form.
        /// </summary>
        /// <param name="canClose">If set to <c>false</c>, the closing process is cancelled.</param>
        public void OnFormWantClose(ref bool canClose)
        {
            // The save runs on every close request; canClose is never changed, so closing is never
            // cancelled here.
            var settings = SaveToUserSettings(_model, _view.GetFormPosition());
            UserSettings.Save(settings);
        }

        /// <summary>
        /// Called when a new snapshot image is captured.
        /// </summary>
        /// <param name="snapshot">The new snapshot.</param>
        public void OnSnapshotChanged(Bitmap snapshot)
        {
            _model.Snapshot = snapshot;
            _view.DisplaySnapshot(_model.Snapshot, _model.SnapshotZoom);
        }

        /// <summary>
        /// Called when the snapshot zoom has changed.
        /// </summary>
        /// <param name="snapshotZoom">The snapshot zoom.</param>
        public void OnSnapshotZoomChanged(int snapshotZoom)
        {
            // Changes outside the model's zoom bounds, unchanged values, and changes while there
            // is no snapshot are all ignored.
            if (   (snapshotZoom >= _model.MinSnapshotZoom)
                && (snapshotZoom <= _model.MaxSnapshotZoom)
                && (snapshotZoom != _model.SnapshotZoom)
                && (null != _model.Snapshot))
            {
                using (new ViewEventSuppressor(_view))
                {
                    _model.SnapshotZoom = snapshotZoom;
                    _view.DisplaySnapshot(_model.Snapshot, _model.SnapshotZoom);
                }
            }
        }

        /// <summary>
        /// Called when the format for color strings has changed.
        /// </summary>
        /// <param name="colorFormat">The new format.</param>
        public void OnColorFormatChanged(ColorFormat colorFormat)
        {
            _model.ColorFormat = colorFormat;

            using (new ViewEventSuppressor(_view))
            {
                DisplayColorFormatInView();
            }
        }

        /// <summary>
        /// Called when the CSS export template changed.
        /// </summary>
        /// <param name="template">The new CSS export template.</param>
        public void OnCssExportTemplateChanged(string template)
        {
            _model.CssExportTemplate = template;
        }

        /// <summary>
        /// Gets the CSS export template.
        /// </summary>
        /// <returns>The CSS export template.</returns>
        public string GetCssExportTemplate()
        {
            return _model.CssExportTemplate;
        }

        /// <summary>
        /// Loads from user settings.
        /// </summary>
        /// <param name="model">The model instance to populate.</param>
        /// <param name="settings">The settings or null if settings haven't been previously saved.</param>
        void LoadFromUserSettings(MainModel model, UserSettings settings)
        {
            // Palettes are rebuilt from scratch: saved user palettes first, then the default
            // palette if needed, then the system palettes.
            model.ColorPalettes.Clear();

            if (null != settings)
            {
                model.WorkColors[WorkColorIndex.Background] = settings.BackgroundColor;
                model.WorkColors[WorkColorIndex.Foreground] = settings.ForegroundColor;
                model.WorkColors[WorkColorIndex.Gradient] = settings.GradientColor;
                model.WorkColors[WorkColorIndex.FirstStep] = settings.FirstStepColor;
                model.WorkColors[WorkColorIndex.LastStep] = settings.LastStepColor;
                model.Snapshot = settings.Snapshot;
                model.AlwaysOnTop = settings.AlwaysOnTop;
                model.SnapshotZoom = settings.SnapshotZoom;
                model.CssExportTemplate = settings.CssExportTemplate;
                
                foreach (var colorFormat in model.ColorFormats)
                {
                    // If no saved title matches a known format, the model keeps its current
                    // format.
                    if (colorFormat.Title == settings.ColorFormatTitle)
                    {
                        model.ColorFormat = colorFormat;
                        break;
                    }
                }

                foreach (var userPalette in settings.ColorPalettes)
                {
                    var colorPalette = userPalette.ConvertToColorPalette();
                    model.ColorPalettes.Add(colorPalette);
                }

                // Older settings kept one flat list of hex strings; it becomes one extra palette
                // named by FindUnusedPaletteName.
                if (null != settings.UserPalette && settings.UserPalette.Count > 0)
                {
                    model.ColorPalettes.Add(LoadOldUserPaletteSettings(settings.UserPalette));
                }
            }

            // This must run before the system palettes are added, since it only adds the default
            // palette when the list is empty.
            AddDefaultUserPaletteIfNoneExists();
            model.AddSystemColorPalettes();
            AddDefaultSnapshotIfNoneExists();

            // Set some defaults

            if (null == model.WorkColors[WorkColorIndex.Background])
                model.WorkColors[WorkColorIndex.Background] = HslColor.RgbToHsl(PaleYellow);

            // Each work color falls back to its default only when missing, which also covers
            // settings saved before that color existed.
            if (null == model.WorkColors[WorkColorIndex.Foreground])
                model.WorkColors[WorkColorIndex.Foreground] = HslColor.RgbToHsl(SystemColors.ControlText);

            if (null == model.WorkColors[WorkColorIndex.Gradient])
                model.WorkColors[WorkColorIndex.Gradient] = HslColor.RgbToHsl(Color.FromArgb(0, 137, 193));

            if (null == model.WorkColors[WorkColorIndex.FirstStep])
                model.WorkColors[WorkColorIndex.FirstStep] = HslColor.RgbToHsl(Color.FromArgb(235, 230, 82));

            if (null == model.WorkColors[WorkColorIndex.LastStep])
                model.WorkColors[WorkColorIndex.LastStep] = HslColor.RgbToHsl(Color.FromArgb(22, 167, 70));

            // An empty saved template is treated as missing and replaced with the built-in one.
            if (String.IsNullOrEmpty(model.CssExportTemplate))
                model.CssExportTemplate = Properties.Resources.CssTemplate;
        }

        /// <summary>
        /// Loads palette from when one big "User palette" was stored in the settings.
        /// </summary>
        /// <param name="userPalette">The user palette.</param>
        /// <returns>Returns a ColorPalette object.</returns>
        private ColorPalette LoadOldUserPaletteSettings(List<string> userPalette)
        {
            var name = FindUnusedPaletteName();
            var palette = new ColorPalette(name, false);
            for (int i = 0; i < userPalette.Count; i++)
            {
                var itemLine = userPalette[i];
                Color color;
                // The parse result is ignored; a line that fails to parse still adds an entry with
                // whatever color the out value holds.
                ColorParser.TryParseHexRgb(itemLine, out color);
                var title = GetDefaultColorTitle(i);
                var item = new ColorPaletteItem(color, title);
                palette.Add(item);
            }
            return palette;
        }

        /// <summary>
        /// Adds the default user palette if none exists.
        /// </summary>
        void AddDefaultUserPaletteIfNoneExists()
        {
            if (_model.ColorPalettes.Count == 0)
            {
                var name = FindUnusedPaletteName();
                var yellowPalette = new ColorPalette(name, false);
                yellowPalette.Add(new ColorPaletteItem(PaleYellow, "PaleYellow"));
                _model.ColorPalettes.Add(yellowPalette);
            }
        }

        /// <summary>
        /// Adds the default snapshot if none exists.
        /// </summary>
        void AddDefaultSnapshotIfNoneExists()
        {
            if (null == _model.Snapshot)
            {
                var source = Properties.Resources.icon64;
                // The icon is drawn over white so transparent pixels show white in the snapshot.
                var target = new Bitmap(source.Size.Width, source.Size.Height);
                using (var gfx = Graphics.FromImage(target))
                {
                    gfx.Clear(Color.White);
                    gfx.DrawImage(source, 0, 0, source.Size.Width, source.Size.Height);
                }
                _model.Snapshot = target;
            }
        }

        /// <summary>
        /// Gets the default color title.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The color name.</returns>
        string GetDefaultColorTitle(int index)
        {
            // Indexes are 0-based, titles 1-based: index 0 gives "Color 1".
            return Language.FmtLoadStr(1006, "Color {0}", index + 1);
        }

        /// <summary>
        /// Saves the current program state to user settings.
        /// </summary>
        /// <param name="model">The program model.</param>
        /// <param name="formPosition">The form position.</param>
        UserSettings SaveToUserSettings(MainModel model, Point formPosition)
        {
            var settings = new UserSettings();
            settings.ColorPalettes = new List<UserSettingsColorPalette>();
            settings.FormPosition = formPosition;
            settings.BackgroundColor = model.WorkColors[WorkColorIndex.Background];
            settings.ForegroundColor = model.WorkColors[WorkColorIndex.Foreground];
            settings.GradientColor = model.WorkColors[WorkColorIndex.Gradient];
            settings.FirstStepColor = model.WorkColors[WorkColorIndex.FirstStep];
            settings.LastStepColor = model.WorkColors[WorkColorIndex.LastStep];
            settings.ColorFormatTitle = model.ColorFormat.Title;
            settings.AlwaysOnTop = model.AlwaysOnTop;
            settings.Snapshot = model.Snapshot;
            settings.SnapshotZoom = model.SnapshotZoom;
            settings.CssExportTemplate = model.CssExportTemplate;
            // The legacy flat list is set to null so it is not read back on the next load and
            // duplicated.
            settings.UserPalette = null;

            foreach (var colorPalette in model.ColorPalettes)
            {
                // Read-only palettes are not saved; they are added again on every load.
                if (!colorPalette.ReadOnly)

                {
                    var userPalette = new UserSettingsColorPalette();
                    userPalette.ConvertFromColorPalette(colorPalette);
                    settings.ColorPalettes.Add(userPalette);
                }
            }
            return settings;
        }

        private void DisplayColorInView(WorkColorIndex colorIndex)
        {
            HslColor color = _model.WorkColors[colorIndex];
            // The name shown is every palette entry whose rounded RGB matches, joined with " / ".
            var colorName = FindColorNameInPalettes(color);
            switch (colorIndex)
            {
                case WorkColorIndex.Background:
                case WorkColorIndex.Foreground:
                    _view.DisplayWorkColor(color, colorName, colorIndex);
                    break;
                case WorkColorIndex.Gradient:
                    _view.DisplayWorkColor(color, colorName, colorIndex);
                    if (null != _gradientToolView)
                    {
                        _gradientToolView.DisplayWorkColor(color, colorName, colorIndex);
                    }
                    break;
                case WorkColorIndex.FirstStep:
                case WorkColorIndex.LastStep:
                    _view.DisplayWorkColor(color, colorName, colorIndex);
                    if (null != _colorStepToolView)
                    {
                        _colorStepToolView.DisplayWorkColor(color, colorName, colorIndex);
                    }
                    break;
            }
        }

        private void DisplayColorFormatInView()
        {
            _view.DisplayColorFormat(_model.ColorFormat);

            if (null != _gradientToolView)
            {
                _gradientToolView.DisplayColorFormat(_model.ColorFormat);
            }

            if (null != _colorStepToolView)
            {
                _colorStepToolView.DisplayColorFormat(_model.ColorFormat);
            }
        }

        private string FindColorNameInPalettes(HslColor newColor)
        {
            // A null work color gives an empty name instead of failing in the conversion.
            if (null == newColor)
                return String.Empty;

            var rgbColor = HslColor.HslToRgb(newColor);
            var colorNames = new List<string>();

            foreach (var palette in _model.ColorPalettes)
            {
                palette.FindAllNamesByColor(rgbColor, colorNames);
            }

            return JoinNonEmptyStrings(colorNames, " / ");
        }

        /// <summary>
        /// Joins the non empty strings together.
        /// </summary>
        /// <param name="strings">The strings to join together.</param>
        /// <param name="separator">The separator.</param>
        /// <returns>
        /// Returns a single string when each non empty string are joined
        /// together. An empty string is returned if all strings are empty.
        /// </returns>
        string JoinNonEmptyStrings(IEnumerable<string> strings, string separator)
        {
            var result = new StringBuilder();
            foreach (var str in strings)
            {
                if (!String.IsNullOrEmpty(str))
                {
                    if (result.Length > 0)
                        result.Append(separator);
                    result.Append(str);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Removes invalid file name characters and potentially other stuff.
        /// </summary>
        /// <param name="name">The name to sanitize.</param>
        /// <param name="maxLength">The maximum length that a string can have. Leave at zero to not specify a max length.</param>
        /// <returns>The sanitized name.</returns>
        string SanitizeName(string name, int maxLength = 0)
        {
            var invalidChars = System.IO.Path.GetInvalidFileNameChars();

            // Truncation happens before filtering, so the result can be shorter than maxLength;
            // zero or less means no limit. A null name throws here.
            if (0 < maxLength && name.Length > maxLength)
                name = name.Substring(0, maxLength);

            var target = string.Empty;
            foreach (var character in name)
            {
                if (Array.IndexOf(invalidChars, character) == -1)
                    target = target + character;
            }

            return target;
        }
    }
}
