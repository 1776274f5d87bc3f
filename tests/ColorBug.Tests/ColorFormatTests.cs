using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ColorBug.Tests
{
    public class ColorFormatTests
    {
        [Fact]
        public void EachFormatOfTheMenuShowsTheColorInItAndReadsItBack()
        {
            using (var app = App.Start())
            {
                app.Find<NumericUpDown>("numRed").Value = 18;
                app.Find<NumericUpDown>("numGreen").Value = 52;
                app.Find<NumericUpDown>("numBlue").Value = 86;
                var menu = (ToolStripDropDownButton)app.Item("btnColorFormats");
                var expected = new[] { "#123456", "0x00563412", "rgb(18, 52, 86)" };
                Assert.Equal(3, menu.DropDownItems.Count);
                for (var i = 0; i < 3; i++)
                {
                    var item = (ToolStripMenuItem)menu.DropDownItems[i];
                    item.PerformClick();
                    var format = (ColorFormat)item.Tag;
                    Assert.True(item.Checked);
                    Assert.Same(format, app.Model.ColorFormat);
                    var text = app.Find<ColorButton>("colorButtonBackground").GetFormattedColorText();
                    Assert.Equal(expected[i], text);
                    Color color;
                    Assert.True(format.Parser(text, out color));
                    App.AssertRgb(18, 52, 86, color);
                }
            }
        }

        [Fact]
        public void AnImportedPaletteBecomesFirstAndSelectedWithAUniqueTitle()
        {
            using (var app = App.Start())
            {
                app.Presenter.OnImportColorPalette(new ColorPalette("Imported", false) { new ColorPaletteItem(Color.Red, null) });
                app.Presenter.OnImportColorPalette(new ColorPalette("imported", false));
                var palettes = app.Find<ComboBox>("cmbPalettes").Items;
                Assert.Equal("imported 2", ((ColorPalette)palettes[0]).Title);
                Assert.Equal("Imported", ((ColorPalette)palettes[1]).Title);
                Assert.Equal("Color 1", ((ColorPalette)palettes[1])[0].Title);
                Assert.Same(palettes[0], app.SelectedPalette);
            }
        }

        [Fact]
        public void TranslateFormStripsTheIdsAndLeavesOtherTexts()
        {
            using (var app = App.Start())
            {
                Assert.Equal("Sample area", app.Find<Label>("lblSampleTitle").Text);
                Assert.Equal("Drag the camera to the screen", app.Find<Label>("label4").Text);
                Assert.Equal("Select color format", app.Item("btnColorFormats").ToolTipText);
                Assert.Equal("Color palette", app.Item("btnPalette").Text);
                Assert.Equal("HSL", app.Find<TabPage>("tabHsl").Text);
                // A title set after connecting reaches the caption.
                ((StoAction)app.Field("actRenameColor")).Title = "Rename";
                Assert.Equal("Rename", ((ToolStripMenuItem)app.Field("btnRenameColor")).Text);
                Assert.Equal("60", app.Find<NumericUpDown>("numHue").Text);

                app.Item("btnShowGradientWizard").PerformClick();
                var tool = (FormGradientTool)app.Field("_formGradientTool");
                Assert.Equal("Gradient tool", tool.Text);
                Assert.Equal("Intensity of gradient", tool.Controls.Find("label1", true)[0].Text);
                Assert.Equal("2.0", tool.Controls.Find("lblGradientStrongness", true)[0].Text);
                Assert.Equal("Export gradient to CSS", ((ToolTip)App.Get(tool, "toolTipGradient")).GetToolTip(tool.Controls.Find("btnExportCss", true)[0]));
            }
        }
    }
}
