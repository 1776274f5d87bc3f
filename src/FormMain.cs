/*
 * Main window of a color picker that acts as a view for an IMainPresenter. Input from the HSL and
 * RGB sliders, the number boxes, the color buttons, the screen snapshot and the palette list is
 * turned into an HslColor and sent to the presenter, tagged with the active work color index. The
 * presenter answers through the Display methods, which update the buttons, the sample area and the
 * sliders. _workColorIndex picks which work color the sliders and clipboard actions affect, and
 * the optional gradient and color step windows add more color buttons to that scheme.
 * RegisterPresenter must run before the Load event, because loading builds the actions from the
 * presenter's language strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ColorBug
{
    public partial class FormMain : Form, IMainView, IViewEventSuppress
    {
        /// <summary>
        /// Last color received for each work color index, filled by DisplayWorkColor and read when
        /// a new palette color is created from the active work color.
        /// </summary>
        private readonly WorkColorList _workColors = new WorkColorList();
        /// <summary>
        /// Collection of every action below; its UpdateActions event drives UpdateActionStates, and
        /// OnUpdateActions is raised after palette or selection changes.
        /// </summary>
        private readonly StoActionList actions = new StoActionList();
        private readonly StoAction actCopyColor = new StoAction();
        private readonly StoAction actPasteColor = new StoAction();
        private readonly StoAction actNewColorPalette = new StoAction();
        private readonly StoAction actRenameColorPalette = new StoAction();
        private readonly StoAction actDeleteColorPalette = new StoAction();
        private readonly StoAction actNewColor = new StoAction();
        private readonly StoAction actRenameColor = new StoAction();
        private readonly StoAction actDeleteColor = new StoAction();
        private readonly StoAction actExportPaletteGimp = new StoAction();
        private readonly StoAction actImportPaletteGimp = new StoAction();
        private readonly StoAction actExportPalettePaintshop = new StoAction();
        private readonly StoAction actImportPalettePaintshop = new StoAction();
        private readonly StoAction actExportPaletteAdobe = new StoAction();
        private readonly StoAction actImportPaletteAdobe = new StoAction();
        private readonly StoAction actLoadPalette = new StoAction();
        private readonly StoAction actSavePalette = new StoAction();
        private readonly StoAction actShowGradientTool = new StoAction();
        private readonly StoAction actShowColorStepTool = new StoAction();
        private readonly StoAction actAlwaysOnTop = new StoAction();
        private readonly StoAction actInfo = new StoAction();
        /// <summary>
        /// Custom cursors built once in the constructor: the pipette is shown over the snapshot,
        /// and the camera is shown while dragging the camera panel.
        /// </summary>
        private readonly Cursor _pipetteCursor;
        private readonly Cursor _cameraCursor;
        private IMainPresenter _presenter;
        /// <summary>
        /// Unmarked zoomed snapshot. The picture box may show a marked copy of it instead, and the
        /// mouse handlers restore this one.
        /// </summary>
        private Bitmap _zoomedSnapshot;
        /// <summary>
        /// Zoom level passed in by the last DisplaySnapshot call; the zoom buttons and the mouse
        /// wheel request this value plus or minus one.
        /// </summary>
        private int _snapshotZoom;
        /// <summary>
        /// Which work color the sliders, number boxes, clipboard actions and snapshot pick
        /// currently edit.
        /// </summary>
        private WorkColorIndex _workColorIndex;
        /// <summary>
        /// Tool windows are non-null only while their toolbar action is checked; several lookups
        /// below test them for null to include or skip their buttons.
        /// </summary>
        private FormGradientTool _formGradientTool;
        private FormColorStepTool _formColorStepTool;

        public FormMain()
        {
            InitializeComponent();
            // Runs after InitializeComponent so it can replace the list view's designer sample
            // item and columns with the owner-drawn setup.
            InitializeColorPaletteListview();
            _pipetteCursor = ColorCursor.CreateCursorFromBitmap(Properties.Resources.Pipette, 0, 30);
            _cameraCursor = ColorCursor.CreateCursorFromBitmap(Properties.Resources.CameraBack, 12, 18);
            picSnapshot.Cursor = _pipetteCursor;
            // The wheel handler is attached to the form rather than the picture box;
            // picSnapshot_MouseWheel then checks whether the pointer is over the snapshot.
            MouseWheel += picSnapshot_MouseWheel;
        }

        /// <summary>
        /// While true, the input handlers return early and do not call the presenter. This keeps
        /// programmatic updates of sliders and number boxes from being reported back as user
        /// changes.
        /// </summary>
        public bool SuppressEvents { get; set; }

        #region IMainView implementation

        public void RegisterPresenter(IMainPresenter presenter)
        {
            // The presenter is stored before the form is translated, and FormMain_Load relies on
            // it being set.
            _presenter = presenter;
            _presenter.Language.TranslateForm(this);
        }

        /// <summary>
        /// Keeps three things in step: the action's check state, its pinned or unpinned icon, and
        /// the window's TopMost flag.
        /// </summary>
        public void DisplayAlwaysOnTop(bool value)
        {
            actAlwaysOnTop.Checked = value;
            if (value)
                actAlwaysOnTop.Image = Properties.Resources.Pinned;
            else
                actAlwaysOnTop.Image = Properties.Resources.Unpinned;
            TopMost = value;
        }

        public void DisplayWorkColor(HslColor color, string colorNames, WorkColorIndex colorIndex)
        {
            // The color is cached for every index, including the tool-window indexes that the
            // switch below does not handle.
            _workColors[colorIndex] = color;

            Color labelColor;
            switch (colorIndex)
            {
                case WorkColorIndex.Background:
                    colorButtonBackground.ColorValue = color;
                    colorButtonBackground.ColorName = colorNames;
                    // A null background falls back to a white sample area, and a null foreground
                    // falls back to black text.
                    if (color != null)
                        pnlSample.BackColor = HslColor.HslToRgb(color);
                    else
                        pnlSample.BackColor = Color.White;
                    break;

                case WorkColorIndex.Foreground:
                    colorButtonForeground.ColorValue = color;
                    colorButtonForeground.ColorName = colorNames;
                    if (color != null)
                        labelColor = HslColor.HslToRgb(color);
                    else
                        labelColor = Color.Black;
                    lblSampleTitle.ForeColor = labelColor;
                    lblSampleText.ForeColor = labelColor;
                    // The clover image is recolored with the same color as the sample text.
                    DisplayClover(labelColor);
                    break;
            }
            // Only the active work color is copied into the sliders and number boxes, so updating
            // an inactive button leaves the editors alone.
            if (colorIndex == _workColorIndex)
                SetHslToSlidersAndUpDowns(color);
        }

        /// <summary>
        /// Recolors the clover by replacing every pixel's RGB with foreColor while keeping that
        /// pixel's alpha, so the shape comes only from the alpha channel. Because alpha survives,
        /// recoloring an already recolored image gives the same shape. It works pixel by pixel with
        /// GetPixel and SetPixel.
        /// </summary>
        private void DisplayClover(Color foreColor)
        {
            // A copy is edited so that the image the picture box currently shows stays valid until
            // it is swapped out.
            var image = new Bitmap(picClover.Image);
            for (var i = 0; i < image.Width; i++)
            {
                for (var j = 0; j < image.Height; j++)
                {
                    var sourcePx = image.GetPixel(i, j);
                    var newPx = Color.FromArgb(sourcePx.A, foreColor.R, foreColor.G, foreColor.B);
                    image.SetPixel(i, j, newPx);
                }
            }
            // The clover shown before is released once the new one is shown.
            var oldImage = picClover.Image;
            picClover.Image = image;
            oldImage.Dispose();
        }

        public void DisplaySnapshot(Bitmap snapshot, int snapshotZoom)
        {
            // The zoom is stored even when snapshot is null, so the zoom buttons still step from
            // the latest value.
            _snapshotZoom = snapshotZoom;
            if (snapshot == null)
            {
                // With no snapshot, the cached zoomed bitmap and the displayed image are cleared,
                // and the mouse handlers return early because _zoomedSnapshot is null.
                _zoomedSnapshot = null;
                picSnapshot.Image = null;
                return;
            }
            // The zoomed bitmap shown before is released once the new one is shown.
            var oldSnapshot = _zoomedSnapshot;
            // The zoomed bitmap is sized to the picture box client area at the current zoom level.
            _zoomedSnapshot = SnapShot.UnsafeZoomSnapshot(snapshot, picSnapshot.ClientSize, _snapshotZoom);
            picSnapshot.Image = _zoomedSnapshot;
            if (oldSnapshot != null)
                oldSnapshot.Dispose();
        }

        /// <summary>
        /// Checks the format menu item that belongs to format and passes the format to both main
        /// color buttons, which use it for their text.
        /// </summary>
        public void DisplayColorFormat(ColorFormat format)
        {
            // The loop casts every drop-down item to ToolStripMenuItem, so this drop-down must
            // hold only the items added by AddColorFormats.
            foreach (ToolStripMenuItem mnuItem in btnColorFormats.DropDownItems)
            {
                // Tag is typed as object, so this is a reference comparison: only the same
                // ColorFormat instances given to AddColorFormats get checked.
                mnuItem.Checked = (mnuItem.Tag == format);
            }
            colorButtonBackground.ColorFmt = format;
            colorButtonForeground.ColorFmt = format;
        }

        /// <summary>
        /// Adds one menu item per format, labelled by the format's ToString and carrying the format
        /// in Tag for mnuColorFormats_Click.
        /// </summary>
        public void AddColorFormats(List<ColorFormat> formats)
        {
            foreach (var format in formats)
            {
                var mnuItem = new ToolStripMenuItem(format.ToString());
                mnuItem.Tag = format;
                mnuItem.Click += mnuColorFormats_Click;
                btnColorFormats.DropDownItems.Add(mnuItem);
            }
        }

        public void DisplayColorPalettes(ColorPaletteList palettes, ColorPalette selectedPalette)
        {
            // A null selectedPalette means "keep the current selection". It is read before Clear
            // wipes the items, and then selected again by reference.
            if (selectedPalette == null)
                selectedPalette = (ColorPalette)cmbPalettes.SelectedItem;

            cmbPalettes.Items.Clear();

            foreach (var palette in palettes)
            {
                cmbPalettes.Items.Add(palette);
            }
            // Setting the selection raises SelectedValueChanged, which refreshes the color list
            // and the action states.
            cmbPalettes.SelectedItem = selectedPalette;
        }

        #endregion

        private void cmbPalettes_SelectedValueChanged(object sender, EventArgs e)
        {
            RefreshActiveColorPalette();
            actions.OnUpdateActions();
        }

        /// <summary>
        /// Makes the list view hold exactly one row per palette entry and copies the titles. The
        /// swatches are painted in lvwColorPalette_DrawItem. Example: five rows and a three-color
        /// palette lose the last two rows. With no palette selected, the list is left unchanged.
        /// </summary>
        public void RefreshActiveColorPalette()
        {
            var palette = GetSelectedColorPalette();

            if (palette == null)
                return;

            // Rows are trimmed from the end and blank rows are appended, so existing rows are
            // reused instead of rebuilding the list.
            while (lvwColorPalette.Items.Count > palette.Count)
                lvwColorPalette.Items.RemoveAt(lvwColorPalette.Items.Count - 1);
            while (palette.Count > lvwColorPalette.Items.Count)
                lvwColorPalette.Items.Add(new ListViewItem(String.Empty));

            for (var i = 0; i < palette.Count; i++)
            {
                var paletteItem = palette[i];
                lvwColorPalette.Items[i].Text = paletteItem.Title;
            }
            // Invalidate is needed because swatch colors can change while the row texts stay the
            // same, and owner-drawn rows would otherwise keep their old swatches.
            lvwColorPalette.Invalidate();
        }

        public Point GetFormPosition()
        {
            return Location;
        }

        public void SetFormPosition(Point position)
        {
            // Manual start position makes the assigned Location take effect when the form is first
            // shown.
            StartPosition = FormStartPosition.Manual;
            // The saved position is pulled back onto the virtual screen first, so a window saved
            // on a monitor that is no longer attached still appears.
            Location = ShiftWindowToScreen(position, Size);
        }

        /// <summary>
        /// Paints a vertical gradient below the tool strip, from the window color to light gray at
        /// 80% of the height and back to the window color. The base background painting is not
        /// called.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            var g = pevent.Graphics;
            var gradientColors = new[] { SystemColors.Window, Color.LightGray, SystemColors.Window };
            var blendPositions = new[] { 0f, 0.8f, 1f };

            var backgroundRect = new Rectangle(0, toolStripMain.Height, ClientRectangle.Width, ClientRectangle.Height - toolStripMain.Height);
            // Painting is skipped when the area is empty, for example when the client height is no
            // larger than the tool strip, because LinearGradientBrush does not accept an empty
            // rectangle.
            if (backgroundRect.Width > 0 && backgroundRect.Height > 0)
            {
                using (var gradient = new LinearGradientBrush(backgroundRect, gradientColors[0], gradientColors[gradientColors.Length - 1], LinearGradientMode.Vertical))
                {
                    var colorBlend = new ColorBlend { Colors = gradientColors, Positions = blendPositions };
                    gradient.InterpolationColors = colorBlend;
                    g.FillRectangle(gradient, backgroundRect);
                }
            }
        }

        /// <summary>
        /// Clamps a window rectangle into SystemInformation.VirtualScreen. Example: screen 0..1920
        /// by 0..1080, size 374x403, location (1800, -20). Since 1800 + 374 &gt; 1920, left becomes
        /// 1546, and since -20 &lt; 0, top becomes 0, giving (1546, 0). The right and bottom checks
        /// run last, so they win for a window larger than the screen.
        /// </summary>
        private static Point ShiftWindowToScreen(Point location, Size size)
        {
            var left = location.X;
            var top = location.Y;
            var screen = SystemInformation.VirtualScreen;

            if (left < screen.Left)
                left = screen.Left;
            if (left + size.Width > screen.Right)
                left = screen.Right - size.Width;
            if (top < screen.Top)
                top = screen.Top;
            if (top > screen.Bottom - size.Height)
                top = screen.Bottom - size.Height;

            return new Point(left, top);
        }

        /// <summary>
        /// Places a tool window next to the main window at the same top. It goes on the right side
        /// unless it would pass the virtual screen's right edge, and then it goes on the left.
        /// Example: Left 1600, Width 374 and tool width 300 give 1974 + 300 &gt; 1920, so left
        /// becomes 1600 - 300 = 1300.
        /// </summary>
        private void ShiftWindowToFormMainSide(Form form)
        {
            form.StartPosition = FormStartPosition.Manual;
            var left = this.Left + this.Width;
            var screenSize = SystemInformation.VirtualScreen;
            if (left + form.Size.Width > screenSize.Right)
                left = this.Left - form.Size.Width;
            form.Location = new Point(left, Top);
        }

        /// <summary>
        /// Each HSL slider reports a whole HslColor, and only the component matching that slider's
        /// mode is taken from it.
        /// </summary>
        private HslColor GetHslFromSliders()
        {
            var h = colorSliderHue.GetValue().Hue;
            var s = colorSliderSaturation.GetValue().Saturation;
            var l = colorSliderLuminance.GetValue().Luminance;
            return new HslColor(h, s, l);
        }

        /// <summary>
        /// Each RGB slider's value is converted to RGB and only its own channel is kept. The three
        /// channels are combined and converted back to HSL.
        /// </summary>
        private HslColor GetHslFromRgbSliders()
        {
            var red = HslColor.HslToRgb(colorSliderRed.GetValue()).R;
            var green = HslColor.HslToRgb(colorSliderGreen.GetValue()).G;
            var blue = HslColor.HslToRgb(colorSliderBlue.GetValue()).B;
            var rgb = Color.FromArgb(red, green, blue);
            return HslColor.RgbToHsl(rgb);
        }

        /// <summary>
        /// Pushes one color into all six sliders and all six number boxes. A null color leaves them
        /// unchanged. Assigning the values raises their change events, so callers rely on
        /// SuppressEvents to keep this from looping back to the presenter.
        /// </summary>
        private void SetHslToSlidersAndUpDowns(HslColor hslColor)
        {
            if (hslColor == null)
                return;

            int h, s, l;
            // Percent scale feeds the number boxes, and NumericUpDown.Value throws when a value
            // falls outside Minimum and Maximum. Hue therefore has to stay within 0..360, and
            // saturation and luminance within the default 0..100.
            hslColor.ToPercentScale(out h, out s, out l);
            colorSliderHue.SetValue(hslColor);
            colorSliderSaturation.SetValue(hslColor);
            colorSliderLuminance.SetValue(hslColor);
            numHue.Value = h;
            numSaturation.Value = s;
            numLuminance.Value = l;

            var rgbColor = HslColor.HslToRgb(hslColor);
            // The RGB sliders also receive the HSL value and not rgbColor; only the number boxes
            // take the RGB bytes.
            colorSliderRed.SetValue(hslColor);
            colorSliderGreen.SetValue(hslColor);
            colorSliderBlue.SetValue(hslColor);
            numRed.Value = rgbColor.R;
            numGreen.Value = rgbColor.G;
            numBlue.Value = rgbColor.B;
        }

        /// <summary>
        /// The number boxes show saturation and luminance in percent, and these are divided back to
        /// fractions. Example: 50 becomes 0.5. Hue is passed unchanged in degrees.
        /// </summary>
        private HslColor GetHslFromNumericUpDowns()
        {
            var h = (double)numHue.Value;
            var s = (double)numSaturation.Value / 100;
            var l = (double)numLuminance.Value / 100;
            return new HslColor(h, s, l);
        }

        private HslColor GetHslFromRgbNumericUpDowns()
        {
            // The number boxes allow 0..255, so rounding and casting to byte stays in range.
            var red = (byte)Math.Round(numRed.Value);
            var green = (byte)Math.Round(numGreen.Value);
            var blue = (byte)Math.Round(numBlue.Value);
            var rgb = Color.FromArgb(red, green, blue);
            return HslColor.RgbToHsl(rgb);
        }

        #region Event handler

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            var wantClose = true;
            // The presenter can veto closing by clearing wantClose, and the close is then
            // cancelled.
            _presenter.OnFormWantClose(ref wantClose);
            e.Cancel = !wantClose;
        }

        private void ActionAlwaysOnTopExecute(object sender, EventArgs e)
        {
            if (SuppressEvents)
                return;
            _presenter.OnAlwaysOnTopChanged();
        }

        /// <summary>
        /// Toggles the gradient tool window. The check state is flipped first, and its new value
        /// decides whether the window is opened or closed.
        /// </summary>
        private void ActionShowGradientTool(object sender, EventArgs e)
        {
            if (SuppressEvents)
                return;

            actShowGradientTool.Checked = !actShowGradientTool.Checked;
            if (actShowGradientTool.Checked)
            {
                // Opening order: create the window, link it to this action and the presenter,
                // register it as a view, wire its color button to this form's handlers, position
                // it, show it owned by this form, then make its button the active work color.
                _formGradientTool = new FormGradientTool();
                _formGradientTool.RegisterMainForm(actShowGradientTool);
                _formGradientTool.RegisterPresenter(_presenter);
                _presenter.RegisterGradientToolView(_formGradientTool);
                ConnectButtonEvents(_formGradientTool.colorButtonGradient);
                ShiftWindowToFormMainSide(_formGradientTool);
                _formGradientTool.Show(this);
                SetAsActiveWorkColorByControl(_formGradientTool.colorButtonGradient);
            }
            else
            {
                // Closing reverses the setup. Handlers are removed first so that closing raises no
                // color events, and the view is unregistered before the window closes.
                DisconnectButtonEvents(_formGradientTool.colorButtonGradient);
                _presenter.UnregisterGradientToolView(_formGradientTool);
                _formGradientTool.IgnoreClosingEvents();
                _formGradientTool.Close();
                // The field is cleared before the background is reactivated, so the button
                // enumeration and lookups no longer include the closed window's button.
                _formGradientTool = null;
                SetAsActiveWorkColorByControl(colorButtonBackground);
                BringToFront();
            }
        }

        /// <summary>
        /// Same open and close sequence as the gradient tool, but with two color buttons, and the
        /// first-step button becomes active when the window opens.
        /// </summary>
        private void ActionShowColorStepTool(object sender, EventArgs e)
        {
            if (SuppressEvents)
                return;

            actShowColorStepTool.Checked = !actShowColorStepTool.Checked;
            if (actShowColorStepTool.Checked)
            {
                _formColorStepTool = new FormColorStepTool();
                _formColorStepTool.RegisterMainForm(actShowColorStepTool);
                _formColorStepTool.RegisterPresenter(_presenter);
                _presenter.RegisterColorStepToolView(_formColorStepTool);
                ConnectButtonEvents(_formColorStepTool.colorButtonFirstStep);
                ConnectButtonEvents(_formColorStepTool.colorButtonLastStep);
                ShiftWindowToFormMainSide(_formColorStepTool);
                _formColorStepTool.Show(this);
                SetAsActiveWorkColorByControl(_formColorStepTool.colorButtonFirstStep);
            }
            else
            {
                DisconnectButtonEvents(_formColorStepTool.colorButtonFirstStep);
                DisconnectButtonEvents(_formColorStepTool.colorButtonLastStep);
                _presenter.UnregisterColorStepToolView(_formColorStepTool);
                _formColorStepTool.IgnoreClosingEvents();
                _formColorStepTool.Close();
                _formColorStepTool = null;
                SetAsActiveWorkColorByControl(colorButtonBackground);
                BringToFront();
            }
        }

        /// <summary>
        /// Each of the four handlers below rebuilds a full HSL color from its own group of controls
        /// and reports it for the active work color.
        /// </summary>
        private void sliderHSLValueChanged(object sender, EventArgs e)
        {
            if (SuppressEvents)
                return;
            _presenter.OnWorkColorChanged(GetHslFromSliders(), _workColorIndex);
        }

        private void numHSLValueChanged(object sender, EventArgs e)
        {
            if (SuppressEvents)
                return;
            _presenter.OnWorkColorChanged(GetHslFromNumericUpDowns(), _workColorIndex);
        }

        private void sliderRGBValueChanged(object sender, EventArgs e)
        {
            if (SuppressEvents)
                return;
            _presenter.OnWorkColorChanged(GetHslFromRgbSliders(), _workColorIndex);
        }

        private void numRGBValueChanged(object sender, EventArgs e)
        {
            if (SuppressEvents)
                return;
            _presenter.OnWorkColorChanged(GetHslFromRgbNumericUpDowns(), _workColorIndex);
        }

        private void ActionCopyExecute(object sender, EventArgs e)
        {
            // The button is null when the active index belongs to a tool window that is closed,
            // and then nothing is copied.
            var colorButton = GetColorButtonFromColorIndex(_workColorIndex);
            if (colorButton != null)
            {
                var text = colorButton.GetFormattedColorText();
                // Nothing is copied for null or empty text. The text stays on the clipboard after the
                // program ends.
                if (!String.IsNullOrEmpty(text))
                    Clipboard.SetDataObject(text, true);
            }
        }

        private void ActionPasteExecute(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText())
            {
                // Leading and trailing whitespace is removed, and parsing the text is left to the
                // active color button.
                var text = Clipboard.GetText().Trim();
                if (!String.IsNullOrEmpty(text))
                {
                    var colorButton = GetColorButtonFromColorIndex(_workColorIndex);
                    if (colorButton != null)
                        colorButton.SetFormattedColorText(text);
                }
            }
        }

        /// <summary>
        /// While the left button is held after pressing it on the camera panel, each move captures
        /// the screen area around the pointer, sized like the snapshot box, and hands it to the
        /// presenter. WinForms keeps delivering moves to the panel during the press even when the
        /// pointer is outside the window.
        /// </summary>
        private void pnlCameraDrag_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                var bm = SnapShot.FromScreen(MousePosition, picSnapshot.ClientRectangle);
                _presenter.OnSnapshotChanged(bm);
            }
        }

        private void pnlCameraDrag_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // The camera cursor is shown only while dragging; MouseUp restores the default
                // cursor.
                pnlCameraDrag.Cursor = _cameraCursor;
            }
        }

        private void pnlCameraDrag_MouseUp(object sender, MouseEventArgs e)
        {
            pnlCameraDrag.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Picks the color under a click from whatever bitmap is currently shown, which can be the
        /// marked copy made in picSnapshot_MouseMove.
        /// </summary>
        private void picSnapshot_MouseDown(object sender, MouseEventArgs e)
        {
            var bm = picSnapshot.Image as Bitmap;
            if (bm != null)
            {
                try
                {
                    // The empty catch discards any exception here, for example when the click lies
                    // outside the bitmap and GetPixel rejects the coordinates.
                    var rgbColor = bm.GetPixel(e.X, e.Y);
                    var hslColor = HslColor.RgbToHsl(rgbColor);
                    _presenter.OnWorkColorChanged(hslColor, _workColorIndex);
                }
                catch { }
            }
        }

        /// <summary>
        /// Selects the whole number when the box gets focus, so typing replaces the value instead
        /// of adding to it.
        /// </summary>
        private void numEnter(object sender, EventArgs e)
        {
            var numUpdn = (NumericUpDown)sender;
            numUpdn.Select(0, numUpdn.Text.Length);
        }

        private void ActionNewPaletteExecute(object sender, EventArgs e)
        {
            // The presenter proposes an unused name, which the user can edit. The palette is
            // created only when the dialog ends with OK.
            var name = _presenter.FindUnusedPaletteName();
            var text = _presenter.Language.LoadStr(1301, "Please enter a name for the new color palette.");
            if (DialogResult.OK == InputBox.Show(this, actNewColorPalette.Title, text, ref name))
                _presenter.OnNewColorPalette(name);
        }

        /// <summary>
        /// Starts from the current title. The presenter receives the palette and the edited name
        /// only on OK.
        /// </summary>
        private void ActionRenamePaletteExecute(object sender, EventArgs e)
        {
            var palette = GetSelectedColorPalette();
            var name = palette.Title;
            var text = _presenter.Language.LoadStr(1304, "Please enter a new name for the color palette.");
            if (DialogResult.OK == InputBox.Show(this, actRenameColorPalette.Title, text, ref name))
                _presenter.OnRenameColorPalette(palette, name);
        }

        private void ActionDeletePaletteExecute(object sender, EventArgs e)
        {
            var palette = GetSelectedColorPalette();
            // Read-only palettes are never deleted. This check stands alongside the disabled
            // action state from UpdateActionStates.
            if (palette.ReadOnly)
                return;
            var text = _presenter.Language.FmtLoadStr(1302, "Do you really want to delete the color palette \"{0}\"?", palette.Title);
            if (DialogResult.OK == MessageBox.Show(this, text, actDeleteColorPalette.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                _presenter.OnDeleteColorPalette(palette);
        }

        private void ActionExportPaletteExecuteGimp(object sender, EventArgs e)
        {
            var palette = GetSelectedColorPalette();
            using (var dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = "gpl";
                dlg.Filter = "GIMP (*.gpl)|*.gpl";
                dlg.FilterIndex = 0;
                string path;
                // The initial folder is set only when a GIMP palette folder is found; otherwise
                // the dialog uses its default folder.
                if (GimpColorPalette.TryGetPalettePath(out path))
                    dlg.InitialDirectory = path;

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    GimpColorPalette.SaveAsGpl(palette, dlg.FileName);
                }
            }
        }

        private void ActionImportPaletteExecuteGimp(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.DefaultExt = "gpl";
                dlg.Filter = "GIMP (*.gpl)|*.gpl";
                dlg.FilterIndex = 0;
                string path;
                if (GimpColorPalette.TryGetPalettePath(out path))
                    dlg.InitialDirectory = path;

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // Any failure while loading or importing shows one generic error. Its caption
                    // is the import menu text that FormMain_Load has already translated.
                    try
                    {
                        var palette = GimpColorPalette.LoadFromGpl(dlg.FileName);
                        _presenter.OnImportColorPalette(palette);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(_presenter.Language.LoadStr(1303, "The color palette could not be imported."), mnuImportPalette.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void ActionExportPaletteExecutePaintshop(object sender, EventArgs e)
        {
            var palette = GetSelectedColorPalette();
            using (var dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = "PspPalette";
                dlg.Filter = "Paint Shop Pro (*.PspPalette)|*.PspPalette";
                dlg.FilterIndex = 0;
                string path;
                if (PaintshopColorPalette.TryGetPalettePath(out path))
                    dlg.InitialDirectory = path;

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    PaintshopColorPalette.SaveAsPsp(palette, dlg.FileName);
                }
            }
        }

        private void ActionImportPaletteExecutePaintshop(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.DefaultExt = "PspPalette";
                dlg.Filter = "Paint Shop Pro (*.PspPalette)|*.PspPalette";
                dlg.FilterIndex = 0;
                string path;
                if (PaintshopColorPalette.TryGetPalettePath(out path))
                    dlg.InitialDirectory = path;

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    try
                    {
                        // The second argument is the translated text with a {0} placeholder,
                        // passed to the loader together with the file name.
                        var palette = PaintshopColorPalette.LoadFromPsp(dlg.FileName, _presenter.Language.LoadStr(1006, "Color {0}"));
                        _presenter.OnImportColorPalette(palette);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(_presenter.Language.LoadStr(1303, "The color palette could not be imported."), mnuImportPalette.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void ActionExportPaletteExecuteAdobe(object sender, EventArgs e)
        {
            var palette = GetSelectedColorPalette();
            using (var dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = "ase";
                dlg.Filter = "Adobe swatch exchange (*.ase)|*.ase";
                dlg.FilterIndex = 0;

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    AdobeColorPalette.SaveToFile(palette, dlg.FileName);
                }
            }
        }

        private void ActionImportPaletteExecuteAdobe(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.DefaultExt = "ase";
                dlg.Filter = "Adobe swatch exchange (*.ase)|*.ase";
                dlg.FilterIndex = 0;

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    try
                    {
                        // The loader can return several palettes, and each becomes a separate
                        // imported palette. errorMixedColors is reported as a warning only after
                        // all of them have been imported.
                        var errorMixedColors = false;
                        var palettes = AdobeColorPalette.LoadFromFile(dlg.FileName, out errorMixedColors);
                        foreach (var palette in palettes)
                        {
                            _presenter.OnImportColorPalette(palette);
                        }
                        if (errorMixedColors)
                        {
                            MessageBox.Show(_presenter.Language.LoadStr(1305, "The imported color palette contained colors in an unknown format, those colors could not be imported."), mnuImportPalette.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(_presenter.Language.LoadStr(1303, "The color palette could not be imported."), mnuImportPalette.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }      

        /// <summary>
        /// Reads the program's own XML palette file, starting in the settings folder. The palette
        /// goes through the same presenter import call as the foreign formats, so it is added as a
        /// new palette.
        /// </summary>
        private void ActionOpenPaletteExecute(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.DefaultExt = "cop";
                dlg.Filter = "ColorBug palette (*.cop)|*.cop";
                dlg.FilterIndex = 0;
                dlg.InitialDirectory = UserSettings.GetSettingsDirectory();
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    try
                    {
                        var file = UserSettings.LoadFromXml<ColorBugColorPaletteFile>(dlg.FileName);
                        var palette = file.ColorPalette.ConvertToColorPalette();
                        _presenter.OnImportColorPalette(palette);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(_presenter.Language.LoadStr(1303, "The color palette could not be imported."), mnuImportPalette.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected palette as the program's own XML file, with the palette title as the
        /// suggested file name. The palette is first converted to its settings form and wrapped in
        /// the file type that ActionOpenPaletteExecute reads back.
        /// </summary>
        private void ActionSavePaletteExecute(object sender, EventArgs e)
        {
            var palette = GetSelectedColorPalette();
            using (var dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = "cop";
                dlg.Filter = "ColorBug palette (*.cop)|*.cop";
                dlg.FilterIndex = 0;
                dlg.InitialDirectory = UserSettings.GetSettingsDirectory();
                dlg.FileName = palette.Title;
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    var userPalette = new UserSettingsColorPalette();
                    userPalette.ConvertFromColorPalette(palette);

                    var file = new ColorBugColorPaletteFile {ColorPalette = userPalette};
                    UserSettings.SaveToXml(file, dlg.FileName);
                }
            }
        }

        private void ActionNewColorExecute(object sender, EventArgs e)
        {
            var palette = GetSelectedColorPalette();
            // The new palette entry is taken from the cached active work color, converted to RGB.
            var currentWorkColor = _workColors[_workColorIndex];
            _presenter.OnNewColor(palette, HslColor.HslToRgb(currentWorkColor));
            // Afterwards the list is scrolled to its last row.
            lvwColorPalette.EnsureVisible(lvwColorPalette.Items.Count - 1);
        }

        private void ActionRenameColorExecute(object sender, EventArgs e)
        {
            var itemIndex = GetSelectedColorPaletteItemIndex();
            if (itemIndex >= 0)
            {
                // Starts in-place editing of the row label; the new name arrives in
                // lvwColorPalette_AfterLabelEdit.
                lvwColorPalette.Items[itemIndex].BeginEdit();
            }
        }

        private void ActionDeleteColorExecute(object sender, EventArgs e)
        {
            var palette = GetSelectedColorPalette();
            var paletteItemIndex = GetSelectedColorPaletteItemIndex();
            // The index is -1 when no row is selected, and it is passed to the presenter as it is.
            _presenter.OnDeleteColor(palette, paletteItemIndex);
        }

        /// <summary>
        /// Shows a marked copy of the zoomed snapshot for the pointer position and overlays the RGB
        /// value of the pixel under the pointer.
        /// </summary>
        private void picSnapshot_MouseMove(object sender, MouseEventArgs e)
        {
            if (_zoomedSnapshot == null)
                return;

            var bm = SnapShot.DrawPickPosition(e.Location, _zoomedSnapshot, _snapshotZoom);
            if (bm != null)
            {
                try
                {
                    var rgbColor = bm.GetPixel(e.X, e.Y);
                    // Each channel is padded to three digits, so red 5 reads "005" and the text
                    // keeps a fixed width.
                    var colorText = String.Format("RGB: {0:d3} {1:d3} {2:d3}", rgbColor.R, rgbColor.G, rgbColor.B);
                    using (var g = Graphics.FromImage(bm))
                    {
                        using (Brush br = new SolidBrush(Color.FromArgb(180, Color.White)))
                        {
                            // A 100 by 13 strip at the right end of the picture; with the designed
                            // 160 by 146 box it covers x 60..160 and y 133..146, which is the
                            // bottom row of text space.
                            var textRect = new Rectangle(picSnapshot.Width - 100, 133, 100, 13);
                            g.FillRectangle(br, textRect);
                            using (var format = new StringFormat())
                            {
                                format.Alignment = StringAlignment.Center;
                                g.DrawString(colorText, SystemFonts.DefaultFont, SystemBrushes.ControlText, textRect, format);
                            }
                        }
                    }
                }
                catch { }
            }
            // The marked bitmap shown before is released; the unmarked one is kept.
            var shownImage = picSnapshot.Image;
            picSnapshot.Image = bm;
            // The previous image is disposed only when it is a marked copy; the unmarked
            // _zoomedSnapshot is kept for reuse.
            if (shownImage != null && shownImage != _zoomedSnapshot)
                shownImage.Dispose();
        }

        /// <summary>
        /// When the pointer leaves, the unmarked snapshot is shown again and the marked copy is
        /// released.
        /// </summary>
        private void picSnapshot_MouseLeave(object sender, EventArgs e)
        {
            if (_zoomedSnapshot == null)
                return;

            var shownImage = picSnapshot.Image;
            picSnapshot.Image = _zoomedSnapshot;
            if (shownImage != null && shownImage != _zoomedSnapshot)
                shownImage.Dispose();
        }

        private void picSnapshot_MouseWheel(object sender, MouseEventArgs e)
        {
            // The pointer's screen position is mapped into the snapshot box, since the location of
            // the event is not in form coordinates on every platform. Wheel turns outside the box
            // are ignored.
            var mousePosInSnapshot = picSnapshot.PointToClient(MousePosition);

            if (!picSnapshot.ClientRectangle.Contains(mousePosInSnapshot))
                return;

            // Wheel up (positive delta) zooms out and wheel down zooms in. Example: at zoom 3,
            // wheel up requests 2.
            if (e.Delta > 0)
                btnSnapshotZoomOut_Click(picSnapshot, e);
            else
                btnSnapshotZoomIn_Click(picSnapshot, e);
        }

        /// <summary>
        /// The format comes from the Tag set in AddColorFormats. Checking the menu item is left to
        /// DisplayColorFormat when the presenter answers.
        /// </summary>
        private void mnuColorFormats_Click(object sender, EventArgs e)
        {
            var mnuItem = (ToolStripMenuItem)sender;
            var format = (ColorFormat)mnuItem.Tag;

            _presenter.OnColorFormatChanged(format);
        }

        private void ActionInfoExecute(object sender, EventArgs e)
        {
            // The info dialog is translated before it is shown modally and is disposed when it
            // closes.
            using (var dlg = new FormInfo())
            {
                _presenter.Language.TranslateForm(dlg);
                dlg.ShowDialog();
            }
        }

        private void btnSnapshotZoomIn_Click(object sender, EventArgs e)
        {
            if (SuppressEvents)
                return;

            // No limit is applied here; the requested value is simply the last displayed zoom plus
            // one.
            _presenter.OnSnapshotZoomChanged(_snapshotZoom + 1);
        }

        private void btnSnapshotZoomOut_Click(object sender, EventArgs e)
        {
            if (SuppressEvents)
                return;

            _presenter.OnSnapshotZoomChanged(_snapshotZoom - 1);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sets up the palette list as a single-column, owner-drawn details view with a hidden
        /// header. Its extra events are attached here and not in the designer.
        /// </summary>
        private void InitializeColorPaletteListview()
        {
            // Set probably hidden image-size
            var iml = new ImageList();
            // In details view the small image list's image height sets the row height, and the
            // width of 28 matches the swatch that DrawItem paints.
            iml.ImageSize = new Size(28, 16);

            // Clear removes the designer's sample item and all columns before the single column is
            // added.
            lvwColorPalette.Clear();
            lvwColorPalette.View = View.Details;
            lvwColorPalette.FullRowSelect = true;
            lvwColorPalette.HeaderStyle = ColumnHeaderStyle.None;
            lvwColorPalette.SmallImageList = iml;
            lvwColorPalette.OwnerDraw = true;
            lvwColorPalette.DrawItem += lvwColorPalette_DrawItem;
            lvwColorPalette.DoubleClick += lvwColorPalette_DoubleClick;
            lvwColorPalette.DragEnter += lvwColorPalette_DragEnter;
            lvwColorPalette.DragDrop += lvwColorPalette_DragDrop;
            lvwColorPalette.AfterLabelEdit += lvwColorPalette_AfterLabelEdit;

            var col = new ColumnHeader();
            // The column is narrowed by the scroll bar width so that rows still fit when a
            // vertical scroll bar appears.
            col.Width = lvwColorPalette.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            lvwColorPalette.Columns.Add(col);
        }

        /// <summary>
        /// Paints one row: highlight or normal background, a framed color swatch, then the title.
        /// Rows are matched to palette entries by index, which depends on RefreshActiveColorPalette
        /// keeping both counts equal. Example: bounds (0,0,150,16) give the swatch (2,2,28,12) and
        /// the text area (32,2,116,14).
        /// </summary>
        private void lvwColorPalette_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            var palette = GetSelectedColorPalette();
            var paletteItem = palette[e.ItemIndex];

            if (e.Item.Selected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            else
                e.DrawBackground();

            var rect = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 28, e.Bounds.Height - 4);
            using (Brush br = new SolidBrush(paletteItem.RgbColor))
            {
                e.Graphics.FillRectangle(br, rect);
                e.Graphics.DrawRectangle(SystemPens.WindowText, rect);
            }

            if (!String.IsNullOrEmpty(paletteItem.Title))
            {
                Brush brushText;
                // Selected rows use highlight text. Otherwise, entries of read-only palettes are
                // drawn in gray text.
                if (e.Item.Selected)
                    brushText = SystemBrushes.HighlightText;
                else
                    if (palette.ReadOnly)
                        brushText = SystemBrushes.GrayText;
                    else
                        brushText = SystemBrushes.WindowText;

                var rectText = new RectangleF(e.Bounds.Left + 2 + 28 + 2, e.Bounds.Top + 2, e.Bounds.Width - 6 - 28, e.Bounds.Height - 2);
                e.Graphics.DrawString(paletteItem.Title, e.Item.Font, brushText, rectText);
            }
        }

        /// <summary>
        /// Makes the selected palette color the active work color. Space in the list calls this
        /// handler as well.
        /// </summary>
        private void lvwColorPalette_DoubleClick(object sender, EventArgs e)
        {
            if (SuppressEvents)
                return;
            var paletteItem = GetSelectedColorPaletteItem();
            if (paletteItem != null)
            {
                var hslColor = HslColor.RgbToHsl(paletteItem.RgbColor);
                _presenter.OnWorkColorChanged(hslColor, _workColorIndex);
            }
            actions.OnUpdateActions();
        }

        private void lvwColorPalette_DragEnter(object sender, DragEventArgs e)
        {
            // The item drag from ItemDrag carries both a ListViewItem and a Color, so drags that
            // start in the list match this branch first and count as a move. Drags carrying only a
            // Color are copies.
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                // Ok, gleich zu verschiebender Eintrag von anderer Stelle kommt
                e.Effect = DragDropEffects.Move;
            }
            else if (e.Data.GetDataPresent(typeof(Color)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void lvwColorPalette_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                // Reordering: the drop point is converted from screen to list coordinates. Nothing
                // happens when the drop lands on empty space or on the dragged row itself.
                var data = (ListViewItem)e.Data.GetData(typeof(ListViewItem));

                // plain point to Client pixel convertation
                var clientPoint = lvwColorPalette.PointToClient(new Point(e.X, e.Y));
                var dest = lvwColorPalette.GetItemAt(clientPoint.X, clientPoint.Y);

                if ((dest != null) && (dest != data))
                {
                    var sourceIndex = data.Index;
                    var destIndex = dest.Index;

                    // Quelle und Ziel sind ungleich, der Eintrag wird also verändert

                    // Feststellen ob die Einfügemarke vor oder nach dem Eintrag ist, in
                    // den gezogen wurde
                    var r = dest.GetBounds(ItemBoundsPortion.Entire);

                    // Dropping on the upper half of a row inserts before it and dropping on the
                    // lower half inserts after it. Example: target index 4 with row top 64 and
                    // height 16 has its midpoint at 72, so a drop at y 75 gives 5 and a drop at y
                    // 70 gives 4.
                    if (clientPoint.Y < (r.Top + (r.Height / 2)))
                        // Einfügemarke ist davor
                    {
                        destIndex += 0;
                    }
                    else
                        // Einfügemarke ist danach
                    {
                        destIndex += 1;
                    }
                    _presenter.OnMoveColor(GetSelectedColorPalette(), sourceIndex, destIndex);
                }
            }
            else if (e.Data.GetDataPresent(typeof(Color)))
            {
                // A dropped color overwrites the entry under the pointer; dropped on empty space,
                // it is appended as a new color.
                var color = (Color)e.Data.GetData(typeof(Color));
                var lv = (ListView)sender;
                // plain point to Client pixel convertation
                var clientPoint = lv.PointToClient(new Point(e.X, e.Y));
                var dest = lv.GetItemAt(clientPoint.X, clientPoint.Y);
                if (dest != null)
                {
                    _presenter.OnStoreColor(GetSelectedColorPalette(), color, dest.Index);
                }
                else
                {
                    _presenter.OnNewColor(GetSelectedColorPalette(), color);
                }
            }
        }

        private void lvwColorPalette_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A null label means the edit was cancelled, so nothing is renamed.
            if (e.Label == null)
                return;
            // e.Item is the index of the edited row, which matches the palette entry index.
            _presenter.OnRenameColor(GetSelectedColorPalette(), e.Item, e.Label);
        }

        private void lvwColorPalette_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key runs the same delete action as the menu item.
                actDeleteColor.OnExecute();
            }
            else if (e.KeyCode == Keys.Space)
            {
                lvwColorPalette_DoubleClick(sender, new EventArgs());
            }
        }

        private ColorPalette GetSelectedColorPalette()
        {
            return (ColorPalette)cmbPalettes.SelectedItem;
        }

        private int GetSelectedColorPaletteItemIndex()
        {
            // MultiSelect is off, so the first selected index is the only one; -1 means no
            // selection.
            if (lvwColorPalette.SelectedIndices.Count == 0)
                return -1;
            return lvwColorPalette.SelectedIndices[0];
        }

        /// <summary>
        /// Returns the palette entry for the selected row, or null when no row is selected.
        /// </summary>
        private ColorPaletteItem GetSelectedColorPaletteItem()
        {
            var index = GetSelectedColorPaletteItemIndex();
            if (index >= 0)
            {
                var palette = GetSelectedColorPalette();
                return palette[index];
            }
            return null;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // The actions are built here and not in the constructor because they read strings from
            // the presenter's language, and the presenter exists only after RegisterPresenter.
            InitializeActions();

            // Keeps the palette side at a fixed width while the sample side absorbs resizing.
            splitContainerTop.FixedPanel = FixedPanel.Panel2;

            _presenter.Language.TranslateForm(this);
            // These two menu texts are set after translating the form, so these strings replace
            // whatever the translation gave them.
            mnuExportPalette.Text = _presenter.Language.LoadStr(3303, "Export color palette");
            mnuImportPalette.Text = _presenter.Language.LoadStr(3304, "Import color palette");

            // At start the background button is marked as active; only the button flags change
            // here.
            RefreshActiveColorButtonStates(WorkColorIndex.Background);
            actions.OnUpdateActions();
        }

        /// <summary>
        /// Recomputes enabled states from the selected palette and row. Read-only palettes block
        /// renaming, deletion and color edits, and also hide the drag hint and turn off dropping
        /// and label editing. Renaming or deleting a color also needs a selected row.
        /// </summary>
        private void UpdateActionStates(object sender, EventArgs e)
        {
            var palette = GetSelectedColorPalette();
            var paletteItem = GetSelectedColorPaletteItem();
            actRenameColorPalette.Enabled = !palette.ReadOnly;
            actDeleteColorPalette.Enabled = !palette.ReadOnly;
            actNewColor.Enabled = !palette.ReadOnly;
            actRenameColor.Enabled = !palette.ReadOnly && paletteItem != null;
            actDeleteColor.Enabled = !palette.ReadOnly && paletteItem != null;

            lblColorPaletteHint.Visible = !palette.ReadOnly;
            lvwColorPalette.AllowDrop = !palette.ReadOnly;
            lvwColorPalette.LabelEdit = !palette.ReadOnly;
        }

        /// <summary>
        /// Each action gets its text, an image taken from the designer item, its handler and an
        /// optional shortcut. It is then connected to its tool strip or menu item and added to the
        /// list.
        /// </summary>
        private void InitializeActions()
        {
            actions.RegisterParentForm(this);

            actCopyColor.ToolTipText = _presenter.Language.LoadStr(3100, "Copy color to clipboard");
            actCopyColor.Image = btnCopy.Image;
            actCopyColor.Execute += ActionCopyExecute;
            actCopyColor.ShortcutKeys = Keys.C | Keys.Control;
            actCopyColor.ConnectTo(btnCopy);
            actions.Add(actCopyColor);

            // Ctrl+V appears only in the tooltip text; this action gets no ShortcutKeys.
            var shortcutDecoration = StoAction.CreateShortcutDecoration(Keys.V | Keys.Control);
            actPasteColor.ToolTipText = _presenter.Language.LoadStr(3101, "Paste color from clipboard") + shortcutDecoration;
            actPasteColor.Image = btnPaste.Image;
            actPasteColor.Execute += ActionPasteExecute;
            actPasteColor.ConnectTo(btnPaste);
            actions.Add(actPasteColor);

            actNewColorPalette.Title = _presenter.Language.LoadStr(3301, "New palette...");
            actNewColorPalette.Execute += ActionNewPaletteExecute;
            actNewColorPalette.ConnectTo(btnNewPalette);
            actions.Add(actNewColorPalette);

            actRenameColorPalette.Title = _presenter.Language.LoadStr(3307, "Rename color palette...");
            actRenameColorPalette.Execute += ActionRenamePaletteExecute;
            actRenameColorPalette.ConnectTo(btnRenamePalette);
            actions.Add(actRenameColorPalette);

            actDeleteColorPalette.Title = _presenter.Language.LoadStr(3302, "Delete palette");
            actDeleteColorPalette.Image = btnDeletePalette.Image;
            actDeleteColorPalette.Execute += ActionDeletePaletteExecute;
            actDeleteColorPalette.ConnectTo(btnDeletePalette);
            actions.Add(actDeleteColorPalette);

            actNewColor.Title = _presenter.Language.LoadStr(3402, "New color");
            actNewColor.Execute += ActionNewColorExecute;
            actNewColor.ShortcutKeys = Keys.N | Keys.Control;
            actNewColor.ConnectTo(mnuNewColor);
            actions.Add(actNewColor);

            actRenameColor.Title = _presenter.Language.LoadStr(3400, "Rename selected color");
            actRenameColor.Execute += ActionRenameColorExecute;
            actRenameColor.ShortcutKeys = Keys.R | Keys.Control;
            actRenameColor.ConnectTo(btnRenameColor);
            actions.Add(actRenameColor);

            actDeleteColor.Title = _presenter.Language.LoadStr(3401, "Delete selected color");
            actDeleteColor.Execute += ActionDeleteColorExecute;
            actDeleteColor.ConnectTo(mnuDeleteColor);
            actions.Add(actDeleteColor);

            actExportPaletteGimp.Title = _presenter.Language.LoadStr(3305, "As GIMP palette (*.gpl)...");
            actExportPaletteGimp.Execute += ActionExportPaletteExecuteGimp;
            actExportPaletteGimp.ConnectTo(mnuExportPaletteGimp);
            actions.Add(actExportPaletteGimp);

            actImportPaletteGimp.Title = _presenter.Language.LoadStr(3306, "From GIMP palette (*.gpl)...");
            actImportPaletteGimp.Execute += ActionImportPaletteExecuteGimp;
            actImportPaletteGimp.ConnectTo(mnuImportPaletteGimp);
            actions.Add(actImportPaletteGimp);

            actExportPalettePaintshop.Title = _presenter.Language.LoadStr(3308, "As Paint-Shop-Pro palette (*.PspPalette)...");
            actExportPalettePaintshop.Execute += ActionExportPaletteExecutePaintshop;
            actExportPalettePaintshop.ConnectTo(mnuExportPalettePaintshop);
            actions.Add(actExportPalettePaintshop);

            actImportPalettePaintshop.Title = _presenter.Language.LoadStr(3309, "From Paint-Shop-Pro palette (*.PspPalette)...");
            actImportPalettePaintshop.Execute += ActionImportPaletteExecutePaintshop;
            actImportPalettePaintshop.ConnectTo(mnuImportPalettePaintshop);
            actions.Add(actImportPalettePaintshop);

            actExportPaletteAdobe.Title = _presenter.Language.LoadStr(3312, "To Adobe swatch exchange (*.ase)...");
            actExportPaletteAdobe.Execute += ActionExportPaletteExecuteAdobe;
            actExportPaletteAdobe.ConnectTo(mnuExportPaletteAdobe);
            actions.Add(actExportPaletteAdobe);

            actImportPaletteAdobe.Title = _presenter.Language.LoadStr(3313, "From Adobe swatch exchange (*.ase)...");
            actImportPaletteAdobe.Execute += ActionImportPaletteExecuteAdobe;
            actImportPaletteAdobe.ConnectTo(mnuImportPaletteAdobe);
            actions.Add(actImportPaletteAdobe);            

            actLoadPalette.Title = _presenter.Language.LoadStr(3310, "Open color palette...");
            actLoadPalette.Image = mnuLoadPalette.Image;
            actLoadPalette.Execute += ActionOpenPaletteExecute;
            actLoadPalette.ConnectTo(mnuLoadPalette);
            actions.Add(actLoadPalette);

            actSavePalette.Title = _presenter.Language.LoadStr(3311, "Save color palette...");
            actSavePalette.Image = mnuSavePalette.Image;
            actSavePalette.Execute += ActionSavePaletteExecute;
            actSavePalette.ConnectTo(mnuSavePalette);
            actions.Add(actSavePalette);

            actShowGradientTool.ToolTipText = _presenter.Language.LoadStr(3500, "Show gradient tool");
            actShowGradientTool.Image = btnShowGradientWizard.Image;
            actShowGradientTool.Execute += ActionShowGradientTool;
            actShowGradientTool.ShortcutKeys = Keys.G | Keys.Control;
            actShowGradientTool.ConnectTo(btnShowGradientWizard);
            actions.Add(actShowGradientTool);

            actShowColorStepTool.ToolTipText = _presenter.Language.LoadStr(3501, "Show color step tool");
            actShowColorStepTool.Image = btnShowColorSteps.Image;
            actShowColorStepTool.Execute += ActionShowColorStepTool;
            actShowColorStepTool.ShortcutKeys = Keys.P | Keys.Control;
            actShowColorStepTool.ConnectTo(btnShowColorSteps);
            actions.Add(actShowColorStepTool);

            actAlwaysOnTop.ToolTipText = _presenter.Language.LoadStr(3200, "Stay on top over other windows");
            actAlwaysOnTop.Execute += ActionAlwaysOnTopExecute;
            actAlwaysOnTop.ShortcutKeys = Keys.T | Keys.Control;
            actAlwaysOnTop.ConnectTo(btnAlwaysTop);
            actions.Add(actAlwaysOnTop);

            actInfo.ToolTipText = _presenter.Language.LoadStr(3201, "Information about ColorBug...");
            actInfo.Image = btnInfo.Image;
            actInfo.Execute += ActionInfoExecute;
            actInfo.ConnectTo(btnInfo);
            actions.Add(actInfo);

            // The state handler is attached last, after every action it updates has been set up.
            actions.UpdateActions += UpdateActionStates;
        }

        private void colorButton_Enter(object sender, EventArgs e)
        {
            SetAsActiveWorkColorByControl(sender);
        }

        /// <summary>
        /// Marks exactly the button that belongs to workColorIndex as active. If that index maps to
        /// a closed tool window, the lookup gives null and no button is marked.
        /// </summary>
        private void RefreshActiveColorButtonStates(WorkColorIndex workColorIndex)
        {
            var activeButton = GetColorButtonFromColorIndex(workColorIndex);
            foreach (var button in EnumerateAllColorButtons())
                button.IsActiveButton = (button == activeButton);
        }

        /// <summary>
        /// Packs the dragged row and its color into one data object, so the drop target decides
        /// between reordering in the list and copying the color onto a color button.
        /// </summary>
        private void lvwColorPalette_ItemDrag(object sender, ItemDragEventArgs e)
        {
            var paletteItem = GetSelectedColorPaletteItem();
            var data = new DataObject();
            data.SetData(typeof(ListViewItem), e.Item);
            data.SetData(typeof(Color), paletteItem.RgbColor);
            lvwColorPalette.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// A button whose color changes, for example through a drop, becomes the active work color.
        /// The index and highlight are updated before the presenter is told, so the presenter's
        /// reply is applied to the new index.
        /// </summary>
        private void colorButton_ColorChanged(object sender, EventArgs e)
        {
            if (SuppressEvents)
                return;

            var button = (ColorButton)sender;
            _workColorIndex = GetColorIndexFromControl(button);
            RefreshActiveColorButtonStates(_workColorIndex);
            _presenter.OnWorkColorChanged(button.ColorValue, _workColorIndex);
        }

        /// <summary>
        /// Sets the active index, notifies the presenter and then refreshes the button highlights.
        /// Used by focus entry and by opening or closing tool windows.
        /// </summary>
        private void SetAsActiveWorkColorByControl(object sender)
        {
            _workColorIndex = GetColorIndexFromControl(sender);
            _presenter.OnWorkColorIndexChanged(_workColorIndex);
            RefreshActiveColorButtonStates(_workColorIndex);
        }

        /// <summary>
        /// Tool-window buttons share the main buttons' handlers, so they are tracked as work colors
        /// like the main buttons. Disconnect must be called before the window closes.
        /// </summary>
        private void ConnectButtonEvents(ColorButton button)
        {
            button.ColorChanged += colorButton_ColorChanged;
            button.Enter += colorButton_Enter;
        }

        private void DisconnectButtonEvents(ColorButton button)
        {
            button.ColorChanged -= colorButton_ColorChanged;
            button.Enter -= colorButton_Enter;
        }

        /// <summary>
        /// Yields the two main buttons, plus one gradient button and two step buttons while their
        /// windows are open, so there are two to five buttons.
        /// </summary>
        private IEnumerable<ColorButton> EnumerateAllColorButtons()
        {
            yield return colorButtonBackground;
            yield return colorButtonForeground;
            if (_formGradientTool != null)
                yield return _formGradientTool.colorButtonGradient;
            if (_formColorStepTool != null)
            {
                yield return _formColorStepTool.colorButtonFirstStep;
                yield return _formColorStepTool.colorButtonLastStep;
            }
        }

        /// <summary>
        /// Maps a button back to its work color index and throws ArgumentException for any other
        /// control, including buttons of tool windows that are closed.
        /// </summary>
        private WorkColorIndex GetColorIndexFromControl(object control)
        {
            WorkColorIndex colorIndex;
            if (control == colorButtonBackground)
                colorIndex = WorkColorIndex.Background;
            else if (control == colorButtonForeground)
                colorIndex = WorkColorIndex.Foreground;
            else if ((_formGradientTool != null) && (control == _formGradientTool.colorButtonGradient))
                colorIndex = WorkColorIndex.Gradient;
            else if ((_formColorStepTool != null) && (control == _formColorStepTool.colorButtonFirstStep))
                colorIndex = WorkColorIndex.FirstStep;
            else if ((_formColorStepTool != null) && (control == _formColorStepTool.colorButtonLastStep))
                colorIndex = WorkColorIndex.LastStep;
            else
                throw new ArgumentException("Cannot determine color index from control");
            return colorIndex;
        }

        /// <summary>
        /// Reverse of GetColorIndexFromControl, but returns null instead of throwing when the index
        /// belongs to a closed tool window.
        /// </summary>
        private ColorButton GetColorButtonFromColorIndex(WorkColorIndex colorIndex)
        {
            switch (colorIndex)
            {
                case WorkColorIndex.Background:
                    return colorButtonBackground;
                case WorkColorIndex.Foreground:
                    return colorButtonForeground;
                case WorkColorIndex.Gradient:
                    if (_formGradientTool != null)
                        return _formGradientTool.colorButtonGradient;
                    break;
                case WorkColorIndex.FirstStep:
                    if (_formColorStepTool != null)
                        return _formColorStepTool.colorButtonFirstStep;
                    break;
                case WorkColorIndex.LastStep:
                    if (_formColorStepTool != null)
                        return _formColorStepTool.colorButtonLastStep;
                    break;
            }
            return null;
        }

        private void lvwColorPalette_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change in the selected row affects only the item-level action states.
            UpdateActionStates(sender, e);
        }
        #endregion
    }
}
