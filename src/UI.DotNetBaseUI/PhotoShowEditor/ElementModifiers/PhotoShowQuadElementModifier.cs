/*
 * Edits a four-vertex element interactively. Start snapshots its vertices. OnMouseDown decides
 * whether a press grabs a vertex handle, the body of the quad or nothing, and records that choice
 * in _operStatu. OnMouseMove then rewrites the element's _xArr and _yArr from values captured at
 * press time plus the cursor offset, and OnMouseUp clears the choice. A press outside the shape
 * marks the operation complete, Escape marks it cancelled, and CancelCompletedCallback restores
 * the vertices copied in Start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UI.DotNetBaseUI.PhotoShowEditor.Elements;
using UI.DotNetBaseUI.Utils;

namespace UI.DotNetBaseUI.PhotoShowEditor.ElementModifiers
{
    /// <summary>
    /// 四边形修改器
    /// </summary>
	public class PhotoShowQuadElementModifier : PhotoShowElementModifier
    {
        /// <summary>
        /// 元素
        /// </summary>
        protected PhotoShowQuadElement _element = null;
        /// <summary>
        /// 操作器
        /// </summary>
        protected PhotoShowEditManipulator _manipulator = null;
        /// <summary>
        /// 操作器事件参数
        /// </summary>
        protected PhotoShowEditManipulatorEventArgs _eventArgs = null;
        /// <summary>
        /// 元素初始四个顶点的逻辑 X 坐标
        /// </summary>
        protected internal double[] _srcXArr = new double[4];
        /// <summary>
        /// 元素初始四个顶点的逻辑 Y 坐标
        /// </summary>
        protected internal double[] _srcYArr = new double[4];

        /// <summary>
        /// 操作点的客户区半径
        /// </summary>
        protected internal double _anchorClientRadius = 4;
        /// <summary>
        /// 是否为第一次按下，即添加四边形时，第一次生成时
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
        /// 鼠标操作状态，-2 指无操作，-1 指操作整个四边形实体，0-3 指操作对应顶点
        /// </summary>
        protected int _operStatu = -2;
        /// <summary>
        /// 鼠标操作点的数据 X 坐标
        /// </summary>
        protected double _mouseDownDataX = 0.0;
        /// <summary>
        /// 鼠标操作点的数据 Y 坐标
        /// </summary>
        protected double _mouseDownDataY = 0.0;
        /// <summary>
        /// 鼠标是否处于按下状态
        /// </summary>
        protected bool _mouseIsDown = false;
        /// <summary>
        /// 鼠标按键按下时的元素四个点的数据 X 坐标
        /// </summary>
        protected double[] _mouseDownDataXArr = new double[4];
        /// <summary>
        /// 鼠标按键按下时的元素四个点的数据 Y 坐标
        /// </summary>
        protected double[] _mouseDownDataYArr = new double[4];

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

        public override bool Start(PhotoShowControl ctrl, PhotoShowEditManipulator manipulator, PhotoShowElement element, PhotoShowEditManipulatorEventArgs e)
        {
            // For any other element type the cast gives null, _element becomes null and Start
            // returns false.
            _element = element as PhotoShowQuadElement;
            if (_element == null) return false;
            // These are value copies into the modifier's own arrays, so later edits to the element
            // do not change the snapshot that cancel restores.
            Array.Copy(_element._xArr, _srcXArr, 4);
            Array.Copy(_element._yArr, _srcYArr, 4);
            _manipulator = manipulator;
            _eventArgs = e;
            // The next left press is swallowed by OnMouseDown, so the press that began the edit
            // does not also hit-test or end it.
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
            // Restores every vertex to the Start snapshot, which undoes all drags made since
            // Start, not only the last one. Start must have succeeded, because _element is
            // dereferenced here.
            Array.Copy(_srcXArr, _element._xArr, 4);
            Array.Copy(_srcYArr, _element._yArr, 4);
        }

        public int GetAnchorPointIndex(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // The handle radius is fixed in client pixels, so dividing by the zoom factor gives a
            // logical radius. It is squared so squared distances can be compared without a square
            // root; e.g. 4 pixels at zoom 2 is 2 logical units, threshold 4.
            double radius = Math.Pow(_anchorClientRadius / ctrl._zoomFactor, 2);
            // Vertices are tested in index order and the first within range wins, so when handles
            // overlap the lower index is chosen; -1 means no handle was hit.
            for (int i = 0; i < 4; i++)
            {
                if (Math.Pow(e._logicX - _element._xArr[i], 2) + Math.Pow(e._logicY - _element._yArr[i], 2) <= radius)
                {
                    return i;
                }
            }

            return -1;
        }

        public override bool OnMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // Roaming is switched off for every press, including non-left presses that are then
            // ignored; OnKeyDown and OnMouseWheel switch it back on.
            e._allowRoam = false;
            if (e._button != MouseButtons.Left) return false;
            _mouseIsDown = true;
            // The first left press after Start is consumed and leaves _operStatu at -2, so it
            // neither drags anything nor ends the operation.
            if (_initDown)
            {
                _initDown = false;
                return true;
            }
            // Handles are checked before the body, so a press on a vertex handle that also lies
            // inside the quad moves only that vertex.
            int hitPointIndex = GetAnchorPointIndex(ctrl, e);
            if (hitPointIndex != -1)
            {
                _mouseDownLogicX = e._logicX;
                _mouseDownLogicY = e._logicY;
                // Storing both the press point and the vertex lets OnMouseMove keep the grab
                // offset instead of snapping the vertex's centre to the cursor.
                _mouseDownDataX = _element._xArr[hitPointIndex];
                _mouseDownDataY = _element._yArr[hitPointIndex];
                _operStatu = hitPointIndex;
                return true;
            }
            bool hitResult = MathUtil.PointInPolygon(e._logicX, e._logicY, (t) =>
            {
                return _element._xArr[t];
            }, (t) =>
            {
                return _element._yArr[t];
            }, 4);
            if (hitResult)
            {
                _mouseDownLogicX = e._logicX;
                _mouseDownLogicY = e._logicY;
                // The whole quad is snapshotted so each move is computed from press-time positions
                // rather than accumulated step by step.
                Array.Copy(_element._xArr, _mouseDownDataXArr, 4);
                Array.Copy(_element._yArr, _mouseDownDataYArr, 4);
                _operStatu = -1;
            }
            else
            {
                _operStatu = -2;
                // A press on neither a handle nor the body ends the edit.
                e._operateCompleted = true;
            }
            return true;
        }

        public override bool OnMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // Status -2 means no drag is active, so the move is not handled.
            if (_operStatu == -2) return false;
            if (_operStatu == -1)
            {
                // All four vertices shift by the same logical offset from their press-time
                // positions; e.g. pressing at (50, 50) and moving to (53, 48) shifts each vertex
                // by (3, -2).
                double offXVal = e._logicX - _mouseDownLogicX;
                double offYVal = e._logicY - _mouseDownLogicY;
                for (int i = 0; i < 4; i++)
                {
                    _element._xArr[i] = _mouseDownDataXArr[i] + offXVal;
                    _element._yArr[i] = _mouseDownDataYArr[i] + offYVal;
                }
                return true;
            }
            // Here _operStatu is a vertex index from 0 to 3. E.g. vertex (100, 100), press at
            // (102, 99) and cursor at (112, 109) give (110, 110).
            _element._xArr[_operStatu] = (e._logicX - _mouseDownLogicX + _mouseDownDataX);
            _element._yArr[_operStatu] = (e._logicY - _mouseDownLogicY + _mouseDownDataY);
            return true;
        }

        public override bool OnMouseUp(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // With the status cleared, further moves are ignored until the next press chooses a
            // new target.
            _operStatu = -2;
            _mouseIsDown = false;
            return true;
        }

        public override bool OnKeyDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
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
            e._allowRoam = true;
            return false;
        }

        public override void Renderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            if (_element == null) return;
            Graphics g = e.Graphics;
            float anchorFloatW = (float)(_anchorClientRadius * 2);
            // The element is drawn in pressed style while a button is held and in selected style
            // otherwise; the handles are drawn afterwards so they sit on top.
            if (_mouseIsDown)
            {
                _element.PressedRenderer(ctrl, e, clip);
            }
            else
            {
                _element.SelectedRenderer(ctrl, e, clip);
            }
            for (int i = 0; i < 4; i++)
            {
                double clientX = 0;
                double clientY = 0;
                ctrl.LogicToClient(_element._xArr[i], _element._yArr[i], out clientX, out clientY);
                // Each handle is centred on its vertex's client position with a radius in pixels,
                // so it keeps the same on-screen size at any zoom, matching the zoom-scaled hit
                // test in GetAnchorPointIndex.
                g.FillEllipse(_anchorBrush, (float)(clientX - _anchorClientRadius), (float)(clientY - _anchorClientRadius), anchorFloatW, anchorFloatW);
            }
        }
    }
}
