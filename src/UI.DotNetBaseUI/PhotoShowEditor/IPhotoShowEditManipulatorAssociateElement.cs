/*
 * A single query telling whether a given element belongs to this manipulator.
 */
namespace UI.DotNetBaseUI.PhotoShowEditor
{
    //与元素关联的编辑操纵器，关联的元素由操纵器自己渲染
    public interface IPhotoShowEditManipulatorAssociateElement
    {
        bool IsAssociateElement(PhotoShowElement element);
    }
}
