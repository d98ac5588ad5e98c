/*
 * Collects a quadrilateral's four corners, in logical coordinates, one Ctrl+left click at a time,
 * and draws a live preview while it does. StartMouseDown only marks the operation as able to
 * start. Each StopMouseDown then appends a corner and flags completion on the fourth, and Escape
 * cancels. Both the completion and the cancel callbacks empty the corner lists, so SetData must
 * copy the corners into an element before OperateCompletedCallback runs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UI.DotNetBaseUI.PhotoShowEditor.Elements;

namespace UI.DotNetBaseUI.PhotoShowEditor.EditManipulators
{
    public class PhotoShowAddQuadManipulator : PhotoShowEditManipulator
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
        ///     设置到要添加的四边形
        /// </summary>
        /// <param name="element">四边形元素</param>
        public virtual bool SetData(PhotoShowQuadElement element)
        {
            // Returns false unless exactly four corners are held; once a callback has cleared the
            // lists the count is 0, so the call fails.
            if (_logicXList.Count != 4) return false;
            for (int i = 0; i < 4; i++)
            {
                // Both lists are appended together on each click, so index i pairs the X and Y of
                // the same click.
                element._xArr[i] = _logicXList[i]; //4个角点的X坐标
                element._yArr[i] = _logicYList[i]; //4个角点的Y坐标
            }
            return true;
        }

        public override bool StartMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // The equality test means Ctrl must be the only modifier held; with Ctrl+Shift the
            // operation does not start.
            if (e._button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                e._canOperate = true; //操作可以开始
            }
            // No corner is recorded here; corners are only added in StopMouseDown.
            return false;
        }

        public override bool StopMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (e._button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                _logicXList.Add(e._logicX);
                _logicYList.Add(e._logicY);
                // The fourth click flags completion. Renderer also copes with more than four
                // points by drawing only the first four.
                if (_logicXList.Count == 4) e._operateCompleted = true; //操作完成
                return true;
            }
            return false;
        }

        public override bool StopMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // Returns true for every move during an operation begun by a mouse down; the preview
            // in Renderer follows the live cursor position.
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
            _logicXList.Clear();
            _logicYList.Clear();
        }

        public override object OperateCompletedCallback(PhotoShowControl ctrl)
        {
            _logicXList.Clear();
            _logicYList.Clear();
            return null;
        }

        public override void Renderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // Preview cases: with 0 points nothing is drawn, with 1–2 an open line runs to the
            // cursor, with 3 a closed shape uses the cursor as the fourth corner, and with 4 or
            // more the finished quad is drawn.
            int count = _logicXList.Count;
            if (count == 0) return;
            if (count >= 4) //已经有4个角点了
            {
                PointF[] points = new PointF[4];
                for (int i = 0; i < 4; i++)
                {
                    double x, y;
                    ctrl.LogicToClient(_logicXList[i], _logicYList[i], out x, out y);
                    points[i].X = (float) x;
                    points[i].Y = (float) y;
                }
                e.Graphics.DrawPolygon(_drawPen, points);
            }
            else if (count == 3)
            {
                PointF[] pts = new PointF[4];
                for (int i = 0; i < 3; i++)
                {
                    double x, y;
                    ctrl.LogicToClient(_logicXList[i], _logicYList[i], out x, out y);
                    pts[i].X = (float) x;
                    pts[i].Y = (float) y;
                }
                // Control.MousePosition is in screen coordinates; PointToClient brings it into the
                // same client space that LogicToClient returns.
                pts[3] = ctrl.PointToClient(Control.MousePosition);
                e.Graphics.DrawPolygon(_drawPen, pts);
            }
            else
            {
                // For example, with count 2 the array holds 3 points: two corners plus the cursor,
                // drawn as two connected segments.
                PointF[] pts = new PointF[count + 1];
                for (int i = 0; i < count; i++)
                {
                    double x, y;
                    ctrl.LogicToClient(_logicXList[i], _logicYList[i], out x, out y);
                    pts[i].X = (float) x;
                    pts[i].Y = (float) y;
                }
                pts[count] = ctrl.PointToClient(Control.MousePosition);
                e.Graphics.DrawLines(_drawPen, pts);
            }
        }

        public override string ToString()
        {
            return "添加四边形，按住Ctrl键，鼠标左键每点击一下添加一个角点";
        }

        protected List<double> _logicXList = new List<double>();
        protected List<double> _logicYList = new List<double>();
        protected Pen _drawPen = Pens.Red;
    }
}
