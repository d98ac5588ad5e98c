/*
 * Base type for edit manipulators. It offers virtual hooks that a PhotoShowControl can call for
 * mouse, key and client-size events, and each event has a Start and a Stop form. Every hook takes
 * the control and a PhotoShowEditManipulatorEventArgs. In this base every hook does nothing and
 * returns false, so a subclass overrides only the events it handles. The completion and cancel
 * callbacks and Renderer are also empty by default.
 */
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor
{
    public class PhotoShowEditManipulator
    {
        /// <summary>
        /// Free slot for caller or subclass data; it starts null and this class never reads it.
        /// </summary>
        protected internal object _tag = null;
        /// <summary>
        /// Event-type slots that this class only declares. A subclass can test them the way
        /// BasePhotoShowRoamManipulator tests its own _startEventType before acting.
        /// </summary>
        protected internal PhotoShowControlEventType _startEventType;
        protected internal PhotoShowControlEventType _currentEventType;
        /// <summary>
        /// Starts true; this class never reads it.
        /// </summary>
        protected internal bool _enable = true;

        public PhotoShowEditManipulator() { }

        /// <summary>
        /// Every hook in this base returns false, and a subclass keeps that value for events it
        /// does not handle. Overriding one side of a Start/Stop pair leaves the other side
        /// returning false.
        /// </summary>
        public virtual bool StartMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartMouseUp(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopMouseUp(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartMouseEnter(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopMouseEnter(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartMouseLeave(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopMouseLeave(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartMouseHover(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopMouseHover(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartMouseClick(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopMouseClick(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartMouseDoubleClick(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopMouseDoubleClick(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartMouseWheel(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopMouseWheel(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartClientSizeChanged(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopClientSizeChanged(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartKeyDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopKeyDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartKeyUp(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopKeyUp(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StartKeyPress(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        public virtual bool StopKeyPress(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        /// <summary>
        /// Returns null unless overridden, so a caller of this base must accept a null result.
        /// </summary>
        public virtual object OperateCompletedCallback(PhotoShowControl ctrl) { return null; }

        public virtual void CancelCompletedCallback(PhotoShowControl ctrl) { }

        /// <summary>
        /// Draws nothing by default. An override gets the paint Graphics in e and the current clip
        /// to limit its work.
        /// </summary>
        public virtual void Renderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip) { }
    }
}
