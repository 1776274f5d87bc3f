using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// A panel that paints through a buffer, so that its painting doesn't flicker.
    /// </summary>
    public class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            DoubleBuffered = true;
        }
    }
}
