using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ColorBug.Tests
{
    public class ControlTests
    {
        [Fact]
        public void HslUpDownsChangeTheActiveColorAndTheControlsFollow()
        {
            using (var app = App.Start())
            {
                app.Find<NumericUpDown>("numHue").Value = 120;
                app.Find<NumericUpDown>("numSaturation").Value = 100;
                app.Find<NumericUpDown>("numLuminance").Value = 50;

                // HSL (120, 100 %, 50 %) is pure green, (0, 255, 0).
                App.AssertRgb(0, 255, 0, app.ActiveColor);
                var background = app.Find<ColorButton>("colorButtonBackground");
                Assert.Equal("#00ff00", background.GetFormattedColorText());
                Assert.Equal("Lime", background.ColorName);
                App.AssertRgb(0, 255, 0, app.Find<Panel>("pnlSample").BackColor);
                Assert.Equal(120, app.Find<ColorSlider>("colorSliderHue").GetValue().Hue, 3);
                Assert.Equal(255, app.Find<NumericUpDown>("numGreen").Value);
                Assert.Equal(255, App.Rgb(app.Find<ColorSlider>("colorSliderGreen").GetValue()).G);

                // A colour equal by RGB is found in a hash set, too.
                var colors = new HashSet<HslColor> { app.Model.WorkColors[WorkColorIndex.Background] };
                // Hue 120.05 differs from 120 but converts to the same RGB, so Equals and
                // GetHashCode must both go by RGB.
                Assert.Contains(new HslColor(120.05, 1, 0.5), colors);
            }
        }

        [Fact]
        public void RgbUpDownsChangeTheActiveColorAndTheSlidersFollow()
        {
            using (var app = App.Start())
            {
                app.Find<NumericUpDown>("numRed").Value = 200;
                app.Find<NumericUpDown>("numGreen").Value = 100;
                app.Find<NumericUpDown>("numBlue").Value = 50;

                App.AssertRgb(200, 100, 50, app.ActiveColor);
                App.AssertRgb(200, 100, 50, App.Rgb(app.Find<ColorButton>("colorButtonBackground").ColorValue));
                App.AssertRgb(200, 100, 50, App.Rgb(app.Find<ColorSlider>("colorSliderBlue").GetValue()));
                // Worked from (200, 100, 50): hue = 60 * (100 - 50) / (200 - 50) = 20; saturation
                // = 150 / (200 + 50) = 60 %, since luminance is below 50 %.
                Assert.Equal(20, app.Find<NumericUpDown>("numHue").Value);
                Assert.Equal(60, app.Find<NumericUpDown>("numSaturation").Value);
            }
        }

        [Fact]
        public void DraggingASliderCarriesItsComponentIntoTheWorkColor()
        {
            using (var app = App.Start())
            {
                app.Find<NumericUpDown>("numSaturation").Value = 100;
                app.Find<NumericUpDown>("numLuminance").Value = 50;
                var hue = app.Find<ColorSlider>("colorSliderHue");
                App.MouseDown(hue, hue.Width / 2, 5);
                // Half the slider width is half of 360 degrees; the range allows for pixel
                // rounding.
                Assert.InRange(app.Model.WorkColors[WorkColorIndex.Background].Hue, 175, 185);
                // Moving the hue leaves the luminance where the up-down set it.
                Assert.Equal(50, app.Find<NumericUpDown>("numLuminance").Value);

                var red = app.Find<ColorSlider>("colorSliderRed");
                App.MouseDown(red, 0, 5);
                Assert.Equal(0, app.ActiveColor.R);
                // An x equal to Width lies just past the last pixel and must still read as 255.
                App.MouseDown(red, red.Width, 5);
                Assert.Equal(255, app.ActiveColor.R);
            }
        }

        [Fact]
        public void ClickingTheForegroundButtonMakesItTheActiveColor()
        {
            using (var app = App.Start())
            {
                var foreground = app.Find<ColorButton>("colorButtonForeground");
                App.MouseDown(foreground, 5, 5);
                Assert.True(foreground.IsActiveButton);
                Assert.False(app.Find<ColorButton>("colorButtonBackground").IsActiveButton);
                // The presenter's private index is read through reflection.
                Assert.Equal(WorkColorIndex.Foreground, app.Field("_workColorIndex"));
                Assert.Equal(App.Rgb(foreground.ColorValue).R, app.Find<NumericUpDown>("numRed").Value);

                app.Find<NumericUpDown>("numRed").Value = 99;
                Assert.Equal(99, App.Rgb(app.Model.WorkColors[WorkColorIndex.Foreground]).R);
                // The foreground colour drives the sample text colour.
                Assert.Equal(99, app.Find<Label>("lblSampleText").ForeColor.R);
            }
        }

        [Fact]
        public void CopyAndPasteGoThroughTheClipboardInTheCurrentFormat()
        {
            using (var app = App.Start())
            {
                app.Item("btnCopy").PerformClick();
                // The default background (255, 255, 235) in the default hex format.
                Assert.Equal("#ffffeb", Clipboard.GetText());

                // Leading and trailing blanks around pasted text are accepted.
                Clipboard.SetText("  #102030 ");
                app.Item("btnPaste").PerformClick();
                App.AssertRgb(16, 32, 48, app.ActiveColor);
                Assert.Equal(32, app.Find<NumericUpDown>("numGreen").Value);

                Clipboard.SetText("rgb(1, 2, 3)");
                app.Item("btnPaste").PerformClick();
                // With the hex format current, rgb() text is not read and the colour stays as it
                // was.
                App.AssertRgb(16, 32, 48, app.ActiveColor);

                // A number too long for an int is text that can't be read.
                app.Presenter.OnColorFormatChanged(app.Model.ColorFormats[2]);
                Clipboard.SetText("rgb(12345678901, 2, 3)");
                app.Item("btnPaste").PerformClick();
                // Format 2 reads rgb(), but the overflowing number still leaves the colour
                // unchanged instead of throwing.
                App.AssertRgb(16, 32, 48, app.ActiveColor);
            }
        }

        [Fact]
        public void PaletteColorCommandsChangeThePaletteTheListShows()
        {
            using (var app = App.Start())
            {
                var list = app.Find<ListView>("lvwColorPalette");
                var palette = app.SelectedPalette;
                app.Find<NumericUpDown>("numRed").Value = 0;
                app.Form.Focus();
                // Ctrl+N adds the active colour, (0, 255, 235) after red was set to 0, under a
                // numbered title.
                SendKeys(app, Keys.Control | Keys.N);
                Assert.Equal(2, palette.Count);
                Assert.Equal("Color 2", list.Items[1].Text);
                App.AssertRgb(0, 255, 235, palette[1].RgbColor);

                app.Presenter.OnRenameColor(palette, 1, "Aqua-ish");
                Assert.Equal("Aqua-ish", list.Items[1].Text);
                // Index -1 renames nothing; the later asserts show both titles unchanged.
                app.Presenter.OnRenameColor(palette, -1, "No color selected");
                app.Presenter.OnMoveColor(palette, 1, 0);
                Assert.Equal(new[] { "Aqua-ish", "PaleYellow" }, new[] { list.Items[0].Text, list.Items[1].Text });

                // A Color dropped onto an entry replaces it; dropped onto empty space it is added.
                Drop(app, list, list.Items[1].Bounds.Location + new Size(5, 2), Color.Red);
                App.AssertRgb(255, 0, 0, palette[1].RgbColor);
                // The replaced entry takes a generated title instead of keeping "PaleYellow".
                Assert.Equal("Color 2", list.Items[1].Text);
                // A point just above the bottom edge lies below both items, so it counts as empty
                // space.
                Drop(app, list, new Point(5, list.ClientSize.Height - 3), Color.Blue);
                Assert.Equal(3, list.Items.Count);
                App.AssertRgb(0, 0, 255, palette[2].RgbColor);

                list.Items[0].Selected = true;
                // Delete removes the selected entry, here "Aqua-ish".
                App.Call(app.Form, "lvwColorPalette_KeyUp", list, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "Color 2", "Color 3" }, new[] { list.Items[0].Text, list.Items[1].Text });

                var tango = (ColorPalette)app.Find<ComboBox>("cmbPalettes").Items[2];
                app.Presenter.OnNewColor(tango, Color.Red);
                // Tango is read-only, so the add and delete leave it exactly as loaded.
                app.Presenter.OnDeleteColor(tango, 0);
                Assert.Equal("Butter highlight", tango[0].Title);
                Assert.Equal(27, tango.Count);
            }
        }

        [Fact]
        public void TheGradientToolShowsShadesForTheIntensityAndHidesOnClose()
        {
            using (var app = App.Start())
            {
                app.Item("btnShowGradientWizard").PerformClick();
                var tool = (FormGradientTool)app.Field("_formGradientTool");
                var gradient = (ColorButton)tool.Controls.Find("colorButtonGradient", true)[0];
                Assert.True(tool.Visible);
                Assert.True(gradient.IsActiveButton);
                App.AssertRgb(0, 137, 193, App.Rgb(gradient.ColorValue));
                var lighter = (ColorButtonPassive)tool.Controls.Find("colorButtonGradientLighter", true)[0];
                var darker = (ColorButtonPassive)tool.Controls.Find("colorButtonGradientDarker", true)[0];
                var original = gradient.ColorValue.Luminance;
                // The default strength moves the luminance by 0.12 each way.
                Assert.Equal(original + 0.12, lighter.ColorValue.Luminance, 3);
                Assert.Equal(original - 0.12, darker.ColorValue.Luminance, 3);

                ((TrackBar)tool.Controls.Find("trackGradientStrongness", true)[0]).Value = 0;
                // At strength 0 the lighter shade equals the original.
                Assert.Equal(original, lighter.ColorValue.Luminance, 3);

                app.Find<NumericUpDown>("numRed").Value = 255;
                Assert.Equal(255, App.Rgb(gradient.ColorValue).R);

                tool.Close();
                Application.DoEvents();
                Assert.Null(app.Field("_formGradientTool"));
                Assert.False(((ToolStripButton)app.Item("btnShowGradientWizard")).Checked);
                // Closing the tool hands the active role back to the background button.
                Assert.True(app.Find<ColorButton>("colorButtonBackground").IsActiveButton);
            }
        }

        private static void SendKeys(App app, Keys keys)
        {
            // Calls the form's key handling directly through App.Call, without a real keystroke.
            App.Call(app.Form, "OnKeyDown", new KeyEventArgs(keys));
        }

        private static void Drop(App app, ListView list, Point clientPoint, Color color)
        {
            var data = new DataObject();
            // The colour is stored under the Color type so the drop handler can read it back as a
            // Color.
            data.SetData(typeof(Color), color);
            // DragEventArgs carries screen coordinates, so the client point is converted first.
            var screen = list.PointToScreen(clientPoint);
            var args = new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            App.Call(app.Form, "lvwColorPalette_DragDrop", list, args);
        }
    }
}
