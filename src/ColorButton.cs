using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// Shows a work color with its text in the current format and its palette names. A click
    /// makes it the edited color, it can be dragged onto the palette list and takes dropped
    /// colors.
    /// </summary>
    public class ColorButton : Control
    {
        private HslColor _colorValue;
        private string _colorName;
        private ColorFormat _colorFmt;
        private bool _isActiveButton;
        private Rectangle _dragBox = Rectangle.Empty;

        /// <summary>
        /// Occurs when the user changed the color, by paste or by a drop.
        /// </summary>
        public event EventHandler ColorChanged;

        public ColorButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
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
        /// Gets or sets the palette names of the color.
        /// </summary>
        public string ColorName
        {
            get { return _colorName; }
            set
            {
                _colorName = value;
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
        /// Gets or sets whether this button holds the color being edited.
        /// </summary>
        public bool IsActiveButton
        {
            get { return _isActiveButton; }
            set
            {
                _isActiveButton = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Returns the color as text in the current format, or an empty string.
        /// </summary>
        public string GetFormattedColorText()
        {
            if (_colorValue == null || _colorFmt == null)
                return string.Empty;
            return ColorFormat.FormatHslColor(_colorValue, _colorFmt.FormatString);
        }

        /// <summary>
        /// Takes the color from a text in the current format; a text that can't be read changes
        /// nothing.
        /// </summary>
        public void SetFormattedColorText(string text)
        {
            Color rgbColor;
            if (_colorFmt != null && _colorFmt.Parser(text, out rgbColor))
                SetColorByUser(rgbColor);
        }

        private void SetColorByUser(Color rgbColor)
        {
            ColorValue = HslColor.RgbToHsl(rgbColor);
            if (ColorChanged != null)
                ColorChanged(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var rect = ClientRectangle;
            g.Clear(BackColor);
            if (_colorValue != null)
            {
                using (Brush brush = new SolidBrush(HslColor.HslToRgb(_colorValue)))
                    g.FillRectangle(brush, rect);

                // Black text on light colors, white text on dark colors.
                var textColor = (_colorValue.Luminance >= 0.5) ? Color.Black : Color.White;
                var text = GetFormattedColorText();
                if (!String.IsNullOrEmpty(_colorName))
                    text = text + Environment.NewLine + _colorName;
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                using (Brush brush = new SolidBrush(textColor))
                    g.DrawString(text, Font, brush, new RectangleF(2, 2, rect.Width - 4, rect.Height - 4), format);
            }

            if (_isActiveButton)
            {
                using (var pen = new Pen(SystemColors.Highlight, 3))
                    g.DrawRectangle(pen, 1, 1, rect.Width - 3, rect.Height - 3);
            }
            else
            {
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, rect.Width - 1, rect.Height - 1);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;

            // A focused button raises Enter again, so that a click always makes it the edited
            // color.
            if (Focused)
                OnEnter(EventArgs.Empty);
            else
                Focus();

            var dragSize = SystemInformation.DragSize;
            _dragBox = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragBox = Rectangle.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left || _dragBox == Rectangle.Empty || _dragBox.Contains(e.Location))
                return;

            _dragBox = Rectangle.Empty;
            if (_colorValue == null)
                return;
            var data = new DataObject();
            data.SetData(typeof(Color), HslColor.HslToRgb(_colorValue));
            DoDragDrop(data, DragDropEffects.Copy);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            e.Effect = e.Data.GetDataPresent(typeof(Color)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (e.Data.GetDataPresent(typeof(Color)))
                SetColorByUser((Color)e.Data.GetData(typeof(Color)));
        }
    }
}
