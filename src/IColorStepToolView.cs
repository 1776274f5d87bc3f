/*
 * Color-step tool view receives work colors with their names and slot, plus the color format.
 */
using System;

namespace ColorBug
{
    public interface IColorStepToolView
    {
        void DisplayWorkColor(HslColor color, String colorNames, WorkColorIndex colorIndex);
        void DisplayColorFormat(ColorFormat format);
    }
}
