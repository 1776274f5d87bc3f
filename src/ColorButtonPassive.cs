using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// Shows a color and its text in the current format, with a small button that copies the
    /// text to the clipboard. The user can't change the color.
    /// </summary>
    public class ColorButtonPassive : Control
    {
        private readonly Button _btnCopy;
        private readonly ToolTip _toolTip = new ToolTip();
        private HslColor _colorValue;
        private ColorFormat _colorFmt;
        private string _copyButtonTooltip;

        public ColorButtonPassive()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            _btnCopy = new Button();
            _btnCopy.Image = Properties.Resources.CopyHS;
            _btnCopy.Dock = DockStyle.Right;
            _btnCopy.Width = 24;
            _btnCopy.TabStop = false;
            _btnCopy.Click += btnCopy_Click;
            Controls.Add(_btnCopy);
        }

        /// <summary>
        /// Gets or sets the shown color; null shows an empty button.
        /// </summary>
        public HslColor ColorValue
        {
            get { return _colorValue; }
            set
            {
                _colorValue = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the format of the color text.
        /// </summary>
        public ColorFormat ColorFmt
        {
            get { return _colorFmt; }
            set
            {
                _colorFmt = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the tool tip of the copy button.
        /// </summary>
        public string CopyButtonTooltip
        {
            get { return _copyButtonTooltip; }
            set
            {
                _copyButtonTooltip = value;
                _toolTip.SetToolTip(_btnCopy, value);
            }
        }

        private string GetFormattedColorText()
        {
            if (_colorValue == null || _colorFmt == null)
                return string.Empty;
            return ColorFormat.FormatHslColor(_colorValue, _colorFmt.FormatString);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            var text = GetFormattedColorText();
            // Nothing is copied for empty text. The text stays on the clipboard after the program ends.
            if (!String.IsNullOrEmpty(text))
                Clipboard.SetDataObject(text, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            var rect = new Rectangle(0, 0, Width - _btnCopy.Width - 1, Height - 1);
            if (_colorValue != null)
            {
                using (Brush brush = new SolidBrush(HslColor.HslToRgb(_colorValue)))
                    g.FillRectangle(brush, rect);
                var textColor = (_colorValue.Luminance >= 0.5) ? Color.Black : Color.White;
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                using (Brush brush = new SolidBrush(textColor))
                    g.DrawString(GetFormattedColorText(), Font, brush, rect, format);
            }
            g.DrawRectangle(SystemPens.ControlDark, rect);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
