/*
 * Shows the current work color beside a lighter and a darker variant and exports the three as CSS
 * colors. DisplayWorkColor stores the color in colorButtonGradient, and the strength track bar
 * sets _gradientStrongness. Both then call RefreshGradient, which derives the variants through
 * CalculateGradientColors, puts them on the passive buttons and invalidates pnlGradients. The
 * Paint handler derives the variants again on its own and draws sample boxes plus a band filling
 * the rest of the panel. RegisterMainForm must run before the user closes the form, and
 * RegisterPresenter before an export, because those paths use the stored references.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// This form shows gradients based on the main window color and allows exporting
    /// the gradient to CSS.
    /// </summary>
    public partial class FormGradientTool : Form, IGradientToolView
    {
        private IMainPresenter _presenter;
        /// <summary>
        /// Executed when the user closes the form. It stays null until RegisterMainForm is called.
        /// </summary>
        private StoAction _actionShowGradientTool;

        public FormGradientTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Capture references to useful parts of Presenter.
        /// </summary>
        public void RegisterPresenter(IMainPresenter presenter)
        {
            _presenter = presenter;
            _presenter.Language.TranslateForm(this);
            // One string is loaded once and shared by all three passive buttons.
            string stringCopy = _presenter.Language.LoadStr(3100, "Copy color to clipboard");
            colorButtonGradientLighter.CopyButtonTooltip = stringCopy;
            colorButtonGradientOriginal.CopyButtonTooltip = stringCopy;
            colorButtonGradientDarker.CopyButtonTooltip = stringCopy;
        }

        public void RegisterMainForm(StoAction actionShowGradientTool)
        {
            _actionShowGradientTool = actionShowGradientTool;
        }

        /// <summary>
        /// Tell the form not to handle the closing events, so that it really closes
        /// instead of only being hidden.
        /// </summary>
        public void IgnoreClosingEvents()
        {
            // Once the handler is removed, a user close is no longer cancelled and the form really
            // closes.
            this.FormClosing -= new FormClosingEventHandler(FormGradientTool_FormClosing);
        }

        public void DisplayWorkColor(HslColor color, string colorNames, WorkColorIndex colorIndex)
        {
            this.colorButtonGradient.ColorValue = color;
            this.colorButtonGradient.ColorName = colorNames;
            // Also keeps the lighter, original and darker buttons in step with the new color.
            this.RefreshGradient();
        }

        public void DisplayColorFormat(ColorFormat format)
        {
            // All four buttons get the same format, so their values are shown in one notation.
            this.colorButtonGradient.ColorFmt = format;
            this.colorButtonGradientLighter.ColorFmt = format;
            this.colorButtonGradientOriginal.ColorFmt = format;
            this.colorButtonGradientDarker.ColorFmt = format;
        }

        /// <summary>
        /// Captures closing by the user. In this case the form is not closed, but
        /// the show action is executed to hide it from view and avoid loosing the
        /// window position. All other close reasons will still really close.
        /// </summary>
        private void FormGradientTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps the form object and its position. The show action is run in
                // place of the close.
                e.Cancel = true;
                _actionShowGradientTool.OnExecute();
            }
        }

        private void trackGradientStrongness_ValueChanged(object sender, EventArgs e)
        {
            // The track bar runs from 0 to 40, giving a strength of 0.0 to 4.0. Its designer value
            // of 20 matches the initial strength of 2.0.
            this._gradientStrongness = trackGradientStrongness.Value / 10.0;
            this.RefreshGradient();
        }

        private void CalculateGradientColors(HslColor color, out HslColor colorLight, out HslColor colorDark)
        {
            // A null color gives null variants, and RefreshGradient uses them to clear the lighter
            // and darker buttons.
            colorLight = null;
            colorDark = null;
            if (color == null)
            {
                return;
            }

            double lightInc =  6.0;
            double darkInc = -6.0;
            double lightIncSat = -3.0;
            double darkIncSat  =  3.0;
            // With strength 2.0 the lighter color gets luminance +0.12 and saturation -0.06, and
            // the darker color the reverse. For example, luminance 0.5 and saturation 0.8 give
            // light (L 0.62, S 0.74) and dark (L 0.38, S 0.86). This method applies no clamping.
            lightInc *= this._gradientStrongness;
            darkInc  *= this._gradientStrongness;
            lightIncSat *= this._gradientStrongness;
            darkIncSat  *= this._gradientStrongness;
            lightInc /= 100.0;
            darkInc  /= 100.0;
            lightIncSat /= 100.0;
            darkIncSat  /= 100.0;
            colorLight = new HslColor(color.Hue, color.Saturation + lightIncSat, color.Luminance + lightInc);
            colorDark  = new HslColor(color.Hue, color.Saturation + darkIncSat, color.Luminance + darkInc);
        }

        // The text color should contrast with the main color, so a wild text color
        // combination does not happen.
        private Color CalculateTextColor()
        {
            // Reads the button's color, not the Silver fallback used in Paint, so with no color
            // the text is black. Luminance 0.5 and above gives black text, anything below gives
            // white.
            if (colorButtonGradient.ColorValue == null || colorButtonGradient.ColorValue.Luminance >= 0.5)
            {
                return Color.Black;
            }
            else
            {
                return Color.White;
            }
        }

        /// <summary>
        /// This method reacts on any changes to the colors. The gradient needs to be
        /// recalculated.
        /// </summary>
        private void RefreshGradient()
        {
            HslColor mainColor = this.colorButtonGradient.ColorValue;
            HslColor colorLight;
            HslColor colorDark;
            this.CalculateGradientColors(mainColor, out colorLight, out colorDark);
            this.colorButtonGradientLighter.ColorValue = colorLight;
            this.colorButtonGradientOriginal.ColorValue = mainColor;
            this.colorButtonGradientDarker.ColorValue = colorDark;
            // One decimal, so a track bar value of 25 shows "2.5".
            this.lblGradientStrongness.Text = this._gradientStrongness.ToString("0.0");
            // The repaint recomputes the variants from colorButtonGradient and does not read the
            // passive buttons.
            this.pnlGradients.Invalidate();
        }

        private void pnlGradients_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // If there is no color defined fall back to a known color. Grey is neutral
            // here, other colors might create strange associations.
            HslColor mainColor = this.colorButtonGradient.ColorValue;
            if (mainColor == null)
            {
                // Paint falls back to Silver when no color is set, and RefreshGradient does not.
                mainColor = HslColor.RgbToHsl(Color.Silver);
            }

            HslColor colorLight;
            HslColor colorDark;
            this.CalculateGradientColors(mainColor, out colorLight, out colorDark);
            Color cLight = HslColor.HslToRgb(colorLight);
            Color cDark  = HslColor.HslToRgb(colorDark);
            Color cText  = this.CalculateTextColor();

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            Brush brushText = null;
            if (cText != Color.Transparent)
            {
                brushText = new SolidBrush(cText);
            }

            // Three fixed sample boxes of different sizes, each a vertical gradient from the light
            // variant at the top to the dark one at the bottom, with centered sample text.
            Rectangle rect = new Rectangle(20, 10, 92, 22);
            using (LinearGradientBrush brushGrad = new LinearGradientBrush(rect, cLight, cDark, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brushGrad, rect);
                if (brushText != null)
                {
                    g.DrawString("ColorBug", SystemFonts.DefaultFont, brushText, rect, stringFormat);
                }
            }

            rect = new Rectangle(20, 50, 92, 32);
            using (LinearGradientBrush brushGrad = new LinearGradientBrush(rect, cLight, cDark, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brushGrad, rect);
                if (brushText != null)
                {
                    g.DrawString("ColorBug", SystemFonts.DefaultFont, brushText, rect, stringFormat);
                }
            }

            rect = new Rectangle(20, 99, 128, 50);
            using (LinearGradientBrush brushGrad = new LinearGradientBrush(rect, cLight, cDark, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brushGrad, rect);
                if (brushText != null)
                {
                    g.DrawString("ColorBug", SystemFonts.DefaultFont, brushText, rect, stringFormat);
                }
            }

            // The band starts at the right edge of pnlColors and fills the remaining width and the
            // full height of the panel.
            rect = new Rectangle(pnlColors.Width, 0, pnlGradients.Width - pnlColors.Width, pnlGradients.Height);
            using (LinearGradientBrush brushGrad = new LinearGradientBrush(rect, cLight, cDark, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brushGrad, rect);
            }

            // The text brush and the StringFormat are created on each paint and are disposed here.
            if (brushText != null)
            {
                brushText.Dispose();
            }
            stringFormat.Dispose();
        }

        private void pnlGradients_Resize(object sender, EventArgs e)
        {
            // Needed because the band's rectangle depends on the panel size, and a resize alone
            // may not repaint the whole area.
            this.pnlGradients.Invalidate();
        }

        // If ESC is pressed the form is closed and the main window remains in focus.
        private void FormGradientTool_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Close raises FormClosing, so whatever handler is attached decides what happens.
                this.Close();
            }
        }

        private void btnExportCss_Click(object sender, EventArgs e)
        {
            // Each color is written as lowercase hex with two digits per field. The lighter and
            // darker values come from the passive buttons that RefreshGradient keeps up to date.
            string colorLight = ColorFormat.FormatHslColor(colorButtonGradientLighter.ColorValue, "#{0:x2}{1:x2}{2:x2}");
            string colorMain  = ColorFormat.FormatHslColor(colorButtonGradient.ColorValue, "#{0:x2}{1:x2}{2:x2}");
            string colorDark  = ColorFormat.FormatHslColor(colorButtonGradientDarker.ColorValue, "#{0:x2}{1:x2}{2:x2}");
            using (FormCssExport dlg = new FormCssExport())
            {
                // The dialog is modal and is disposed by the using block after ShowDialog returns.
                dlg.RegisterPresenter(_presenter, colorLight, colorMain, colorDark);
                dlg.ShowDialog(this);
            }
        }
    }
}
