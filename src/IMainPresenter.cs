/*
 * Presenter contract for the main window. Views register with it, and they report user actions
 * through the On handlers, which change work colors, palettes, the snapshot, the color format and
 * the CSS template. Tool views can also unregister, but the main view has only a register call.
 */
using System;
using System.Drawing;

namespace ColorBug
{
    public interface IMainPresenter
    {
        StoLanguage.Language Language { get; }

        void RegisterView(IMainView view);
        void RegisterGradientToolView(IGradientToolView view);
        void UnregisterGradientToolView(IGradientToolView view);
        void RegisterColorStepToolView(IColorStepToolView view);
        void UnregisterColorStepToolView(IColorStepToolView view);

        string FindUnusedPaletteName();

        void OnAlwaysOnTopChanged();
        void OnWorkColorChanged(HslColor newColor, WorkColorIndex colorIndex);
        void OnWorkColorIndexChanged(WorkColorIndex colorIndex);
        void OnStoreColor(ColorPalette palette, Color color, int index);
        void OnNewColor(ColorPalette palette, Color color);
        void OnMoveColor(ColorPalette palette, int indexFrom, int indexTo);
        void OnRenameColor(ColorPalette palette, int index, string text);
        void OnDeleteColor(ColorPalette palette, int index);

        void OnNewColorPalette(string name);
        void OnRenameColorPalette(ColorPalette palette, string name);
        void OnDeleteColorPalette(ColorPalette palette);
        void OnImportColorPalette(ColorPalette palette);

        /// <summary>
        /// The ref flag lets the presenter change whether the form may close.
        /// </summary>
        void OnFormWantClose(ref bool canClose);

        void OnSnapshotChanged(Bitmap snapshot);
        void OnSnapshotZoomChanged(int snapshotZoom);

        void OnColorFormatChanged(ColorFormat colorFormat);

        void OnCssExportTemplateChanged(String template);
        String GetCssExportTemplate();
    }
}
