/*
 * Lets the user pick one element with Ctrl+left click. The first hit starts the operation, and
 * later Ctrl+clicks on other elements move the selection. A Ctrl+click on empty space clears it
 * and completes the operation. Idle mouse moves track the element under the cursor in
 * ctrl._hoveredElement, and Renderer lets the selected element draw its own selection look.
 */
using System.Linq;
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor.EditManipulators
{
    public class PhotoShowElementSelectManipulator : PhotoShowEditManipulator, IPhotoShowEditManipulatorAssociateElement
    {
        /// <summary>
        /// Both callbacks reset this to null, so SelectedElement reads null once the operation
        /// ends.
        /// </summary>
        protected internal PhotoShowElement _selectedElement;
        public delegate bool CanSelectedEventHandler(PhotoShowElementSelectManipulator sender, PhotoShowControl ctrl,
            PhotoShowElement element, PhotoShowHitPoint hitPoint);

        /// <summary>
        ///     这个事件在要判断一个元素是否可以选中的时候发生
        /// </summary>
        public event CanSelectedEventHandler CanSelectedEvent;

        public PhotoShowElement SelectedElement
        {
            get { return _selectedElement; }
        }

        #region 与Manipulator有关

        public bool IsAssociateElement(PhotoShowElement element)
        {
            return element == _selectedElement;
        }

        #endregion

        protected virtual PhotoShowElement FindElement(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            PhotoShowHitPoint hitPoint = new PhotoShowHitPoint();
            hitPoint._clientX = e._clientX;
            hitPoint._clientY = e._clientY;
            hitPoint._logicX = e._logicX;
            hitPoint._logicY = e._logicY;
            // A subscribed CanSelectedEvent fully replaces the default test of visibility plus
            // Hit; ReverseEnumerator order decides which accepted element wins.
            if (CanSelectedEvent != null)
            {
                return ctrl._elements.ReverseEnumerator().
                    FirstOrDefault(t => CanSelectedEvent(this, ctrl, t, hitPoint));
            }
            return ctrl._elements.ReverseEnumerator().
                FirstOrDefault(t => t._visible && t.Hit(ctrl, hitPoint));
        }

        public override bool StartMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            PhotoShowElement element = FindElement(ctrl, e);
            if (ctrl._hoveredElement != element)
            {
                ctrl._hoveredElement = element;
                return true;
            }
            return false;
        }

        public override bool StartMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // Ctrl must be the only modifier held; a plain click selects nothing.
            if (e._button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                PhotoShowElement element = FindElement(ctrl, e);
                if (element != null)
                {
                    _selectedElement = element;
                    ctrl._hoveredElement = null;
                    e._canOperate = true; //操作可以开始
                    // Unlike a press on empty space, a hit both starts the operation and returns
                    // true.
                    return true;
                }
            }
            return false;
        }

        public override bool StopMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (e._button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                // Each click is hit-tested again, so the selection follows whatever lies under the
                // cursor now.
                PhotoShowElement element = FindElement(ctrl, e);
                if (element == null)
                {
                    _selectedElement = null;
                    e._operateCompleted = true; //操作完成
                    return true;
                }
                // Clicking the already selected element changes nothing and returns false.
                if (_selectedElement != element)
                {
                    _selectedElement = element;
                    return true;
                }
            }
            return false;
        }

        #region 回调
        
        public override void CancelCompletedCallback(PhotoShowControl ctrl)
        {
            _selectedElement = null;
        }

        public override object OperateCompletedCallback(PhotoShowControl ctrl)
        {
            _selectedElement = null;
            return null;
        }

        #endregion

        #region 绘画

        public override void Renderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            if (_selectedElement != null)
            {
                // The element draws its own selection look; nothing is drawn with no selection.
                _selectedElement.SelectedRenderer(ctrl, e, clip);
            }
        }

        #endregion

        public override string ToString()
        {
            if (_selectedElement != null)
            {
                return "选中了" + _selectedElement + "元素";
            }
            return "准备选择元素，按住Ctrl键，鼠标左键点击元素所在区域即可选择元素";
        }
    }
}
