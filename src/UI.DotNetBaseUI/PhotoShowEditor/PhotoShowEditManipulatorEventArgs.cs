/*
 * Carries one input event to edit manipulators and modifiers: mouse data with its position in both
 * client and logic coordinates, key data, a typed character and a few operation flags. Each
 * UpdateData overload overwrites only its own group of fields. An instance reused across events
 * therefore keeps the last values of the other groups.
 */
using System;
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor
{
    public class PhotoShowEditManipulatorEventArgs : EventArgs
    {
        #region 字段

        /// <summary>
        /// _canOperate, _cancelOperate and _operateCompleted start false and _allowRoam starts
        /// true; no code in this class reads them.
        /// </summary>
        protected internal bool _canOperate = false;
        protected internal bool _cancelOperate = false;
        protected internal bool _operateCompleted;
        protected internal object _tag;

        protected internal MouseButtons _button;
        protected internal int _clicks;
        protected internal int _delta;
        protected internal double _clientX;
        protected internal double _clientY;
        protected internal double _logicX;
        protected internal double _logicY;
        protected internal Keys _keyData;
        protected internal char _keyChar;

        protected internal bool _allowRoam = true;

        #endregion

        #region 属性

        /// <summary>
        /// Masks out the modifier bits, so Control+A gives Keys.A. A masked value that is not a
        /// named Keys member yields Keys.None.
        /// </summary>
        public Keys KeyCode
        {
            get
            {
                Keys keyCode = _keyData & Keys.KeyCode;
                if (!Enum.IsDefined(typeof(Keys), (Int32)keyCode))
                    return Keys.None;
                return keyCode;
            }
        }

        #endregion

        #region 方法

        internal PhotoShowEditManipulatorEventArgs() { }

        internal PhotoShowEditManipulatorEventArgs(PhotoShowControl ctrl, MouseEventArgs e)
        {
            UpdateData(ctrl, e);
        }

        internal PhotoShowEditManipulatorEventArgs(Keys keyData)
        {
            UpdateData(keyData);
        }

        internal PhotoShowEditManipulatorEventArgs(Char keyChar)
        {
            UpdateData(keyChar);
        }

        internal void UpdateData(PhotoShowControl ctrl, MouseEventArgs e)
        {
            _button = e.Button;
            _clicks = e.Clicks;
            _delta = e.Delta;

            _clientX = e.X;
            _clientY = e.Y;

            // The logic coordinates come from the control's ClientToLogic at the time of this
            // call, so they reflect the view as it is then.
            ctrl.ClientToLogic(_clientX, _clientY, out _logicX, out _logicY);
        }

        internal void UpdateData(Keys keyData)
        {
            _keyData = keyData;
        }

        internal void UpdateData(Char keyChar)
        {
            _keyChar = keyChar;
        }

        internal void UpdateData() { }

        #endregion
    }
}
