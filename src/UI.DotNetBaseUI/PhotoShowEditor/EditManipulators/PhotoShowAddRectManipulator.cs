using System;
using System.Drawing;
using System.Windows.Forms;
using UI.DotNetBaseUI.PhotoShowEditor.Elements;

namespace UI.DotNetBaseUI.PhotoShowEditor.EditManipulators
{
    /// <summary>
    /// Captures an axis-aligned rectangle, in logical coordinates, from two Ctrl+left clicks at
    /// opposite corners. _mouseDownCount tracks progress: at 0 a click stores the first corner, and
    /// after that a click stores the second corner and flags completion. Renderer draws a rubber
    /// band from the first corner to the cursor, then the fixed rectangle. Both callbacks reset the
    /// corners and the count, so SetData must run before OperateCompletedCallback.
    /// </summary>
    public class PhotoShowAddRectManipulator : PhotoShowEditManipulator
    {
        /// <summary>
        ///     获取或设置绘画时使用的画笔
        /// </summary>
        public Pen DrawPen
        {
            get { return _drawPen; }
            set { _drawPen = value; }
        }

        /// <summary>
        ///     设置到要添加的矩形
        /// </summary>
        /// <param name="element">矩形元素</param>
        public virtual bool SetData(PhotoShowRectElement element)
        {
            // After the second click the count is 2; at 0 or 1 the second corner is not yet set,
            // so nothing is copied.
            if (_mouseDownCount <= 1) return false;
            // Corners are normalised whichever way they were clicked: clicks at (10,40) then (2,5)
            // give left 2, right 10, top 5, bottom 40.
            double left = Math.Min(_x1, _x2);
            double right = Math.Max(_x1, _x2);
            double top = Math.Min(_y1, _y2);
            double bottom = Math.Max(_y1, _y2);
            element._left = left;
            element._right = right;
            element._top = top;
            element._bottom = bottom;
            return true;
        }

        public override bool StartMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (e._button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                // Resetting the count here makes the next StopMouseDown store the first corner,
                // whatever earlier state remains.
                _mouseDownCount = 0;
                e._canOperate = true; //操作可以开始
            }
            return false;
        }

        public override bool StopMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (e._button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                if (_mouseDownCount == 0)
                {
                    _x1 = e._logicX;
                    _y1 = e._logicY;
                }
                else
                {
                    _x2 = e._logicX;
                    _y2 = e._logicY;
                    e._operateCompleted = true; //操作完成
                }
                // The count rises after the store, so at 1 the next click takes the else branch
                // and sets the second corner.
                _mouseDownCount++;
                return true;
            }
            return false;
        }

        public override bool StopMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (_startEventType == PhotoShowControlEventType.MouseDown) return true;
            return false;
        }

        public override bool StopKeyDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) //按下ESC键
            {
                e._cancelOperate = true;
                return true;
            }
            return false;
        }

        public override void CancelCompletedCallback(PhotoShowControl ctrl)
        {
            _x1 = _x2 = _y1 = _y2 = 0;
            _mouseDownCount = 0;
        }

        public override object OperateCompletedCallback(PhotoShowControl ctrl)
        {
            _x1 = _x2 = _y1 = _y2 = 0;
            _mouseDownCount = 0;
            return null;
        }

        public override void Renderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // With only the first corner set, the cursor stands in for the second corner.
            if (_mouseDownCount == 1)
            {
                double x1, y1;
                ctrl.LogicToClient(_x1, _y1, out x1, out y1);
                PointF point2 = ctrl.PointToClient(Control.MousePosition);
                // Min/max keeps width and height non-negative whichever side of the first corner
                // the cursor is on.
                double left = Math.Min(x1, point2.X);
                double right = Math.Max(x1, point2.X);
                double top = Math.Min(y1, point2.Y);
                double bottom = Math.Max(y1, point2.Y);
                e.Graphics.DrawRectangle(_drawPen, (float) left, (float) top,
                    (float) (right - left), (float) (bottom - top));
            }
            else
            {
                // Otherwise both stored corners are converted to client coordinates and drawn.
                double x1, y1;
                ctrl.LogicToClient(_x1, _y1, out x1, out y1);
                double x2, y2;
                ctrl.LogicToClient(_x2, _y2, out x2, out y2);
                double left = Math.Min(x1, x2);
                double right = Math.Max(x1, x2);
                double top = Math.Min(y1, y2);
                double bottom = Math.Max(y1, y2);
                e.Graphics.DrawRectangle(_drawPen, (float) left, (float) top,
                    (float) (right - left), (float) (bottom - top));
            }
        }

        public override string ToString()
        {
            return "添加矩形，按住Ctrl键，鼠标左键点击一下添加一个对角线点，再点击一下添加另一个对角线点";
        }

        /// <summary>
        /// Logical coordinates of the two diagonal corners; both callbacks reset them to 0.
        /// </summary>
        protected double _x1, _y1, _x2, _y2;
        protected int _mouseDownCount;
        protected Pen _drawPen = Pens.Red;
    }
}
