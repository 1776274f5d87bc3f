using System.Drawing;
using System.Drawing.Drawing2D;

namespace ColorBug
{
    public class ColorUtils
    {
        /// <summary>
        /// Draws a palette with the view of hue, i.e. in the horizontal direction Red changes
        /// gradually to Yellow, to Green, Cyan, Blue, Magenta.
        /// </summary>
        public static void DrawHuePalette(Graphics graphics, Rectangle clientRect)
        {
            var positions = CalculatePositionsOfInterpolationPoints(clientRect);
            var colors = CreateHuePalette(positions);
            DrawInterpolatedGradient(graphics, clientRect, positions, colors);
        }

        /// <summary>
        /// Draws a palette with hue and luminance fixed and the saturation changed.
        /// </summary>
        public static void DrawSaturationRange(Graphics graphics, Rectangle clientRect, double hue, double luminance)
        {
            var positions = CalculatePositionsOfInterpolationPoints(clientRect);
            var colors = CreateSaturationPalette(positions, hue, luminance);
            DrawInterpolatedGradient(graphics, clientRect, positions, colors);
        }

        /// <summary>
        /// Draws a palette with hue and saturation fixed and the luminance changed.
        /// </summary>
        public static void DrawLuminanceRange(Graphics graphics, Rectangle clientRect, double hue, double saturation)
        {
            var positions = CalculatePositionsOfInterpolationPoints(clientRect);
            var colors = CreateLuminancePalette(positions, hue, saturation);
            DrawInterpolatedGradient(graphics, clientRect, positions, colors);
        }

        private static Color[] CreateHuePalette(float[] positions)
        {
            int pointCount = positions.Length;
            var colors = new Color[pointCount];
            // Full saturation and half luminance give the purest hue at each point.
            HslColor hsl = new HslColor(0.0, 1.0, 0.5);
            for (int i = 0; i < pointCount; i++)
            {
                // Positions run from 0 to 1, so the first and last points are both at red (0° and
                // 360°).
                // One HslColor is reused. HslToRgb returns a Color, which is a value type, so
                // earlier entries are not affected.
                hsl.Hue = positions[i] * 360.0; // 360° full circle for hue
                colors[i] = HslColor.HslToRgb(hsl);
            }

            return colors;
        }

        private static Color[] CreateSaturationPalette(float[] positions, double hue, double luminance)
        {
            int pointCount = positions.Length;
            var colors = new Color[pointCount];
            HslColor hsl = new HslColor(hue, 0.0, luminance);
            for (int i = 0; i < pointCount; i++)
            {
                hsl.Saturation = positions[i];
                colors[i] = HslColor.HslToRgb(hsl);
            }

            return colors;
        }

        private static Color[] CreateLuminancePalette(float[] positions, double hue, double saturation)
        {
            int pointCount = positions.Length;
            var colors = new Color[pointCount];
            HslColor hsl = new HslColor(hue, saturation, 0.0);
            for (int i = 0; i < pointCount; i++)
            {
                hsl.Luminance = positions[i];
                colors[i] = HslColor.HslToRgb(hsl);
            }

            return colors;
        }

        private static float[] CalculatePositionsOfInterpolationPoints(Rectangle clientRect)
        {
            // Create a smooth range interpolation by creating several sample points along the palette.
            int pointCount = clientRect.Width / 8;
            // One point is sampled every 8 pixels, so a width of 100 gives 12 points. At least 2
            // are kept so that the first position is 0 and the last is 1. This also avoids
            // dividing by zero when pointCount is 1.
            pointCount = System.Math.Max(2, pointCount);
            var positions = new float[pointCount];
            for (int i = 0; i < pointCount; i++)
            {
                // Multiplying by 1.0 forces floating division. The last point is exactly 1.0, as
                // ColorBlend expects.
                positions[i] = (float)(i * 1.0 / (pointCount - 1));
            }

            return positions;
        }

        private static void DrawInterpolatedGradient(Graphics graphics, Rectangle clientRect,
            float[] positions, Color[] colors)
        {
            // The two black colors are replaced by InterpolationColors. The rectangle needs a
            // non-zero width and height, or the brush constructor throws.
            using (LinearGradientBrush brush = new LinearGradientBrush(clientRect, 
                Color.Black, Color.Black, LinearGradientMode.Horizontal))
            {
                ColorBlend cblend = new ColorBlend();
                // Colors and Positions must have the same length. Here both are built from the
                // same positions array.
                cblend.Colors = colors;
                cblend.Positions = positions;
                brush.InterpolationColors = cblend;
                graphics.FillRectangle(brush, clientRect);
            }
        }
    }
}
