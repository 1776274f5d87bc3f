using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// Makes cursors from bitmaps.
    /// </summary>
    public static class ColorCursor
    {
        /// <summary>
        /// Creates a cursor that shows the bitmap with the given hot spot. The bitmap is written
        /// as a 32 bit .cur image into a stream, which the Cursor reads.
        /// </summary>
        public static Cursor CreateCursorFromBitmap(Bitmap bitmap, int hotSpotX, int hotSpotY)
        {
            var width = bitmap.Width;
            var height = bitmap.Height;
            var maskStride = ((width + 31) / 32) * 4;
            var imageSize = 40 + width * height * 4 + maskStride * height;
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);

            // The file header: reserved, type 2 (cursor), one image.
            writer.Write((short)0);
            writer.Write((short)2);
            writer.Write((short)1);
            // The directory entry with the hot spot.
            writer.Write((byte)width);
            writer.Write((byte)height);
            writer.Write((byte)0);
            writer.Write((byte)0);
            writer.Write((short)hotSpotX);
            writer.Write((short)hotSpotY);
            writer.Write(imageSize);
            writer.Write(22);
            // The bitmap header; the height counts the color rows and the mask rows.
            writer.Write(40);
            writer.Write(width);
            writer.Write(height * 2);
            writer.Write((short)1);
            writer.Write((short)32);
            writer.Write(0);
            writer.Write(width * height * 4 + maskStride * height);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            // The color rows, bottom up.
            for (var y = height - 1; y >= 0; y--)
            {
                for (var x = 0; x < width; x++)
                    writer.Write(bitmap.GetPixel(x, y).ToArgb());
            }
            // The mask rows, bottom up: a set bit marks a transparent pixel.
            for (var y = height - 1; y >= 0; y--)
            {
                var row = new byte[maskStride];
                for (var x = 0; x < width; x++)
                {
                    if (bitmap.GetPixel(x, y).A < 128)
                        row[x / 8] |= (byte)(0x80 >> (x % 8));
                }
                writer.Write(row);
            }
            writer.Flush();
            stream.Position = 0;
            return new Cursor(stream);
        }
    }
}
