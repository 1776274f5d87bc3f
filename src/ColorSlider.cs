using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// Shows one component of a color as a horizontal gradient with a thumb at its value. The
    /// user moves the thumb with the mouse.
    /// </summary>
    public class ColorSlider : Control
    {
        /// <summary>
        /// Room on the left and right of the gradient, so that the thumb fits at both ends.
        /// </summary>
        private const int SideMargin = 4;

        /// <summary>
        /// Height of the thumb below the gradient.
        /// </summary>
        private const int ThumbHeight = 6;

        private HslColor _color = new HslColor();
        private double _position;
        private ColorSliderMode _mode;

        /// <summary>
        /// Occurs when the user moved the thumb.
        /// </summary>
        public event EventHandler ValueChanged;

        public ColorSlider()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Gets or sets the color component that the slider shows.
        /// </summary>
        public ColorSliderMode Mode
        {
            get { return _mode; }
            set
            {
                _mode = value;
                _position = GetComponent(_color);
                Invalidate();
            }
        }

        /// <summary>
        /// Keeps the color and moves the thumb to its component, raising no event.
        /// </summary>
        public void SetValue(HslColor color)
        {
            _color = color.Clone();
            _position = GetComponent(_color);
            Invalidate();
        }

        /// <summary>
        /// Returns the kept color with the slider's component taken from the thumb position.
        /// </summary>
        public HslColor GetValue()
        {
            var rgb = HslColor.HslToRgb(_color);
            var channel = (int)Math.Round(_position * 255, MidpointRounding.AwayFromZero);
            switch (_mode)
            {
                case ColorSliderMode.Hue:
                    return new HslColor(_position * 360, _color.Saturation, _color.Luminance);
                case ColorSliderMode.Saturation:
                    return new HslColor(_color.Hue, _position, _color.Luminance);
                case ColorSliderMode.Luminance:
                    return new HslColor(_color.Hue, _color.Saturation, _position);
                case ColorSliderMode.Red:
                    return HslColor.RgbToHsl(Color.FromArgb(channel, rgb.G, rgb.B));
                case ColorSliderMode.Green:
                    return HslColor.RgbToHsl(Color.FromArgb(rgb.R, channel, rgb.B));
                default:
                    return HslColor.RgbToHsl(Color.FromArgb(rgb.R, rgb.G, channel));
            }
        }

        /// <summary>
        /// The slider's component of the color, from 0 to 1.
        /// </summary>
        private double GetComponent(HslColor color)
        {
            var rgb = HslColor.HslToRgb(color);
            switch (_mode)
            {
                case ColorSliderMode.Hue:
                    return color.Hue / 360;
                case ColorSliderMode.Saturation:
                    return color.Saturation;
                case ColorSliderMode.Luminance:
                    return color.Luminance;
                case ColorSliderMode.Red:
                    return rgb.R / 255.0;
                case ColorSliderMode.Green:
                    return rgb.G / 255.0;
                default:
                    return rgb.B / 255.0;
            }
        }

        private Rectangle GetGradientRectangle()
        {
            return new Rectangle(SideMargin, 0, Math.Max(1, Width - 2 * SideMargin), Math.Max(1, Height - ThumbHeight - 1));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            var rect = GetGradientRectangle();
            var rgb = HslColor.HslToRgb(_color);
            switch (_mode)
            {
                case ColorSliderMode.Hue:
                    ColorUtils.DrawHuePalette(g, rect);
                    break;
                case ColorSliderMode.Saturation:
                    ColorUtils.DrawSaturationRange(g, rect, _color.Hue, _color.Luminance);
                    break;
                case ColorSliderMode.Luminance:
                    ColorUtils.DrawLuminanceRange(g, rect, _color.Hue, _color.Saturation);
                    break;
                case ColorSliderMode.Red:
                    DrawChannelRange(g, rect, Color.FromArgb(0, rgb.G, rgb.B), Color.FromArgb(255, rgb.G, rgb.B));
                    break;
                case ColorSliderMode.Green:
                    DrawChannelRange(g, rect, Color.FromArgb(rgb.R, 0, rgb.B), Color.FromArgb(rgb.R, 255, rgb.B));
                    break;
                case ColorSliderMode.Blue:
                    DrawChannelRange(g, rect, Color.FromArgb(rgb.R, rgb.G, 0), Color.FromArgb(rgb.R, rgb.G, 255));
                    break;
            }
            g.DrawRectangle(SystemPens.ControlDark, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);

            // The thumb: a line across the gradient and a triangle below it.
            var x = rect.Left + (int)Math.Round(_position * (rect.Width - 1));
            g.DrawLine(Pens.White, x, rect.Top, x, rect.Bottom - 1);
            var thumb = new[] { new Point(x, rect.Bottom), new Point(x - SideMargin, Height - 1), new Point(x + SideMargin, Height - 1) };
            g.FillPolygon(SystemBrushes.ControlText, thumb);
        }

        private static void DrawChannelRange(Graphics g, Rectangle rect, Color from, Color to)
        {
            using (var brush = new LinearGradientBrush(rect, from, to, LinearGradientMode.Horizontal))
                g.FillRectangle(brush, rect);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                MoveThumb(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                MoveThumb(e.X);
        }

        private void MoveThumb(int x)
        {
            var rect = GetGradientRectangle();
            var position = (double)(x - rect.Left) / Math.Max(1, rect.Width - 1);
            _position = Math.Max(0, Math.Min(1, position));
            Invalidate();
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }
    }
}
