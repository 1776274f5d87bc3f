using System;
using System.Drawing;

namespace ColorBug
{
    /// <summary>
    /// Implements a HSL color manager class.
    /// </summary>
    public class HslColor
    {
        double _hue;
        double _saturation;
        double _lumination;

        /// <summary>
        /// Initializes a new instance of the <see cref="HslColor"/> class. The created
        /// color is black (hue=0, saturation=0, luminance=0).
        /// </summary>
        public HslColor()
        {
            Hue = 0;    // In HSL, the hue value is irrelevant here because
                        // when saturation and luminance are zero, the color represented
                        // is black whatever the hue's value. And, a value of zero
                        // corresponds to both the red color and the desired black color.

            Saturation = 0;
            Luminance = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HslColor"/> class.
        /// </summary>
        /// <param name="hue">The hue.</param>
        /// <param name="saturation">The saturation.</param>
        /// <param name="luminance">The luminance.</param>
        public HslColor(double hue, double saturation, double luminance)
        {
            Hue = hue;
            Saturation = saturation;
            Luminance = luminance;
        }

        /// <summary>
        /// Gets or sets the Hue value.
        /// </summary>
        /// <value>
        /// The Hue property value must be between 0 and 360, otherwise
        /// the value is clipped to the max or min value.
        /// </value>
        public double Hue
        {
            get { return _hue; }
            set
            {
                // Values are clamped, not rejected. 360 is kept, and HslToRgb gives it the same
                // color as 0.
                if (value < 0)
                    value = 0;
                if (value > 360)
                    value = 360;

                _hue = value;
            }
        }

        /// <summary>
        /// Gets or sets the Saturation value.
        /// </summary>
        /// <value>
        /// The Saturation property value must be between 0.0 and 1.0, otherwise
        /// the value is clipped to the max or min value.
        /// </value>
        public double Saturation
        {
            get { return _saturation; }
            set
            {
                if (value < 0)
                    value = 0;
                if (value > 1)
                    value = 1;

                _saturation = value;
            }
        }

        /// <summary>
        /// Gets or sets the luminance value.
        /// </summary>
        /// <value>
        /// The Luminance property value must be between 0.0 and 1.0, otherwise
        /// the value is clipped to the max or min value.
        /// </value>
        public double Luminance
        {
            get { return _lumination; }
            set
            {
                if (value < 0)
                    value = 0;
                if (value > 1)
                    value = 1;

                _lumination = value;
            }
        }

        /// <summary>
        /// Converts the Hue, Saturation and Luminance values to percent scale (range 0 - 100) values.
        /// </summary>
        /// <param name="hue">The hue percentage.</param>
        /// <param name="saturation">The saturation percentage.</param>
        /// <param name="luminance">The luminance percentage.</param>
        public void ToPercentScale(out int hue, out int saturation, out int luminance)
        {
            // Hue stays in degrees (0 to 360); only saturation and luminance are scaled to 0 to
            // 100, e.g. 0.456 becomes 46.
            hue = (int)Math.Round(Hue);
            saturation = (int)Math.Round(Saturation * 100);
            luminance = (int)Math.Round(Luminance * 100);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance;
        /// otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            var other = obj as HslColor;
            return null != other && Equals(other);
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns><c>true</c> if objects are equal.</returns>
        public bool Equals(HslColor obj)
        {
            // Equality is decided on the rounded RGB, so HSL values that map to the same 8-bit
            // color are equal. A null argument is not checked and fails inside HslToRgb.
            var rgbColor = HslColor.HslToRgb(this);
            var otherRgbColor = HslColor.HslToRgb(obj);

            return rgbColor.ToArgb().Equals(otherRgbColor.ToArgb());
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses the rounded RGB, as Equals does, so instances equal by RGB hash alike.
            return HslColor.HslToRgb(this).ToArgb();
        }
        /// <summary>
        /// Creates a Hsl working copy of the specified color.
        /// </summary>
        /// <returns>A new HslColor object.</returns>
        public HslColor Clone()
        {
            return new HslColor(Hue, Saturation, Luminance);
        }

        /// <summary>
        /// Converts the specified RGB color to an HSL color.
        /// </summary>
        /// <param name="rgbColor">The RGB color to convert.</param>
        /// <returns>The resulting HSL color</returns>
        public static HslColor RgbToHsl(Color rgbColor)
        {
            // Color.GetBrightness gives the HSL lightness ((max + min) / 2), so it maps onto
            // Luminance.
            return new HslColor
                   {
                       Hue = rgbColor.GetHue(),
                       Saturation = rgbColor.GetSaturation(),
                       Luminance = rgbColor.GetBrightness()
                   };
        }

        /// <summary>
        /// Converts the specified HSL color to an RGB color.
        /// </summary>
        /// <param name="hslColor">The HSL color to convert.</param>
        /// <returns>The resulting RGB color</returns>
        public static Color HslToRgb(HslColor hslColor)
        {
            var h = hslColor.Hue;
            var s = hslColor.Saturation;
            var l = hslColor.Luminance;

            // Gray color
            if (Equals(s,0.0))
            {
                var gray = (int)Math.Round(l * 255, MidpointRounding.AwayFromZero);
                return Color.FromArgb(gray, gray, gray);
            }

            // q is the upper and p the lower channel bound. With l = 0.5 and s = 1: q = 1 and p =
            // 0.
            var q = l < 0.5 ? l * (1 + s) : l + s - l * s;
            var p = 2 * l - q;

            // Normalized to 1
            var hue = h / 360;
            // Red, green and blue take the hue shifted by +1/3, 0 and -1/3 of the circle. For pure
            // red (h = 0) that is 1/3, 0 and -1/3.
            var c = new double[3] { hue + 1.0 / 3.0, hue, hue - 1.0 / 3.0 };

            for (var i = 0; i < 3; i++)
            {
                // Wraps each shifted hue back into 0..1; -1/3 becomes 2/3.
                if (c[i] < 0)
                    c[i] += 1;
                
                if (c[i] > 1)
                    c[i] -= 1;

                // A piecewise curve: rising below 1/6, flat at q up to 1/2, falling until 2/3,
                // then p. For h = 0 this gives red 1, green 1 and blue 0, so (255, 0, 0).
                if (c[i] * 6 < 1)
                    c[i] = p + ((q - p) * 6 * c[i]);
                else if (c[i] * 2 < 1)
                    c[i] = q;
                else if (c[i] * 3 < 2)
                    c[i] = p + ((q - p) * (2.0 / 3.0 - c[i]) * 6);
                else
                    c[i] = p;
            }

            // Channels lie within 0..1 because Saturation and Luminance are clamped, so rounding
            // stays within 0..255.
            var red = (int)Math.Round(c[0] * 255, MidpointRounding.AwayFromZero);
            var green = (int)Math.Round(c[1] * 255, MidpointRounding.AwayFromZero);
            var blue = (int)Math.Round(c[2] * 255, MidpointRounding.AwayFromZero);

            return Color.FromArgb(red, green, blue);
        }
    }
}
