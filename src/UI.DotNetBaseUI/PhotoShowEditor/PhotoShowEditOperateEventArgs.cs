/*
 * Event-argument types for the stages of an edit operation: start, completing, completed and
 * cancel. Each one pairs the manipulator involved with its PhotoShowEditManipulatorEventArgs. The
 * completed type adds the callback result and the cancel type adds an action value.
 */
using System;
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor
{
    public class PhotoShowStartEditOperateEventArgs : EventArgs
    {
        public PhotoShowEditManipulator EditManipulator { get; set; }

        public PhotoShowEditManipulatorEventArgs EventArgs { get; set; }
    }

    public class PhotoShowCompletingEditOperateEventArgs : EventArgs
    {
        public PhotoShowEditManipulator EditManipulator { get; set; }

        public PhotoShowEditManipulatorEventArgs EventArgs { get; set; }
    }

    public class PhotoShowCompletedEditOperateEventArgs : EventArgs
    {
        public PhotoShowEditManipulator EditManipulator { get; set; }

        public PhotoShowEditManipulatorEventArgs EventArgs { get; set; }

        /// <summary>
        /// Typed as object and may be null, since the base OperateCompletedCallback methods return
        /// null.
        /// </summary>
        public object CallbackResult { get; set; }
    }

    public class PhotoShowCancelEditOperateEventArgs : EventArgs
    {
        public PhotoShowCancelEditOperateAction Action { get; set; }

        public PhotoShowEditManipulator EditManipulator { get; set; }

        public PhotoShowEditManipulatorEventArgs EventArgs { get; set; }
    }
}
