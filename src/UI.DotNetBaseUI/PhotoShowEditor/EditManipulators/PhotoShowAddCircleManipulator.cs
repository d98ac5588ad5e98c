/*
 * Lets the user draw a circle with two Ctrl+left clicks. The first click fixes the centre in
 * logical coordinates. The second sets the radius as the logical distance from that centre and
 * flags the operation as complete. The click count in _mouseDownCount drives both StopMouseDown
 * and Renderer, so it is reset whenever an operation starts, is cancelled or completes. Between
 * the two clicks Renderer draws a preview circle that follows the cursor, and Escape cancels
 * through StopKeyDown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UI.DotNetBaseUI.PhotoShowEditor.ElementModifiers;
using UI.DotNetBaseUI.PhotoShowEditor.Elements;

namespace UI.DotNetBaseUI.PhotoShowEditor.EditManipulators
{
    /// <summary>
    /// 添加圆形状操作器
    /// </summary>
	public class PhotoShowAddCircleManipulator : PhotoShowEditManipulator
    {
        /// <summary>
        /// 绘制画笔
        /// </summary>
        protected Pen _drawPen = Pens.Red;
        /// <summary>
        /// 获取或设置绘制画笔
        /// </summary>
        public Pen DrawPen
        {
            get
            {
                return _drawPen;
            }
            set
            {
                _drawPen = value;
            }
        }

        /// <summary>
        /// 鼠标下压次数
        /// </summary>
        protected int _mouseDownCount = 0;
        /// <summary>
        /// 圆形中心点的逻辑 X 坐标
        /// </summary>
        protected double _centerX = 0.0;
        /// <summary>
        /// 圆形中心点的逻辑 Y 坐标
        /// </summary>
        protected double _centerY = 0.0;
        /// <summary>
        /// 圆形半径的逻辑长度
        /// </summary>
        protected double _radius = 0.0;

        public override bool StartMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // The modifier test is an exact equality, so Ctrl held together with Shift or Alt
            // neither starts nor continues the circle.
            if (e._button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                // The count is reset here, so a fresh Ctrl+click always starts again at the centre
                // step even if an earlier circle was left half-done.
                _mouseDownCount = 0;
                e._canOperate = true;
            }
            return false;
        }

        public override bool StopMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (e._button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                // _mouseDownCount is 0 before the centre is set, 1 after the centre click and 2
                // after the radius click.
                if (_mouseDownCount == 0)
                {
                    _centerX = e._logicX;
                    _centerY = e._logicY;

                }
                else
                {
                    // The radius is the Euclidean distance in logical units; e.g. centre (10, 20)
                    // and a second click at (13, 24) give sqrt(9 + 16) = 5.
                    _radius = Math.Sqrt(Math.Pow(e._logicX - _centerX, 2) + Math.Pow(e._logicY - _centerY, 2));
                    e._operateCompleted = true;
                }
                // The count is incremented after both branches, so any further click while the
                // operation is still open lands in the radius branch again and recomputes the
                // radius.
                _mouseDownCount++;
                return true;
            }
            return false;
        }

        public override bool StopMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (_startEventType == PhotoShowControlEventType.MouseDown) { return true; }
            return false;
        }

        public override bool StopKeyDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e._cancelOperate = true;
                return true;
            }
            return false;
        }

        public override void CancelCompletedCallback(PhotoShowControl ctrl)
        {
            // Both callbacks clear the same state so the next Ctrl+click begins at the centre
            // step; OperateCompletedCallback returns null and builds no element itself.
            _centerX = 0.0;
            _centerY = 0.0;
            _radius = 0.0;
            _mouseDownCount = 0;
        }

        public override object OperateCompletedCallback(PhotoShowControl ctrl)
        {
            _centerX = 0.0;
            _centerY = 0.0;
            _radius = 0.0;
            _mouseDownCount = 0;
            return null;
        }

        public override void Renderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            if (_mouseDownCount == 1)
            {
                double clientX = 0.0;
                double clientY = 0.0;
                // The preview measures the distance between the centre mapped to client space and
                // the live cursor in client space, so the radius is already in pixels and needs no
                // zoom scaling.
                ctrl.LogicToClient(_centerX, _centerY, out clientX, out clientY);
                PointF mousePosition = ctrl.PointToClient(Control.MousePosition);
                double clientRadius = Math.Sqrt(Math.Pow(mousePosition.X - clientX, 2) + Math.Pow(mousePosition.Y - clientY, 2));
                double drawLeft = clientX - clientRadius;
                double drawTop = clientY - clientRadius;
                double drawWH = clientRadius * 2;
                e.Graphics.DrawEllipse(_drawPen, (float)drawLeft, (float)drawTop, (float)drawWH, (float)drawWH);
                return;
            }
            else if (_mouseDownCount == 2)
            {
                double clientX = 0;
                double clientY = 0;
                ctrl.LogicToClient(_centerX, _centerY, out clientX, out clientY);
                // After the second click the stored logical radius is scaled by ctrl._zoomFactor;
                // e.g. radius 5 at zoom 2 draws a 10-pixel radius inside a 20 by 20 box around the
                // client centre.
                double clientRadius = _radius * ctrl._zoomFactor;
                double drawLeft = clientX - clientRadius;
                double drawTop = clientY - clientRadius;
                double drawWH = clientRadius * 2;
                e.Graphics.DrawEllipse(_drawPen, (float)drawLeft, (float)drawTop, (float)drawWH, (float)drawWH);
            }
        }

        public override string ToString()
        {
            return "添加圆，按住Ctrl键，鼠标左键点击一下添加圆心，再点击一下添加圆上一点";
        }
    }
}
