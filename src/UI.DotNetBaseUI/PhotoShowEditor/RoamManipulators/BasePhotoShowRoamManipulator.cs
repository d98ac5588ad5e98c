/*
 * Default view navigation for a PhotoShowControl: left-drag pans, the wheel zooms around the
 * pointer, Control or Shift with the wheel scrolls by a tenth of the view, and W, A, S, D nudge
 * the view. Each Start hook decides whether to begin by setting _isStart. Each Stop hook acts only
 * when _startEventType names the matching gesture, and it changes the control's _offsetX, _offsetY
 * or zoom directly. A drag spans mouse down, move and up, a wheel step finishes in one call, and a
 * key gesture runs from key down to key up. Finishing sets _operateCompleted, and
 * OperateCompletedCallback clears it.
 */
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor.RoamManipulators
{
    //基础漫游操作者
    // 鼠标拖动
    // 鼠标滚轮
    // 键盘上下移动
    public class BasePhotoShowRoamManipulator : PhotoShowRoamManipulator
    {
        #region 字段

        /// <summary>
        /// Written as a float literal, so the stored double is the float-rounded value near 0.95.
        /// At zoom 2.0 a wheel-down asks for about 1.9.
        /// </summary>
        protected internal double _minMouseWheelMultiply = 0.95f; //鼠标滚轮单次缩小后缩放系数，1就是保持当前大小，0就是变为无限小
        /// <summary>
        /// At zoom 2.0 a wheel-up asks for about 2.1.
        /// </summary>
        protected internal double _maxMouseWheelMultiply = 1.05f; //鼠标滚轮单次放大后缩放系数，1就是保持当前大小，无限大就是变为无限大注意，一定要大于1

        /// <summary>
        /// Drag anchor: the client position of the press and the control offset at that moment.
        /// Each move is measured from this start point rather than from the previous move.
        /// </summary>
        protected double _mouseDownX;
        protected double _mouseDownY;
        protected double _mouseDownOffsetX;
        protected double _mouseDownOffsetY;

        #endregion



        #region 继承

        public override void StartMouseDown(PhotoShowControl ctrl, MouseEventArgs e)
        {
            // The test is for exactly Control. Control+Shift gives Control|Shift, which is not
            // equal to Keys.Control, so a drag still starts.
            _isStart = ctrl._image != null && e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Control;
        }

        public override bool StopMouseDown(PhotoShowControl ctrl, MouseEventArgs e)
        {
            if (_startEventType == PhotoShowControlEventType.MouseDown)
            {
                _mouseDownX = e.X;
                _mouseDownY = e.Y;

                _mouseDownOffsetX = ctrl._offsetX;
                _mouseDownOffsetY = ctrl._offsetY;

                // Records the anchor and shows the hand cursor only when the running gesture began
                // on a mouse press.
                ctrl.Cursor = Cursors.Hand;
                return true;
            }
            return false;
        }

        public override bool StopMouseMove(PhotoShowControl ctrl, MouseEventArgs e)
        {
            if (_startEventType == PhotoShowControlEventType.MouseDown)
            {
                double currentMouseX = e.X;
                double currentMouseY = e.Y;

                double differentMouseX = currentMouseX - _mouseDownX;
                double differentMouseY = currentMouseY - _mouseDownY;

                // Client pixels are divided by the zoom. At zoom 2, a 40-pixel move to the right
                // sets the offset to the press-time offset plus 20. Recomputing from the anchor
                // avoids summing per-move deltas.
                ctrl._offsetX = _mouseDownOffsetX + differentMouseX / ctrl._zoomFactor;
                ctrl._offsetY = _mouseDownOffsetY + differentMouseY / ctrl._zoomFactor;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ends the drag: restores the default cursor, clears _isStart and marks the gesture
        /// complete.
        /// </summary>
        public override bool StopMouseUp(PhotoShowControl ctrl, MouseEventArgs e)
        {
            if (_startEventType == PhotoShowControlEventType.MouseDown)
            {
                ctrl.Cursor = Cursors.Default;
                _isStart = false;
                _operateCompleted = true;
                return true;
            }
            return false;
        }

        public override void StartMouseWheel(PhotoShowControl ctrl, MouseEventArgs e)
        {
            // Any wheel turn over a loaded image starts an operation, whatever modifier keys are
            // held.
            _isStart = ctrl._image != null;
        }

        public override bool StopMouseWheel(PhotoShowControl ctrl, MouseEventArgs e)
        {
            if (_startEventType == PhotoShowControlEventType.MouseWheel)
            {
                // Again an exact match: Control+Shift fits neither branch and falls through to
                // zoom.
                if (Control.ModifierKeys == Keys.Control)
                {
                    if (e.Delta > 0)
                    {
                        // Scrolls a tenth of the client height in logic units; a 600-pixel height
                        // at zoom 2 gives 30. A positive delta adds, and a zero or negative delta
                        // subtracts.
                        double sizeHeight = ctrl.ClientSize.Height * 0.1 / ctrl._zoomFactor;

                        ctrl._offsetY += sizeHeight;
                    }
                    else
                    {
                        double sizeHeight = ctrl.ClientSize.Height * 0.1 / ctrl._zoomFactor;

                        ctrl._offsetY -= sizeHeight;
                    }
                }
                else if (Control.ModifierKeys == Keys.Shift)
                {
                    if (e.Delta > 0)
                    {
                        double sizeWidth = ctrl.ClientSize.Width * 0.1 / ctrl._zoomFactor;
                        ctrl._offsetX += sizeWidth;
                    }
                    else
                    {
                        double sizeWidth = ctrl.ClientSize.Width * 0.1 / ctrl._zoomFactor;
                        ctrl._offsetX -= sizeWidth;
                    }
                }
                else
                {
                    // The zoom target is the current factor times the max or min multiplier. It is
                    // passed to ResetZoom together with the client mouse position.
                    double mouseLocationX = e.X;
                    double mouseLocationY = e.Y;

                    if (e.Delta > 0)
                    {
                        ctrl.ResetZoom(mouseLocationX, mouseLocationY, _maxMouseWheelMultiply * ctrl._zoomFactor);
                    }
                    else
                    {
                        ctrl.ResetZoom(mouseLocationX, mouseLocationY, _minMouseWheelMultiply * ctrl._zoomFactor);
                    }
                }
                // The wheel gesture starts and finishes within this one call.
                _isStart = false;
                _operateCompleted = true;
                return true;
            }
            return false;
        }

        public override void StartKeyDown(PhotoShowControl ctrl, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            // Only W, S, A and D start a key gesture; any other key clears _isStart.
            switch (key)
            {
                case Keys.W:
                case Keys.S:
                case Keys.A:
                case Keys.D:
                    _isStart = true;
                    break;
                default:
                    _isStart = false;
                    break;
            }
        }

        public override bool StopKeyDown(PhotoShowControl ctrl, KeyEventArgs e)
        {
            if (_startEventType == PhotoShowControlEventType.KeyDown)
            {
                switch (e.KeyCode)
                {
                    case Keys.W:
                        // Each press moves 1/zoom logic units, the same as one client pixel in the
                        // drag math; at zoom 4 that is 0.25. W and A decrease the offsets, while S
                        // and D increase them.
                        ctrl._offsetY -= 1.0 / ctrl._zoomFactor;
                        break;
                    case Keys.S:
                        ctrl._offsetY += 1.0 / ctrl._zoomFactor;
                        break;
                    case Keys.A:
                        ctrl._offsetX -= 1.0 / ctrl._zoomFactor;
                        break;
                    case Keys.D:
                        ctrl._offsetX += 1.0 / ctrl._zoomFactor;
                        break;
                }
                // Returns true for any key while a key gesture is running, including keys other
                // than W, S, A, D, which leave the offsets unchanged.
                return true;
            }
            return false;
        }

        public override bool StopKeyUp(PhotoShowControl ctrl, KeyEventArgs e)
        {
            // Any key release ends a key gesture, not only the release of the key that started it.
            if (_startEventType == PhotoShowControlEventType.KeyDown)
            {
                _isStart = false;
                _operateCompleted = true;
                return true;
            }
            return false;
        }

        public override void AbortOperate()
        {
            // Clears both flags and leaves the offsets alone, so a drag that is cut short keeps
            // the offset it had reached.
            _isStart = false;
            _operateCompleted = false;
        }

        public override object OperateCompletedCallback(PhotoShowControl ctrl)
        {
            // Clears the completion flag so that only the next finished gesture sets it again; no
            // result object is produced.
            _operateCompleted = false;

            return null;
        }

        #endregion
    }
}
