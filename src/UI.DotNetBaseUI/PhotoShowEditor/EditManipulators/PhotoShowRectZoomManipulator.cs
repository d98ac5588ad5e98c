/*
 * Zooms the view to a dragged rectangle. A Ctrl+left press allows the operation, and StopMouseDown
 * records the press point in logical coordinates. On a left-button release, StopMouseUp takes the
 * release point, normalises the two corners, passes them to ctrl.ResetLogicRect and flags
 * completion. Escape cancels. Renderer draws a rubber band from the press point to the live
 * cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor.EditManipulators
{
    public class PhotoShowRectZoomManipulator : PhotoShowEditManipulator
    {
        protected double _x1, _y1, _x2, _y2;
        protected Pen _drawPen = Pens.Red;

        /// <summary>
        ///     获取或设置绘画时使用的画笔
        /// </summary>
        public Pen DrawPen
        {
            get { return _drawPen; }
            set { _drawPen = value; }
        }

        public override bool StartMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (e._button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                e._canOperate = true; //操作可以开始
            }
            return false;
        }

        public override bool StopMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // Any mouse-down of an operation begun by a mouse down stores the first corner; the
            // button is not checked here.
            if (_startEventType == PhotoShowControlEventType.MouseDown)
            {
                _x1 = e._logicX;
                _y1 = e._logicY;
                return true;
            }
            return false;
        }

        public override bool StopMouseUp(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (_startEventType == PhotoShowControlEventType.MouseDown && e._button == MouseButtons.Left)
            {
                _x2 = e._logicX;
                _y2 = e._logicY;
                // Normalised corners: press at (8,3) and release at (2,9) give left 2, right 8,
                // top 3, bottom 9.
                double left = Math.Min(_x1, _x2);
                double right = Math.Max(_x1, _x2);
                double top = Math.Min(_y1, _y2);
                double bottom = Math.Max(_y1, _y2);
                ctrl.ResetLogicRect(left, top, right, bottom, 2, 2);
                e._operateCompleted = true; //操作完成
                return true;
            }
            return false;
        }

        public override bool StopMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // Every move during the drag returns true; Renderer reads the live cursor position.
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
            // Both callbacks zero the corners; Renderer draws from whatever _x1/_y1 hold.
            _x1 = _x2 = _y1 = _y2 = 0;
        }

        public override object OperateCompletedCallback(PhotoShowControl ctrl)
        {
            _x1 = _x2 = _y1 = _y2 = 0;
            return null;
        }

        public override void Renderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            double x1,y1;
            // The stored first corner goes from logical to client coordinates, and the cursor from
            // screen to client coordinates, so both are in the same space.
            ctrl.LogicToClient(_x1, _y1, out x1, out y1);
            PointF point2 = ctrl.PointToClient(Control.MousePosition);
            double left = Math.Min(x1, point2.X);
            double right = Math.Max(x1, point2.X);
            double top = Math.Min(y1, point2.Y);
            double bottom = Math.Max(y1, point2.Y);
            e.Graphics.DrawRectangle(_drawPen, (float)left, (float)top,
                                     (float)(right - left), (float)(bottom - top));
        }
    }
}
