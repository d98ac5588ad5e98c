/*
 * Four delegate types, one per edit-operation event (start, completing, completed, cancel), each
 * pairing the sender with that event's own argument class.
 */
namespace UI.DotNetBaseUI.PhotoShowEditor
{
    public delegate void PhotoShowStartEditOperateEventHandler(object sender, PhotoShowStartEditOperateEventArgs e);

    public delegate void PhotoShowCompletingEditOperateEventHandler(object sender, PhotoShowCompletingEditOperateEventArgs e);

    public delegate void PhotoShowCompletedEditOperateEventHandler(object sender, PhotoShowCompletedEditOperateEventArgs e);

    public delegate void PhotoShowCancelEditOperateEventHandler(object sender, PhotoShowCancelEditOperateEventArgs e);
}
