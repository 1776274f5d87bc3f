/*
 * Main window view contract. The presenter pushes state through the Display methods and reads or
 * sets the form position. Through IViewEventSuppress, the view's events can be muted while it is
 * updated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ColorBug
{
    public interface IMainView : IViewEventSuppress
    {
        void RegisterPresenter(IMainPresenter presenter);

        void DisplayAlwaysOnTop(bool value);
        void DisplayWorkColor(HslColor color, String colorNames, WorkColorIndex colorIndex);
        void DisplaySnapshot(Bitmap snapshot, int snapshotZoom);
        void DisplayColorFormat(ColorFormat format);
        void DisplayColorPalettes(ColorPaletteList palettes, ColorPalette selectedPalette);
        void AddColorFormats(List<ColorFormat> formats);
        void RefreshActiveColorPalette();
        Point GetFormPosition();
        void SetFormPosition(Point position);
    }
}
