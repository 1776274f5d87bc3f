/*
 * Gradient tool view gets the same two display calls as the color-step view.
 */
using System;

namespace ColorBug
{
    public interface IGradientToolView
    {
        void DisplayWorkColor(HslColor color, String colorNames, WorkColorIndex colorIndex);
        void DisplayColorFormat(ColorFormat format);
    }
}
