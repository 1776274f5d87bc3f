using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ColorBug.Tests
{
    public class ColorStepToolTests
    {
        /// <summary>
        /// Controls.Find with true searches nested children too, and [0] throws if nothing by that
        /// name exists.
        /// </summary>
        private static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ShowingTheToolShowsTheStepColorsAndActivatesTheFirst()
        {
            using (var app = App.Start())
            {
                app.Item("btnShowColorSteps").PerformClick();
                var tool = (FormColorStepTool)app.Field("_formColorStepTool");
                Assert.True(tool.Visible);
                Assert.Equal("Color step tool", tool.Text);
                var first = (ColorButton)Find(tool, "colorButtonFirstStep");
                var last = (ColorButton)Find(tool, "colorButtonLastStep");
                App.AssertRgb(235, 230, 82, App.Rgb(first.ColorValue));
                App.AssertRgb(22, 167, 70, App.Rgb(last.ColorValue));
                Assert.True(first.IsActiveButton);
                Assert.False(app.Find<ColorButton>("colorButtonBackground").IsActiveButton);
                Assert.Equal(235, app.Find<NumericUpDown>("numRed").Value);
                // The tool starts with three step buttons between the first and last colour.
                Assert.Equal(3, ((Panel)Find(tool, "pnlSteps")).Controls.Count);
            }
        }

        [Fact]
        public void StepsLieEvenlyBetweenFirstAndLastAndFollowTheMainWindow()
        {
            using (var app = App.Start())
            {
                app.Item("btnShowColorSteps").PerformClick();
                var tool = (FormColorStepTool)app.Field("_formColorStepTool");
                app.Presenter.OnWorkColorChanged(HslColor.RgbToHsl(Color.Black), WorkColorIndex.FirstStep);
                app.Presenter.OnWorkColorChanged(HslColor.RgbToHsl(Color.FromArgb(200, 100, 50)), WorkColorIndex.LastStep);
                ((TrackBar)Find(tool, "trackSteps")).Value = 1;
                var steps = (Panel)Find(tool, "pnlSteps");
                var step = (ColorButtonPassive)Assert.Single(steps.Controls.Cast<Control>());
                // One step lies halfway: between (0, 0, 0) and (200, 100, 50) that is (100, 50,
                // 25).
                App.AssertRgb(100, 50, 25, App.Rgb(step.ColorValue));

                // The first step button is active, so the main window's up-downs edit it.
                app.Find<NumericUpDown>("numRed").Value = 100;
                // The first colour is now (100, 0, 0), so the middle red is (100 + 200) / 2 = 150.
                App.AssertRgb(150, 50, 25, App.Rgb(step.ColorValue));

                ((ToolStripMenuItem)((ToolStripDropDownButton)app.Item("btnColorFormats")).DropDownItems[2]).PerformClick();
                Assert.Same(app.Model.ColorFormats[2], step.ColorFmt);

                ((TrackBar)Find(tool, "trackSteps")).Value = 4;
                Assert.Equal(4, steps.Controls.Count);
                // Four steps split the range into five parts: 100 + (200 - 100) / 5 = 120, 0 + 100
                // / 5 = 20, 0 + 50 / 5 = 10.
                App.AssertRgb(120, 20, 10, App.Rgb(((ColorButtonPassive)steps.Controls[0]).ColorValue));
                Assert.Equal("4", Find(tool, "lblStepCount").Text);
            }
        }

        [Fact]
        public void ClosingOrEscapeHidesTheToolAndActivatesTheBackground()
        {
            using (var app = App.Start())
            {
                app.Item("btnShowColorSteps").PerformClick();
                var tool = (FormColorStepTool)app.Field("_formColorStepTool");
                App.Call(tool, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                // DoEvents runs the pending window messages so the close has finished before the
                // checks.
                Application.DoEvents();
                Assert.Null(app.Field("_formColorStepTool"));
                Assert.False(((ToolStripButton)app.Item("btnShowColorSteps")).Checked);
                Assert.True(app.Find<ColorButton>("colorButtonBackground").IsActiveButton);

                app.Item("btnShowColorSteps").PerformClick();
                Assert.NotNull(app.Field("_formColorStepTool"));
            }
        }
    }
}
