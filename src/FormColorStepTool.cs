using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// This form shows the colors in even steps between a first and a last color.
    /// </summary>
    public partial class FormColorStepTool : Form, IColorStepToolView
    {
        private readonly List<ColorButtonPassive> _stepButtons = new List<ColorButtonPassive>();
        private IMainPresenter _presenter;
        private StoAction _actionShowColorStepTool;
        private ColorFormat _colorFormat;
        private string _copyButtonTooltip;

        public FormColorStepTool()
        {
            InitializeComponent();
            RefreshSteps();
        }

        /// <summary>
        /// Capture references to useful parts of Presenter.
        /// </summary>
        public void RegisterPresenter(IMainPresenter presenter)
        {
            _presenter = presenter;
            _presenter.Language.TranslateForm(this);
            _copyButtonTooltip = _presenter.Language.LoadStr(3100, "Copy color to clipboard");
            foreach (var button in _stepButtons)
                button.CopyButtonTooltip = _copyButtonTooltip;
        }

        /// <summary>
        /// Stores the action that FormColorStepTool_FormClosing runs to hide the form.
        /// </summary>
        public void RegisterMainForm(StoAction actionShowColorStepTool)
        {
            _actionShowColorStepTool = actionShowColorStepTool;
        }

        /// <summary>
        /// Tell the form not to handle the closing events, so that it really closes
        /// instead of only being hidden.
        /// </summary>
        public void IgnoreClosingEvents()
        {
            this.FormClosing -= new FormClosingEventHandler(FormColorStepTool_FormClosing);
        }

        public void DisplayWorkColor(HslColor color, string colorNames, WorkColorIndex colorIndex)
        {
            if (colorIndex == WorkColorIndex.FirstStep)
            {
                colorButtonFirstStep.ColorValue = color;
                colorButtonFirstStep.ColorName = colorNames;
            }
            else if (colorIndex == WorkColorIndex.LastStep)
            {
                colorButtonLastStep.ColorValue = color;
                colorButtonLastStep.ColorName = colorNames;
            }
            RefreshSteps();
        }

        public void DisplayColorFormat(ColorFormat format)
        {
            _colorFormat = format;
            colorButtonFirstStep.ColorFmt = format;
            colorButtonLastStep.ColorFmt = format;
            foreach (var button in _stepButtons)
                button.ColorFmt = format;
        }

        /// <summary>
        /// Shows as many step buttons as the track bar asks for, each with its color: step k of
        /// n is first + (last - first) * k / (n + 1) for each of R, G and B.
        /// </summary>
        private void RefreshSteps()
        {
            var stepCount = trackSteps.Value;
            lblStepCount.Text = stepCount.ToString();

            while (_stepButtons.Count > stepCount)
            {
                var button = _stepButtons[_stepButtons.Count - 1];
                _stepButtons.Remove(button);
                pnlSteps.Controls.Remove(button);
                button.Dispose();
            }
            while (_stepButtons.Count < stepCount)
            {
                var button = new ColorButtonPassive();
                button.Name = "colorButtonStep" + (_stepButtons.Count + 1);
                button.Location = new Point(0, _stepButtons.Count * 31);
                button.Size = new Size(pnlSteps.Width, 27);
                button.TabStop = false;
                button.ColorFmt = _colorFormat;
                button.CopyButtonTooltip = _copyButtonTooltip;
                _stepButtons.Add(button);
                pnlSteps.Controls.Add(button);
            }

            var first = colorButtonFirstStep.ColorValue;
            var last = colorButtonLastStep.ColorValue;
            for (var k = 1; k <= stepCount; k++)
            {
                HslColor stepColor = null;
                if (first != null && last != null)
                {
                    var rgbFirst = HslColor.HslToRgb(first);
                    var rgbLast = HslColor.HslToRgb(last);
                    var fraction = (double)k / (stepCount + 1);
                    stepColor = HslColor.RgbToHsl(Color.FromArgb(
                        Interpolate(rgbFirst.R, rgbLast.R, fraction),
                        Interpolate(rgbFirst.G, rgbLast.G, fraction),
                        Interpolate(rgbFirst.B, rgbLast.B, fraction)));
                }
                _stepButtons[k - 1].ColorValue = stepColor;
            }
        }

        private static int Interpolate(int first, int last, double fraction)
        {
            return (int)Math.Round(first + (last - first) * fraction, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Captures closing by the user. In this case the form is not closed, but
        /// the show action is executed to hide it from view. All other close reasons
        /// will still really close.
        /// </summary>
        private void FormColorStepTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                _actionShowColorStepTool.OnExecute();
            }
        }

        private void trackSteps_ValueChanged(object sender, EventArgs e)
        {
            RefreshSteps();
        }

        // If ESC is pressed the form is closed and the main window remains in focus.
        private void FormColorStepTool_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
