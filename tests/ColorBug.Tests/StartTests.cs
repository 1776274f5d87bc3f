/*
 * Starts the app with default settings to check the first view, toggles the always-on-top button,
 * and then changes many settings, disposes the app and starts it again to see each one restored.
 * The restart passes keepSettings: true, so it reads what the first instance stored when it was
 * disposed. The other tests start without that flag.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ColorBug.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartShowsDefaultPalettesColorsAndSnapshot()
        {
            using (var app = App.Start())
            {
                // The defaults are one writable user palette holding only PaleYellow, followed by
                // three read-only, non-empty palettes. The user palette is selected, and its
                // single colour fills the list view.
                var palettes = app.Find<ComboBox>("cmbPalettes").Items.Cast<ColorPalette>().ToList();
                Assert.Equal(new[] { "User palette 1", "Known colors", "Tango", "System colors" }, palettes.Select(p => p.Title));
                Assert.False(palettes[0].ReadOnly);
                Assert.Equal("PaleYellow", palettes[0].Single().Title);
                Assert.True(palettes.Skip(1).All(p => p.ReadOnly && p.Count > 0));
                Assert.Same(palettes[0], app.SelectedPalette);
                Assert.Single(app.Find<ListView>("lvwColorPalette").Items);

                var background = app.Find<ColorButton>("colorButtonBackground");
                // The active background button shows PaleYellow, (255, 255, 235), as "#ffffeb":
                // 255 is ff and 235 is eb.
                App.AssertRgb(255, 255, 235, App.Rgb(background.ColorValue));
                Assert.Equal("#ffffeb", background.GetFormattedColorText());
                Assert.Equal("PaleYellow", background.ColorName);
                Assert.True(background.IsActiveButton);
                Assert.NotNull(app.Find<ColorButton>("colorButtonForeground").ColorValue);
                Assert.NotNull(app.Find<PictureBox>("picSnapshot").Image);
            }
        }

        [Fact]
        public void AlwaysOnTopTogglesTheWindow()
        {
            using (var app = App.Start())
            {
                var button = (ToolStripButton)app.Item("btnAlwaysTop");
                // Each click flips both the form's TopMost and the button's checked state, so a
                // second click restores both.
                button.PerformClick();
                Assert.True(app.Form.TopMost);
                Assert.True(button.Checked);
                button.PerformClick();
                Assert.False(app.Form.TopMost);
                Assert.False(button.Checked);
            }
        }

        [Fact]
        public void ClosingSavesTheSettingsAndTheNextStartReadsThem()
        {
            using (var app = App.Start())
            {
                // The spin boxes set the background colour to (10, 20, 30), which the second start
                // reads back from the work colours.
                app.Find<NumericUpDown>("numRed").Value = 10;
                app.Find<NumericUpDown>("numGreen").Value = 20;
                app.Find<NumericUpDown>("numBlue").Value = 30;
                // The colour is added to "User palette 1" as its second entry, and the restart
                // shows it named "Color 2". "Kept palette" is then inserted in front.
                app.Presenter.OnNewColor(app.SelectedPalette, Color.FromArgb(1, 2, 3));
                app.Presenter.OnNewColorPalette("Kept palette");
                // Format index 2 makes the background button read "rgb(10, 20, 30)" after the
                // restart. One zoom-in click gives a zoom of 3.
                app.Presenter.OnColorFormatChanged(app.Model.ColorFormats[2]);
                app.Find<Button>("btnSnapshotZoomIn").PerformClick();
                app.Item("btnAlwaysTop").PerformClick();
                app.Presenter.OnCssExportTemplateChanged("a { color: %MAIN%; }");
            }

            using (var app = App.Start(keepSettings: true))
            {
                App.AssertRgb(10, 20, 30, App.Rgb(app.Model.WorkColors[WorkColorIndex.Background]));
                var palettes = app.Find<ComboBox>("cmbPalettes").Items.Cast<ColorPalette>().ToList();
                // After the restart the newest palette still comes first, ahead of the original
                // user palette and the built-in ones.
                Assert.Equal(new[] { "Kept palette", "User palette 1", "Known colors" }, palettes.Take(3).Select(p => p.Title));
                Assert.Equal(new[] { "PaleYellow", "Color 2" }, palettes[1].Select(c => c.Title));
                App.AssertRgb(1, 2, 3, palettes[1][1].RgbColor);
                Assert.Same(app.Model.ColorFormats[2], app.Model.ColorFormat);
                Assert.Equal("rgb(10, 20, 30)", app.Find<ColorButton>("colorButtonBackground").GetFormattedColorText());
                Assert.Equal(3, app.Model.SnapshotZoom);
                Assert.True(app.Form.TopMost);
                Assert.Equal("a { color: %MAIN%; }", app.Presenter.GetCssExportTemplate());
            }
        }
    }
}
