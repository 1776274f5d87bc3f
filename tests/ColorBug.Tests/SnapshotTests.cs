/*
 * Checks the pixel work behind the zoomed snapshot: scaling around the middle, white fill outside
 * the source and the frame drawn around the picked pixel. It then drives the snapshot box of a
 * started app through its zoom buttons, wheel and mouse handlers. The source is a 10×10 blue
 * bitmap with a red pixel at (5, 5) and a green one at (0, 0), so each colour shows where a source
 * pixel landed. The screen-copy test shows a real window and reads its colour back from the
 * screen.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ColorBug.Tests
{
    public class SnapshotTests
    {
        private static Bitmap MakeSource()
        {
            var source = new Bitmap(10, 10);
            using (var g = Graphics.FromImage(source))
                g.Clear(Color.Blue);
            source.SetPixel(5, 5, Color.Red);
            source.SetPixel(0, 0, Color.Lime);
            return source;
        }

        [Fact]
        public void ZoomAnchorsTheGridAtTheMiddleAndShowsWhiteOutsideTheSource()
        {
            // At zoom 3 each source pixel becomes a 3×3 cell. Source pixel (5, 5) sits at the
            // output's middle (15, 15), so its cell spans 15 to 17, and 14 and 18 fall into blue
            // neighbours.
            var zoomed = SnapShot.UnsafeZoomSnapshot(MakeSource(), new Size(30, 30), 3);
            Assert.Equal(new Size(30, 30), zoomed.Size);
            App.AssertRgb(255, 0, 0, zoomed.GetPixel(15, 15));
            App.AssertRgb(255, 0, 0, zoomed.GetPixel(17, 17));
            App.AssertRgb(0, 0, 255, zoomed.GetPixel(14, 15));
            App.AssertRgb(0, 0, 255, zoomed.GetPixel(18, 17));
            // Source pixel (0, 0) lies 5 cells left of and above the middle: 15 - 5 * 3 = 0.
            App.AssertRgb(0, 255, 0, zoomed.GetPixel(0, 0));
            App.AssertRgb(0, 255, 0, zoomed.GetPixel(2, 2));

            // At zoom 1 the 20×20 output is larger than the source. Source (5, 5) still lands at
            // (10, 10), so source (0, 0) lands at (5, 5), and the rows and columns from 15 on,
            // like those before 5, are white.
            var small = SnapShot.UnsafeZoomSnapshot(MakeSource(), new Size(20, 20), 1);
            App.AssertRgb(255, 255, 255, small.GetPixel(0, 0));
            App.AssertRgb(255, 255, 255, small.GetPixel(19, 19));
            App.AssertRgb(0, 255, 0, small.GetPixel(5, 5));
        }

        [Fact]
        public void ThePickFrameLiesOutsideThePixelUnderThePointer()
        {
            var zoomed = SnapShot.UnsafeZoomSnapshot(MakeSource(), new Size(30, 30), 3);
            // The pointer at (16, 16) lies in the red cell 15 to 17, which stays red, while the
            // frame is drawn just outside it at 14 and 18. Far pixels keep their blue, and the
            // zoomed input still reads blue at (14, 16), so the frame is drawn on a different
            // bitmap.
            var marked = SnapShot.DrawPickPosition(new Point(16, 16), zoomed, 3);
            for (var x = 15; x <= 17; x++)
                for (var y = 15; y <= 17; y++)
                    App.AssertRgb(255, 0, 0, marked.GetPixel(x, y));
            Assert.NotEqual(Color.Blue.ToArgb(), marked.GetPixel(14, 16).ToArgb());
            Assert.NotEqual(Color.Blue.ToArgb(), marked.GetPixel(18, 16).ToArgb());
            App.AssertRgb(0, 0, 255, marked.GetPixel(10, 10));
            App.AssertRgb(0, 0, 255, zoomed.GetPixel(14, 16));
        }

        [Fact]
        public void ZoomButtonsAndWheelChangeTheImageOnlyWithinTheZoomBounds()
        {
            using (var app = App.Start())
            {
                var picture = app.Find<PictureBox>("picSnapshot");
                var zoomIn = app.Find<Button>("btnSnapshotZoomIn");
                var image = picture.Image;
                // One click moves the zoom from its start value to 3 and builds a new image. Ten
                // more clicks stop at the model's maximum, and a click at the maximum keeps the
                // very same image object.
                zoomIn.PerformClick();
                Assert.NotSame(image, picture.Image);
                Assert.Equal(3, app.Model.SnapshotZoom);

                for (var i = 0; i < 10; i++)
                    zoomIn.PerformClick();
                Assert.Equal(app.Model.MaxSnapshotZoom, app.Model.SnapshotZoom);
                image = picture.Image;
                zoomIn.PerformClick();
                Assert.Same(image, picture.Image);

                var zoomOut = app.Find<Button>("btnSnapshotZoomOut");
                for (var i = 0; i < 10; i++)
                    zoomOut.PerformClick();
                Assert.Equal(app.Model.MinSnapshotZoom, app.Model.SnapshotZoom);

                // The wheel zooms in (negative delta) only with the pointer over the snapshot box.
                var wheel = new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120);
                // The pointer is put 5 pixels above and to the left of the form's client origin,
                // outside the box, so the wheel leaves the zoom at its minimum of 1. Over the box,
                // one notch raises it to 2.
                Cursor.Position = app.Form.PointToScreen(new Point(0, 0)) - new Size(5, 5);
                App.Call(app.Form, "picSnapshot_MouseWheel", app.Form, wheel);
                Assert.Equal(1, app.Model.SnapshotZoom);
                Cursor.Position = picture.PointToScreen(new Point(80, 70));
                App.Call(app.Form, "picSnapshot_MouseWheel", app.Form, wheel);
                Assert.Equal(2, app.Model.SnapshotZoom);
            }
        }

        [Fact]
        public void HoveringShowsTheReadoutAndAClickTakesThePixelColor()
        {
            using (var app = App.Start())
            {
                // The snapshot is one flat colour, so whatever pixel the pointer maps to, the pick
                // reads (12, 34, 56).
                var snapshot = new Bitmap(160, 146);
                using (var g = Graphics.FromImage(snapshot))
                    g.Clear(Color.FromArgb(12, 34, 56));
                app.Presenter.OnSnapshotChanged(snapshot);
                var picture = app.Find<PictureBox>("picSnapshot");
                var zoomed = picture.Image;

                // Moving over the box swaps in a readout image, and leaving restores the same
                // zoomed image object.
                App.Call(app.Form, "picSnapshot_MouseMove", picture, new MouseEventArgs(MouseButtons.None, 0, 40, 40, 0));
                Assert.NotSame(zoomed, picture.Image);
                App.Call(app.Form, "picSnapshot_MouseLeave", picture, System.EventArgs.Empty);
                Assert.Same(zoomed, picture.Image);

                // A left press makes the pixel colour the active colour, and the green spin box
                // follows with 34.
                App.Call(app.Form, "picSnapshot_MouseDown", picture, new MouseEventArgs(MouseButtons.Left, 1, 40, 40, 0));
                App.AssertRgb(12, 34, 56, app.ActiveColor);
                Assert.Equal(34, app.Find<NumericUpDown>("numGreen").Value);
            }
        }

        [Fact]
        public void FromScreenCopiesTheAreaAroundTheCenter()
        {
            using (var form = new Form())
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(300, 300);
                form.Size = new Size(200, 200);
                form.BackColor = Color.FromArgb(12, 200, 90);
                form.Show();
                // Pumping messages about ten times, with 20 ms pauses, lets the window paint
                // before the screen is read.
                for (var i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                var center = form.PointToScreen(new Point(100, 100));
                // The copy has the rectangle's size and is taken around the form's centre, so its
                // middle pixel (20, 15) shows the form's colour.
                var bitmap = SnapShot.FromScreen(center, new Rectangle(0, 0, 40, 30));
                Assert.Equal(new Size(40, 30), bitmap.Size);
                App.AssertRgb(12, 200, 90, bitmap.GetPixel(20, 15));
            }
        }
    }
}
