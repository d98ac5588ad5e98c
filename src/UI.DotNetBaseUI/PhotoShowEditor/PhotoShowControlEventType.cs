/*
 * One member per forwarded mouse, client-size and key event; None comes first, so it is the type's
 * default value.
 */
namespace UI.DotNetBaseUI.PhotoShowEditor
{
    //PhotoShowControl分发给操纵器的事件类型
    public enum PhotoShowControlEventType
    {
        None,
        MouseDown,
        MouseMove,
        MouseUp,
        MouseEnter,
        MouseLeave,
        MouseHover,
        MouseClick,
        MouseDoubleClick,
        MouseWheel,
        ClientSizeChanged,
        KeyDown,
        KeyUp,
        KeyPress
    }
}
