using System;

namespace ColorBug
{
    /// <summary>
    /// Holds one HSL color for each work color index; a slot never set holds null.
    /// </summary>
    public class WorkColorList
    {
        private readonly HslColor[] _colors = new HslColor[Enum.GetValues(typeof(WorkColorIndex)).Length];

        /// <summary>
        /// Gets or sets the work color of the specified index.
        /// </summary>
        public HslColor this[WorkColorIndex index]
        {
            get { return _colors[(int)index]; }
            set { _colors[(int)index] = value; }
        }
    }
}
