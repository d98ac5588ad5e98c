/*
 * Holds a quadrilateral as two parallel four-element arrays of logical coordinates, where index i
 * of _xArr and _yArr together is vertex i. Each render method maps the vertices through
 * ctrl.LogicToClient and passes the resulting polygon to the style for its state: normal, hovered,
 * pressed or selected. Hit tests a logical point against the same four vertices with
 * MathUtil.PointInPolygon. The arrays are exposed directly through XData, YData and the protected
 * internal fields, so writes made there show up in the next paint or hit test.
 */
using System.Drawing;
using System.Windows.Forms;
using UI.DotNetBaseUI.PhotoShowEditor.PhotoShowElementStyle;
using UI.DotNetBaseUI.Utils;

namespace UI.DotNetBaseUI.PhotoShowEditor.Elements
{
    /// <summary>
    /// 四边形
    /// </summary>
    public class PhotoShowQuadElement : PhotoShowElement
    {
        /// <summary>
        /// 四个顶点的逻辑 X 坐标
        /// </summary>
        protected internal double[] _xArr = new double[4];

        /// <summary>
        /// 四个顶点的逻辑 Y 坐标
        /// </summary>
        protected internal double[] _yArr = new double[4];

        /// <summary>
        /// 获取四个顶点的逻辑 X 坐标值
        /// </summary>
        public virtual double[] XData
        {
            get
            {
                // The live array is returned, not a copy, so writing into it moves the element's
                // vertices.
                return _xArr;
            }
        }

        /// <summary>
        /// 获取四个顶点的逻辑 Y 坐标值
        /// </summary>
        public virtual double[] YData
        {
            get
            {
                // Also the live array; it must stay paired index-for-index with XData.
                return _yArr;
            }
        }

        /// <summary>
        /// 获取或设置正常状态的元素样式
        /// </summary>
        protected internal PhotoShowPolygonElementStyle _normalStyle = new PhotoShowPolygonElementDrawStyle();
        /// <summary>
        /// 获取或设置正常状态的元素样式
        /// </summary>
        public virtual PhotoShowPolygonElementStyle NormalStyle
        {
            get
            {
                return _normalStyle;
            }
            set
            {
                _normalStyle = value;
            }
        }

        /// <summary>
        /// 获取或设置鼠标悬停状态的元素样式
        /// </summary>
        protected internal PhotoShowPolygonElementStyle _hoveredStyle = new PhotoShowPolygonElementDrawStyle();
        /// <summary>
        /// 获取或设置鼠标悬停状态的元素样式
        /// </summary>
        public virtual PhotoShowPolygonElementStyle HoveredStyle
        {
            get
            {
                return _hoveredStyle;
            }
            set
            {
                _hoveredStyle = value;
            }
        }
        /// <summary>
        /// 获取或设置鼠标按下状态的元素样式
        /// </summary>
        protected internal PhotoShowPolygonElementStyle _pressedStyle = new PhotoShowPolygonElementDrawStyle();
        /// <summary>
        /// 获取或设置鼠标按下状态的元素样式
        /// </summary>
        public virtual PhotoShowPolygonElementStyle PressedStyle
        {
            get
            {
                return _pressedStyle;
            }
            set
            {
                _pressedStyle = value;
            }
        }
        /// <summary>
        /// 获取或设置元素被选中状态的元素样式
        /// </summary>
        protected internal PhotoShowPolygonElementStyle _selectedStyle = new PhotoShowPolygonElementDrawStyle();
        /// <summary>
        /// 获取或设置元素被选中状态的元素样式
        /// </summary>
        public virtual PhotoShowPolygonElementStyle SelectedStyle
        {
            get
            {
                return _selectedStyle;
            }
            set
            {
                _selectedStyle = value;
            }
        }

        /// <summary>
        /// 获取多边形的客户区坐标（注意：会根据四个逻辑点的坐标实时计算）
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public virtual PointF[] GetClientPolygon(PhotoShowControl ctrl)
        {
            // A new array is built on every call from the current vertices, so it reflects edits
            // made since the last call; the doubles are narrowed to float for the PointF values.
            PointF[] polygon = new PointF[4];
            for (int i = 0; i < 4; i++)
            {
                double clientX = 0;
                double clientY = 0;
                ctrl.LogicToClient(_xArr[i], _yArr[i], out clientX, out clientY);
                polygon[i].X = (float)(clientX);
                polygon[i].Y = (float)(clientY);
            }
            return polygon;
        }

        /// <summary>
        /// 获取多边形的逻辑坐标（注意：为实时获取）
        /// </summary>
        /// <returns></returns>
        public virtual PointF[] GetLogicPolygon()
        {
            PointF[] polygon = new PointF[4];
            for (int i = 0; i < 4; i++)
            {
                // The logical values are narrowed to float, so very large or very precise
                // coordinates lose precision here but not in _xArr and _yArr.
                polygon[i].X = (float)(_xArr[i]);
                polygon[i].Y = (float)(_yArr[i]);
            }
            return polygon;
        }

        /// <summary>
        /// 设置顶点坐标
        /// </summary>
        /// <param name="index"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public virtual void SetData(int index, double x, double y)
        {
            // The index must be 0 to 3; otherwise the first array access throws
            // IndexOutOfRangeException and neither coordinate is written.
            _xArr[index] = x;
            _yArr[index] = y;
        }

        public override bool Hit(PhotoShowControl ctrl, PhotoShowHitPoint pt)
        {
            // Accessors rather than arrays are passed along with the count 4, and the lambdas read
            // the fields at call time.
            return MathUtil.PointInPolygon(pt._logicX, pt._logicY, (t) =>
            {
                return _xArr[t];
            }, (t) =>
            {
                return _yArr[t];
            }, 4);
        }

        public override void NormalRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // The client polygon is recomputed on every paint, so it always uses the mapping
            // ctrl.LogicToClient gives at that moment.
            PointF[] clientPoints = GetClientPolygon(ctrl);
            _normalStyle.Renderer(clientPoints, ctrl, e, clip);
        }

        public override void HoveredRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            PointF[] clientPoints = GetClientPolygon(ctrl);
            _hoveredStyle.Renderer(clientPoints, ctrl, e, clip);
        }

        public override void PressedRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            PointF[] clientPoints = GetClientPolygon(ctrl);
            // The quad modifier draws with this style while a mouse button is held.
            _pressedStyle.Renderer(clientPoints, ctrl, e, clip);
        }

        public override void SelectedRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            PointF[] clientPoints = GetClientPolygon(ctrl);
            // The quad modifier draws with this style while no button is held.
            _selectedStyle.Renderer(clientPoints, ctrl, e, clip);
        }
    }
}
