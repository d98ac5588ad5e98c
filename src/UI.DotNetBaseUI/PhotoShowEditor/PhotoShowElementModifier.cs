/*
 * Base for operations that change one element while input events arrive. Start receives the
 * control, the driving manipulator, the target element and the event that began the work.
 * GetElement returns the element being worked on, and a subclass must write both. The On* hooks,
 * the completion and cancel callbacks and Renderer do nothing unless overridden, returning false
 * or null where they return a value.
 */
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor
{
    //修改Element的操作
    public abstract class PhotoShowElementModifier
    {
        protected PhotoShowElementModifier() { }

        /// <summary>
        /// This base gives no default for the bool result; each subclass defines what it means.
        /// </summary>
        public abstract bool Start(PhotoShowControl ctrl, PhotoShowEditManipulator manipulator, PhotoShowElement element, PhotoShowEditManipulatorEventArgs e);
        public abstract PhotoShowElement GetElement();

        /// <summary>
        /// Unlike the manipulator, each event has a single hook here rather than a Start/Stop pair.
        /// </summary>
        public virtual bool OnMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnMouseUp(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnMouseEnter(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnMouseLeave(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnMouseHover(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnMouseClick(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnMouseDoubleClick(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnMouseWheel(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnClientSizeChanged(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnKeyDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnKeyUp(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }
        public virtual bool OnKeyPress(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return false; }

        /// <summary>
        /// Returns null unless overridden.
        /// </summary>
        public virtual object OperateCompletedCallback(PhotoShowControl ctrl) { return null; }
        public virtual void CancelCompletedCallback(PhotoShowControl ctrl) { }
        public virtual void Renderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip) { }
    }
}
