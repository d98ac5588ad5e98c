/*
 * Tells cancel handlers which of two paths ended the edit operation.
 */
namespace UI.DotNetBaseUI.PhotoShowEditor
{
    //取消编辑操作的原因
    public enum PhotoShowCancelEditOperateAction
    {
        ResetEditManipulators, //SetEditManipulators重置了编辑操纵器
        ControlEvent           //编辑操纵器在控件事件中决定取消
    }
}
