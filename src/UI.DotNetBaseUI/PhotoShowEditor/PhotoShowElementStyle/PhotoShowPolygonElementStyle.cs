/*
 * Pluggable ways to paint a polygon whose PointF points are in the paint Graphics' coordinates:
 * outline only, fill only, or fill then outline. A caller holds one style object and calls
 * Renderer with the points and the paint event. Each style holds only the pen or brush it needs,
 * and the defaults are stock System.Drawing objects.
 */
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor.PhotoShowElementStyle
{
    public abstract class PhotoShowPolygonElementStyle
    {
        protected PhotoShowPolygonElementStyle() { }

        public abstract void Renderer(System.Drawing.PointF[] polygon, PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip);
    }

    public class PhotoShowPolygonElementDrawStyle : PhotoShowPolygonElementStyle
    {
        /// <summary>
        /// Defaults to the shared stock pen from System.Drawing.Pens, which cannot be modified.
        /// Assign a new Pen to change the color or width.
        /// </summary>
        private System.Drawing.Pen _drawPen = System.Drawing.Pens.Black;
        public System.Drawing.Pen DrawPen // 指定绘制多边形使用的钢笔
        {
            get { return _drawPen; }
            set { _drawPen = value; }
        }

        public override void Renderer(System.Drawing.PointF[] polygon, PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // DrawPolygon joins the last point back to the first, so the array need not repeat the
            // starting point.
            e.Graphics.DrawPolygon(_drawPen, polygon);
        }
    }

    public class PhotoShowPolygonElementFillStyle : PhotoShowPolygonElementStyle
    {
        private System.Drawing.Brush _fillBrush = System.Drawing.Brushes.White;
        public System.Drawing.Brush FillBrush // 指定绘制多边形使用的画笔
        {
            get { return _fillBrush; }
            set { _fillBrush = value; }
        }

        public override void Renderer(System.Drawing.PointF[] polygon, PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            e.Graphics.FillPolygon(_fillBrush, polygon);
        }
    }

    public class PhotoShowPolygonElementCompoundStyle : PhotoShowPolygonElementStyle
    {
        private System.Drawing.Pen _drawPen = System.Drawing.Pens.Black;
        public System.Drawing.Pen DrawPen // 指定绘制多边形边框使用的钢笔
        {
            get { return _drawPen; }
            set { _drawPen = value; }
        }

        private System.Drawing.Brush _fillBrush = System.Drawing.Brushes.White;
        public System.Drawing.Brush FillBrush // 指定填充多边形区域内容使用的画笔
        {
            get { return _fillBrush; }
            set { _fillBrush = value; }
        }

        public override void Renderer(System.Drawing.PointF[] polygon, PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // Filling first keeps the border on top. The reverse order would let the fill cover
            // the inner half of a wide pen.
            e.Graphics.FillPolygon(_fillBrush, polygon);
            e.Graphics.DrawPolygon(_drawPen, polygon);
        }
    }
}
