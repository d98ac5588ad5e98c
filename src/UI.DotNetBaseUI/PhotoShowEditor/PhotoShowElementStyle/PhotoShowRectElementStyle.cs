/*
 * Pluggable ways to paint an axis-aligned rectangle given by its four edges: outline, fill, fill
 * plus outline, or an image stretched into it. Each Renderer converts the edges into the
 * origin-and-size or rectangle form that Graphics needs. The pen and brush defaults are shared
 * stock objects. The image style has no default, so Image must be set before it draws.
 */
using System.Drawing;
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor.PhotoShowElementStyle
{
    public abstract class PhotoShowRectElementStyle
    {
        protected PhotoShowRectElementStyle() { }

        public abstract void Renderer(
            float left, float top, float right, float bottom,
            PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip
            );
    }
    
    // 绘制风格样式
    public class PhotoShowRectElementDrawStyle : PhotoShowRectElementStyle
    {
        /// <summary>
        /// Stock Pens.Black is shared and read-only; assign a new Pen rather than changing this
        /// one.
        /// </summary>
        private Pen _drawPen = System.Drawing.Pens.Black;
        public Pen DrawPen // 指定绘制矩形边框使用的钢笔
        {
            get { return _drawPen; }
            set { _drawPen = value; }
        }
        
        public override void Renderer(float left, float top, float right, float bottom, PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // Width is right minus left and height is bottom minus top. For example, edges 10, 20,
            // 50, 80 draw a 40 by 60 outline at (10, 20).
            e.Graphics.DrawRectangle(_drawPen, left, top, right - left, bottom - top);
        }
    }

    // 填充风格样式
    public class PhotoShowRectElementFillStyle : PhotoShowRectElementStyle
    {
        private Brush _fillBrush = System.Drawing.Brushes.White;
        public Brush FillBrush // 指定填充矩形内容的画笔
        {
            get { return _fillBrush; }
            set { _fillBrush = value; }
        }

        public override void Renderer(float left, float top, float right, float bottom, PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            e.Graphics.FillRectangle(_fillBrush, left, top, right - left, bottom - top);
        }
    }

    // 复合风格样式
    public class PhotoShowRectElementCompoundStyle : PhotoShowRectElementStyle
    {
        private Pen _drawPen = System.Drawing.Pens.Black;
        public Pen DrawPen // 指定绘制矩形边框使用的钢笔
        {
            get { return _drawPen; }
            set { _drawPen = value; }
        }

        private Brush _fillBrush = System.Drawing.Brushes.White;
        public Brush FillBrush // 指定填充矩形内容的画笔
        {
            get { return _fillBrush; }
            set { _fillBrush = value; }
        }
        
        public override void Renderer(float left, float top, float right, float bottom, PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // Fills before drawing the outline so the border stays visible over the fill.
            e.Graphics.FillRectangle(_fillBrush, left, top, right - left, bottom - top);
            e.Graphics.DrawRectangle(_drawPen, left, top, right - left, bottom - top);
        }
    }

    // 填充的图片
    public class PhotoShowRectElementImageStyle : PhotoShowRectElementStyle
    {
        /// <summary>
        /// Starts null. Renderer reads its Width and Height, so it must be set first.
        /// </summary>
        private Image _image;
        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public override void Renderer(float left, float top, float right, float bottom, PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // Maps the whole image, measured in pixels, onto the destination rectangle and
            // stretches it to fit. A 200 by 100 image drawn into edges 0, 0, 100, 100 is squeezed
            // to half its width and keeps its height.
            e.Graphics.DrawImage(_image,
                RectangleF.FromLTRB(left, top, right, bottom),
                new RectangleF(0.0f, 0.0f, _image.Width, _image.Height),
                GraphicsUnit.Pixel);
        }
    }
}
