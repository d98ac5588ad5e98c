/*
 * Paints the control's background as a tiled grey-and-white checkerboard. The constructor builds
 * one 16×16 tile, with white 8×8 squares at the top-left and bottom-right over grey, and wraps it
 * in a tiling brush. DrawBackground fills only the clip rectangle with it, and Dispose releases
 * it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor.Backgrounds
{
    public class BasePhotoShowBackground : PhotoShowBackground
    {
        private Brush _brush;

        public BasePhotoShowBackground()
        {
            using (Bitmap bitmap = new Bitmap(16, 16))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.FromArgb(204, 204, 204));
                    graphics.FillRectangle(Brushes.White, 0, 0, 8, 8);
                    graphics.FillRectangle(Brushes.White, 8, 8, 8, 8);
                }
                _brush = new TextureBrush(bitmap, WrapMode.Tile);
            }
        }

        public override void DrawBackground(PhotoShowControl ctrl, PaintEventArgs e)
        {
            e.Graphics.FillRectangle(_brush, e.ClipRectangle);
        }

        public override void Dispose()
        {
            if (_brush != null)
            {
                _brush.Dispose();
                // Nulling the field makes a second Dispose call skip the release.
                _brush = null;
            }
        }
    }
}
