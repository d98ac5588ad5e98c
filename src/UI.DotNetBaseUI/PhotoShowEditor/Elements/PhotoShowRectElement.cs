/*
 * Stores an axis-aligned rectangle as four logical edge values and draws it in one of four styles.
 * Hit is an inclusive bounds test in logical coordinates. Each render method first passes the
 * logical bounds to clip.LogicIntersect and skips drawing when that returns null. It then maps the
 * top-left and bottom-right corners to client space and hands the four client edges to the style
 * for that state. The rect modifier writes the edge fields directly and keeps left ≤ right and top
 * ≤ bottom, but the public setters store values without reordering them.
 */
using System.Windows.Forms;
using UI.DotNetBaseUI.PhotoShowEditor.PhotoShowElementStyle;

namespace UI.DotNetBaseUI.PhotoShowEditor.Elements
{
    /// <summary>
    /// 矩形元素
    /// </summary>
	public class PhotoShowRectElement : PhotoShowElement
    {
        /// <summary>
        /// 矩形左坐标的逻辑坐标
        /// </summary>
        protected internal double _left = 0.0;
        /// <summary>
        /// 矩形上坐标的逻辑坐标
        /// </summary>
        protected internal double _top = 0.0;
        /// <summary>
        /// 矩形右坐标的逻辑坐标
        /// </summary>
        protected internal double _right = 0.0;
        /// <summary>
        /// 矩形下坐标的逻辑坐标
        /// </summary>
        protected internal double _bottom = 0.0;
        /// <summary>
        /// 获取或设置矩形左坐标的逻辑坐标
        /// </summary>
        public virtual double Left
        {
            get
            {
                return _left;
            }
            set
            {
                // The value is stored as given; if Left ends up greater than Right, nothing
                // reorders them, and Hit then returns false for every point.
                _left = value;
            }
        }
        /// <summary>
        /// 获取或设置矩形上坐标的逻辑坐标
        /// </summary>
        public virtual double Top
        {
            get
            {
                return _top;
            }
            set
            {
                _top = value;
            }
        }
        /// <summary>
        /// 获取或设置矩形右坐标的逻辑坐标
        /// </summary>
        public virtual double Right
        {
            get
            {
                return _right;
            }
            set
            {
                _right = value;
            }
        }
        /// <summary>
        /// 获取或设置矩形下坐标的逻辑坐标
        /// </summary>
        public virtual double Bottom
        {
            get
            {
                return _bottom;
            }
            set
            {
                _bottom = value;
            }
        }
        /// <summary>
        /// 获取或设置正常状态的元素样式
        /// </summary>
        protected internal PhotoShowRectElementStyle _normalStyle = new PhotoShowRectElementDrawStyle();
        /// <summary>
        /// 获取或设置正常状态的元素样式
        /// </summary>
        public virtual PhotoShowRectElementStyle NormalStyle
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
        protected internal PhotoShowRectElementStyle _hoveredStyle = new PhotoShowRectElementDrawStyle();
        /// <summary>
        /// 获取或设置鼠标悬停状态的元素样式
        /// </summary>
        public virtual PhotoShowRectElementStyle HoveredStyle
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
        protected internal PhotoShowRectElementStyle _pressedStyle = new PhotoShowRectElementDrawStyle();
        /// <summary>
        /// 获取或设置鼠标按下状态的元素样式
        /// </summary>
        public virtual PhotoShowRectElementStyle PressedStyle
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
        protected internal PhotoShowRectElementStyle _selectedStyle = new PhotoShowRectElementDrawStyle();
        /// <summary>
        /// 获取或设置元素被选中状态的元素样式
        /// </summary>
        public virtual PhotoShowRectElementStyle SelectedStyle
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
        public override bool Hit(PhotoShowControl ctrl, PhotoShowHitPoint pt)
        {
            // Bounds are inclusive on every side, so a point on an edge counts as a hit; e.g. with
            // left 10 and right 50, x = 50 hits.
            return pt._logicX >= _left && pt._logicX <= _right && pt._logicY >= _top && pt._logicY <= _bottom;
        }

        public override void NormalRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // Drawing, and the corner conversions before it, are skipped whenever
            // clip.LogicIntersect returns null for these bounds.
            if (clip.LogicIntersect(_left, _top, _right, _bottom) != null)
            {
                double clientLeft = 0;
                double clientTop = 0;
                // Only the top-left and bottom-right corners are mapped, and the style receives
                // their client coordinates as left, top, right and bottom.
                ctrl.LogicToClient(_left, _top, out clientLeft, out clientTop);
                double clientRight = 0;
                double clientBottom = 0;
                ctrl.LogicToClient(_right, _bottom, out clientRight, out clientBottom);
                _normalStyle.Renderer((float)clientLeft, (float)clientTop, (float)clientRight, (float)clientBottom, ctrl, e, clip);
            }
        }

        public override void HoveredRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // This repeats the clip check and corner mapping of NormalRenderer, differing only in
            // style. A change to the drawing path has to be repeated in all four render methods.
            if (clip.LogicIntersect(_left, _top, _right, _bottom) != null)
            {
                double clientLeft = 0;
                double clientTop = 0;
                ctrl.LogicToClient(_left, _top, out clientLeft, out clientTop);
                double clientRight = 0;
                double clientBottom = 0;
                ctrl.LogicToClient(_right, _bottom, out clientRight, out clientBottom);
                _hoveredStyle.Renderer((float)clientLeft, (float)clientTop, (float)clientRight, (float)clientBottom, ctrl, e, clip);
            }
        }

        public override void PressedRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            if (clip.LogicIntersect(_left, _top, _right, _bottom) != null)
            {
                double clientLeft = 0;
                double clientTop = 0;
                ctrl.LogicToClient(_left, _top, out clientLeft, out clientTop);
                double clientRight = 0;
                double clientBottom = 0;
                ctrl.LogicToClient(_right, _bottom, out clientRight, out clientBottom);
                // The rect modifier draws with this style while a mouse button is held.
                _pressedStyle.Renderer((float)clientLeft, (float)clientTop, (float)clientRight, (float)clientBottom, ctrl, e, clip);
            }
        }

        public override void SelectedRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            if (clip.LogicIntersect(_left, _top, _right, _bottom) != null)
            {
                double clientLeft = 0;
                double clientTop = 0;
                ctrl.LogicToClient(_left, _top, out clientLeft, out clientTop);
                double clientRight = 0;
                double clientBottom = 0;
                ctrl.LogicToClient(_right, _bottom, out clientRight, out clientBottom);
                // The rect modifier draws with this style while no button is held.
                _selectedStyle.Renderer((float)clientLeft, (float)clientTop, (float)clientRight, (float)clientBottom, ctrl, e, clip);
            }
        }
    }
}
