/*
 * Edits a rectangle element through eight handles (four corners and four edge midpoints) or by
 * dragging its body. OnMouseDown tries the handles first through GetAnchorPositionType, then the
 * body through the element's Hit. It stores the result in _operStatu as an AnchorPositionType
 * value from 0 to 7, -1 for the body or -2 for nothing. OnMouseMove recomputes the edges from the
 * bounds captured at press time plus the cursor offset. GetAnchorPosition supplies handle
 * positions for both drawing and hit-testing, so the handles drawn are the ones that can be hit.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UI.DotNetBaseUI.PhotoShowEditor.Elements;

namespace UI.DotNetBaseUI.PhotoShowEditor.ElementModifiers
{
    /// <summary>
    /// 矩形元素修改器
    /// </summary>
	public class PhotoShowRectElementModifier : PhotoShowElementModifier
    {
        /// <summary>
        /// 矩形元素操作锚点类型
        /// </summary>
        public enum AnchorPositionType
        {
            /// <summary>
            /// 无锚点
            /// </summary>
            None = -1,
            /// <summary>
            /// 锚点位于缩放框左上角
            /// </summary>
            LeftTop = 0,
            /// <summary>
            /// 锚点位于缩放框顶部
            /// </summary>
            Top,
            /// <summary>
            /// 锚点位于右上角
            /// </summary>
            RightTop,
            /// <summary>
            /// 锚点位于右部
            /// </summary>
            Right,
            /// <summary>
            /// 锚点位于右下角
            /// </summary>
            RightBottom,
            /// <summary>
            /// 锚点位于底部
            /// </summary>
            Bottom,
            /// <summary>
            /// 锚点位于左下角
            /// </summary>
            LeftBottom,
            /// <summary>
            /// 锚点位于左边
            /// </summary>
            Left
        }

        /// <summary>
        /// 绘制的矩形元素
        /// </summary>
        protected PhotoShowRectElement _element = null;
        /// <summary>
        /// 矩形编辑操作器
        /// </summary>
        protected PhotoShowEditManipulator _manipulator = null;
        /// <summary>
        /// 矩形编辑操作器的事件参数
        /// </summary>
        protected PhotoShowEditManipulatorEventArgs _eventArgs = null;

        /// <summary>
        /// 矩形左坐标的初始逻辑坐标
        /// </summary>
        protected double _srcLeft = 0.0;
        /// <summary>
        /// 矩形上坐标的初始逻辑坐标
        /// </summary>
        protected double _srcTop = 0.0;
        /// <summary>
        /// 矩形右坐标的初始逻辑坐标
        /// </summary>
        protected double _srcRight = 0.0;
        /// <summary>
        /// 矩形下坐标的初始逻辑坐标
        /// </summary>
        protected double _srcBottom = 0.0;

        /// <summary>
        /// 操作点的客户区半径
        /// </summary>
        protected internal double _anchorClientRadius = 4;
        /// <summary>
        /// 是否为第一次按下，即添加矩形时，第一次生成时
        /// </summary>
        protected bool _initDown = false;
        /// <summary>
        /// 鼠标按键按下时的逻辑 X 坐标
        /// </summary>
        protected double _mouseDownLogicX = 0.0;
        /// <summary>
        /// 鼠标按键按下时的逻辑 Y 坐标
        /// </summary>
        protected double _mouseDownLogicY = 0.0;
        /// <summary>
        /// 鼠标按键被按下，初始化操作状态，如果为-1，则代表拖动整个矩形，如果大于-1，则代表修改矩形，如果是 -2，则代表操作完成
        /// </summary>
        protected int _operStatu = -2;
        /// <summary>
        /// 鼠标按键按下时的数据左坐标
        /// </summary>
        protected double _mouseDownDataLeft = 0.0;
        /// <summary>
        /// 鼠标按键按下时的数据上坐标
        /// </summary>
        protected double _mouseDownDataTop = 0.0;
        /// <summary>
        /// 鼠标按键按下时的数据右坐标
        /// </summary>
        protected double _mouseDownDataRight = 0.0;
        /// <summary>
        /// 鼠标按键按下时的数据下坐标
        /// </summary>
        protected double _mouseDownDataBottom = 0.0;
        /// <summary>
        /// 鼠标是否处于按下状态
        /// </summary>
        protected bool _mouseIsDown = false;

        /// <summary>
        /// 获取或设置锚点的绘制画刷
        /// </summary>
        protected Brush _anchorBrush = Brushes.Red;
        /// <summary>
        /// 获取或设置锚点的绘制画刷
        /// </summary>
        public Brush AnchorBrush
        {
            get
            {
                return _anchorBrush;
            }
            set
            {
                _anchorBrush = value;
            }
        }

        public override void Renderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // Nothing is drawn until Start has accepted a rectangle element.
            if (_element == null) return;
            Graphics g = e.Graphics;
            // The pressed style is used while a button is held and the selected style otherwise;
            // the handles are painted after it, on top.
            if (_mouseIsDown)
            {
                _element.PressedRenderer(ctrl, e, clip);
            }
            else
            {
                _element.SelectedRenderer(ctrl, e, clip);
            }
            float anchorFloatW = (float)(_anchorClientRadius * 2);
            // The loop runs from LeftTop (0) to Left (7), covering all eight handles and skipping
            // None; it relies on those members being numbered consecutively.
            for (int i = 0; i <= (int)AnchorPositionType.Left; i++)
            {
                AnchorPositionType anchorType = (AnchorPositionType)i;
                double logicX = 0;
                double logicY = 0;
                // Positions come from the current bounds on every paint, so the handles follow the
                // rectangle live during a drag.
                GetAnchorPosition(anchorType, _element._left, _element._top, _element._right, _element._bottom, out logicX, out logicY);
                double clientX = 0;
                double clientY = 0;
                ctrl.LogicToClient(logicX, logicY, out clientX, out clientY);
                // The radius is in client pixels, so handles keep a constant on-screen size
                // whatever the zoom.
                g.FillEllipse(_anchorBrush, (float)(clientX - _anchorClientRadius), (float)(clientY - _anchorClientRadius), anchorFloatW, anchorFloatW);
            }
        }

        public override bool OnMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // Roaming is off for every press; OnKeyDown and OnMouseWheel turn it back on.
            e._allowRoam = false;
            if (e._button != MouseButtons.Left) return false;
            _mouseIsDown = true;
            // The first left press after Start is swallowed with _operStatu left at -2, so it
            // neither edits nor ends the operation.
            if (_initDown)
            {
                _initDown = false;
                return true;
            }
            // Handles are tested before the body, so a press on a handle that also lies inside the
            // bounds resizes rather than moves the rectangle.
            AnchorPositionType anchorType = GetAnchorPositionType(ctrl, e);
            if (anchorType != AnchorPositionType.None)
            {
                _mouseDownLogicX = e._logicX;
                _mouseDownLogicY = e._logicY;
                _mouseDownDataLeft = _element._left;
                _mouseDownDataTop = _element._top;
                _mouseDownDataRight = _element._right;
                _mouseDownDataBottom = _element._bottom;
                // Storing the enum as its integer value (0 to 7) keeps it distinct from the -1
                // body code and the -2 idle code.
                _operStatu = (int)anchorType;
                return true;
            }
            // Hit receives both logical and client coordinates of the press, copied from the
            // event.
            PhotoShowHitPoint pt = new PhotoShowHitPoint();
            pt._logicX = e._logicX;
            pt._logicY = e._logicY;
            pt._clientX = e._clientX;
            pt._clientY = e._clientY;
            if (_element.Hit(ctrl, pt))
            {
                _mouseDownLogicX = e._logicX;
                _mouseDownLogicY = e._logicY;
                // All four bounds are captured for a body drag, so each move is applied to
                // press-time values rather than accumulated.
                _mouseDownDataLeft = _element._left;
                _mouseDownDataTop = _element._top;
                _mouseDownDataRight = _element._right;
                _mouseDownDataBottom = _element._bottom;
                _operStatu = -1;
                return true;
            }
            _operStatu = -2;
            // A press on neither a handle nor the body ends the edit.
            e._operateCompleted = true;
            return true;
        }

        public override bool OnMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // Status -2 means no drag is active, so the move is left unhandled.
            if (_operStatu == -2) return false;
            double offX = e._logicX - _mouseDownLogicX;
            double offY = e._logicY - _mouseDownLogicY;
            if (_operStatu == -1)
            {
                // A body drag shifts every edge by the same offset; e.g. bounds (10, 10, 50, 30),
                // press at (20, 20) and cursor at (25, 18) give (15, 8, 55, 28).
                _element._left = _mouseDownDataLeft + offX;
                _element._top = _mouseDownDataTop + offY;
                _element._right = _mouseDownDataRight + offX;
                _element._bottom = _mouseDownDataBottom + offY;
                return true;
            }
            AnchorPositionType anchor = (AnchorPositionType)_operStatu;
            // Each corner sets one horizontal and one vertical flag, and each edge handle sets
            // exactly one, so Top and Bottom never change left or right, and Left and Right never
            // change top or bottom.
            bool hasLeft = anchor == AnchorPositionType.Left || anchor == AnchorPositionType.LeftTop || anchor == AnchorPositionType.LeftBottom;
            bool hasTop = anchor == AnchorPositionType.Top || anchor == AnchorPositionType.LeftTop || anchor == AnchorPositionType.RightTop;
            bool hasRight = anchor == AnchorPositionType.Right || anchor == AnchorPositionType.RightTop || anchor == AnchorPositionType.RightBottom;
            bool hasBottom = anchor == AnchorPositionType.Bottom || anchor == AnchorPositionType.LeftBottom || anchor == AnchorPositionType.RightBottom;
            double left = 0;
            double right = 0;
            // No anchor sets both hasLeft and hasRight (or both hasTop and hasBottom), so the
            // else-if order loses no case, and exactly one edge per axis moves.
            if (hasLeft)
            {
                left = _mouseDownDataLeft + offX;
                right = _mouseDownDataRight;
            }
            else if (hasRight)
            {
                left = _mouseDownDataLeft;
                right = _mouseDownDataRight + offX;
            }
            else
            {
                // The Top and Bottom handles reach this branch and keep the horizontal edges at
                // their press-time values.
                left = _mouseDownDataLeft;
                right = _mouseDownDataRight;
            }
            double top = 0;
            double bottom = 0;
            if (hasTop)
            {
                top = _mouseDownDataTop + offY;
                bottom = _mouseDownDataBottom;
            }
            else if (hasBottom)
            {
                top = _mouseDownDataTop;
                bottom = _mouseDownDataBottom + offY;
            }
            else
            {
                // The Left and Right handles reach this branch and keep the vertical edges at
                // their press-time values.
                top = _mouseDownDataTop;
                bottom = _mouseDownDataBottom;
            }
            // Min and Max reorder the edges, so dragging an edge past its opposite flips the
            // rectangle instead of inverting it. E.g. left 10 and right 50, with Left dragged by
            // +60, give left 70 and right 50, stored as left 50 and right 70. Because the values
            // come from press time, dragging back restores the original orientation.
            _element._left = Math.Min(left, right);
            _element._top = Math.Min(top, bottom);
            _element._right = Math.Max(left, right);
            _element._bottom = Math.Max(top, bottom);
            return true;
        }

        public override bool OnMouseUp(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // The status is cleared so later moves do nothing until the next press picks a handle
            // or the body.
            _operStatu = -2;
            _mouseIsDown = false;
            return true;
        }

        public override bool OnKeyDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // Any key press turns roaming back on; only Escape is handled, by flagging the
            // operation as cancelled.
            e._allowRoam = true;
            if (e.KeyCode == Keys.Escape)
            {
                e._cancelOperate = true;
                return true;
            }
            return false;
        }

        public override bool OnMouseWheel(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // The wheel re-enables roaming and is left unhandled by this modifier.
            e._allowRoam = true;
            return false;
        }

        public override bool Start(PhotoShowControl ctrl, PhotoShowEditManipulator manipulator, PhotoShowElement element, PhotoShowEditManipulatorEventArgs e)
        {
            // The cast gives null for any other element type, so _element is cleared and Start
            // returns false.
            _element = element as PhotoShowRectElement;
            if (_element == null) return false;
            // This snapshot is taken once per Start, so cancelling undoes every drag since then.
            _srcLeft = _element._left;
            _srcTop = _element._top;
            _srcRight = _element._right;
            _srcBottom = _element._bottom;
            _manipulator = manipulator;
            _eventArgs = e;
            // The press that began the edit is swallowed by OnMouseDown.
            _initDown = true;
            _operStatu = -2;
            return true;
        }

        public override PhotoShowElement GetElement()
        {
            return _element;
        }

        public override void CancelCompletedCallback(PhotoShowControl ctrl)
        {
            // Restores the Start snapshot; Start must have succeeded, because _element is
            // dereferenced.
            _element._left = _srcLeft;
            _element._top = _srcTop;
            _element._right = _srcRight;
            _element._bottom = _srcBottom;
        }

        /// <summary>
        /// 根据鼠标位置获取客户区锚点
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public AnchorPositionType GetAnchorPositionType(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // The fixed pixel radius is turned into a squared logical radius; e.g. 4 pixels at
            // zoom 2 is 2 logical units, threshold 4.
            double anchorRadius = Math.Pow(_anchorClientRadius / ctrl._zoomFactor, 2);
            // The first handle within range in enum order wins, so on a tiny rectangle whose
            // handles overlap, LeftTop beats Top, and so on.
            for (int i = 0; i <= (int)AnchorPositionType.Left; i++)
            {
                AnchorPositionType anchorType = (AnchorPositionType)i;
                double logicX = 0;
                double logicY = 0;
                GetAnchorPosition(anchorType, _element._left, _element._top, _element._right, _element._bottom, out logicX, out logicY);
                if (Math.Pow(e._logicX - logicX, 2) + Math.Pow(e._logicY - logicY, 2) <= anchorRadius)
                {
                    return anchorType;
                }
            }
            return AnchorPositionType.None;
        }

        /// <summary>
        /// 获取锚点的逻辑坐标
        /// </summary>
        /// <param name="anchorType"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="bottom"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool GetAnchorPosition(AnchorPositionType anchorType, double left, double top, double right, double bottom, out double x, out double y)
        {
            // Corners return the matching corner, and edge handles return the midpoint of their
            // edge; e.g. bounds (10, 20, 50, 60) put Top at (30, 20) and Right at (50, 40).
            bool result = false;
            switch (anchorType)
            {
                case AnchorPositionType.LeftTop:
                    x = left;
                    y = top;
                    result = true;
                    break;
                case AnchorPositionType.Top:
                    x = (left + right) * 0.5;
                    y = top;
                    result = true;
                    break;
                case AnchorPositionType.RightTop:
                    x = right;
                    y = top;
                    result = true;
                    break;
                case AnchorPositionType.Right:
                    x = right;
                    y = (top + bottom) * 0.5;
                    result = true;
                    break;
                case AnchorPositionType.RightBottom:
                    x = right;
                    y = bottom;
                    result = true;
                    break;
                case AnchorPositionType.Bottom:
                    x = (left + right) * 0.5;
                    y = bottom;
                    result = true;
                    break;
                case AnchorPositionType.LeftBottom:
                    x = left;
                    y = bottom;
                    result = true;
                    break;
                case AnchorPositionType.Left:
                    x = left;
                    y = (top + bottom) * 0.5;
                    result = true;
                    break;
                // None and any cast value outside 0 to 7 yield (0, 0) and false. Both callers in
                // this class pass only 0 to 7 and ignore the result.
                default:
                    x = 0.0;
                    y = 0.0;
                    result = false;
                    break;
            }
            return result;
        }
    }
}
