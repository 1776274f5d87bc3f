/*
 * Six slider channels: the three HSL components, then the three RGB.
 */
namespace ColorBug
{
    public enum ColorSliderMode
    {
        Hue,
        Saturation,
        Luminance,
        Red,
        Green,
        Blue
    }
}
