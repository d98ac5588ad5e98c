/*
 * Base for manipulators that move or zoom the view. It takes raw WinForms event arguments and has
 * a void Start hook and a bool Stop hook for each event. Subclasses set its flags: _isStart when a
 * Start hook accepts the event and _operateCompleted when the gesture ends. In this base every
 * hook does nothing, Stop hooks return false and OperateCompletedCallback returns null.
 */
using System;
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor
{
    public class PhotoShowRoamManipulator
    {
        /// <summary>
        /// Only subclasses set or clear it. BasePhotoShowRoamManipulator sets it in its Start hooks
        /// and clears it when a gesture ends or is aborted.
        /// </summary>
        protected internal bool _isStart = false;
        /// <summary>
        /// BasePhotoShowRoamManipulator sets it when a gesture finishes and clears it in
        /// OperateCompletedCallback and AbortOperate.
        /// </summary>
        protected internal bool _operateCompleted = false;
        protected internal object _tag;
        /// <summary>
        /// The Stop hooks of BasePhotoShowRoamManipulator compare against it to tell which gesture
        /// is running; this class never sets it.
        /// </summary>
        protected internal PhotoShowControlEventType _startEventType;
        protected internal PhotoShowControlEventType _currentEventType;
        protected internal bool _enable = true;

        public PhotoShowRoamManipulator() { }

        public virtual void StartMouseDown(PhotoShowControl ctrl, MouseEventArgs e) { }

        public virtual bool StopMouseDown(PhotoShowControl ctrl, MouseEventArgs e) { return false; }

        public virtual void StartMouseMove(PhotoShowControl ctrl, MouseEventArgs e) { }

        public virtual bool StopMouseMove(PhotoShowControl ctrl, MouseEventArgs e) { return false; }

        public virtual void StartMouseUp(PhotoShowControl ctrl, MouseEventArgs e) { }

        public virtual bool StopMouseUp(PhotoShowControl ctrl, MouseEventArgs e) { return false; }

        public virtual void StartMouseClick(PhotoShowControl ctrl, MouseEventArgs e) { }

        public virtual bool StopMouseClick(PhotoShowControl ctrl, MouseEventArgs e) { return false; }

        public virtual void StartMouseDoubleClick(PhotoShowControl ctrl, MouseEventArgs e) { }

        public virtual bool StopMouseDoubleClick(PhotoShowControl ctrl, MouseEventArgs e) { return false; }

        public virtual void StartMouseWheel(PhotoShowControl ctrl, MouseEventArgs e) { }

        public virtual bool StopMouseWheel(PhotoShowControl ctrl, MouseEventArgs e) { return false; }

        public virtual void StartMouseLeave(PhotoShowControl ctrl, EventArgs e) { }

        public virtual bool StopMouseLeave(PhotoShowControl ctrl, EventArgs e) { return false; }

        public virtual void StartKeyDown(PhotoShowControl ctrl, KeyEventArgs e) { }

        public virtual bool StopKeyDown(PhotoShowControl ctrl, KeyEventArgs e) { return false; }

        public virtual void StartKeyUp(PhotoShowControl ctrl, KeyEventArgs e) { }

        public virtual bool StopKeyUp(PhotoShowControl ctrl, KeyEventArgs e) { return false; }

        /// <summary>
        /// AbortOperate and CancelOperate do nothing here; BasePhotoShowRoamManipulator overrides
        /// only AbortOperate.
        /// </summary>
        public virtual void AbortOperate() { }

        public virtual void CancelOperate() { }

        public virtual object OperateCompletedCallback(PhotoShowControl ctrl) { return null; }
    }
}
