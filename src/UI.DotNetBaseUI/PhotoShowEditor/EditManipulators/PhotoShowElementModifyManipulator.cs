/*
 * Hands editing of an existing element to a modifier registered for that element's runtime type.
 * While idle, mouse moves track the element under the cursor in ctrl._hoveredElement. On a left
 * mouse down, the first element that FindElement accepts is offered to its type's modifier. If the
 * modifier's Start accepts it, the modifier becomes _elementModifier and the operation may begin.
 * From then on, every Stop* event, render pass and the completion or cancel callback is forwarded
 * to that modifier, and the callbacks clear it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor.EditManipulators
{
    public class PhotoShowElementModifyManipulator : PhotoShowEditManipulator, IPhotoShowEditManipulatorAssociateElement
    {
        /// <summary>
        /// Keys are exact runtime types. Lookup uses element.GetType(), so a subclass is matched
        /// only if it has its own registration.
        /// </summary>
        protected internal Dictionary<Type, PhotoShowElementModifier> _elementModifierDict =
            new Dictionary<Type, PhotoShowElementModifier>();

        /// <summary>
        /// Set only after a modifier's Start succeeds and cleared by both callbacks. The Stop*
        /// forwarders use it without a null check, so they rely on StartMouseDown having set it.
        /// </summary>
        protected internal PhotoShowElementModifier _elementModifier;

        public delegate bool CanModifiedEventHandler(PhotoShowElementModifyManipulator sender, PhotoShowControl ctrl,
            PhotoShowElement element, PhotoShowHitPoint hitPoint);

        /// <summary>
        ///     这个事件在要判断一个元素是否可以修改时发生
        /// </summary>
        public event CanModifiedEventHandler CanModifiedEvent;

        public virtual void RegisterModifier(Type elementType, PhotoShowElementModifier modifier)
        {
            // Indexer assignment replaces an earlier registration for the same type instead of
            // throwing as Add would.
            _elementModifierDict[elementType] = modifier;
        }

        #region 与Manipulator有关

        public bool IsAssociateElement(PhotoShowElement element)
        {
            // True only for the element currently under modification; false while idle.
            if (_elementModifier != null && _elementModifier.GetElement() == element) return true;
            return false;
        }

        #endregion

        #region 鼠标事件循环到最后一步

        public override bool StartMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            // Returns true when the hovered element changes, including a change to null when the
            // cursor leaves every element.
            PhotoShowElement element = FindElement(ctrl, e);
            if (ctrl._hoveredElement != element)
            {
                ctrl._hoveredElement = element;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a hit point carrying both client and logical coordinates. It walks ctrl._elements
        /// through ReverseEnumerator and returns the first element accepted, or null if none is.
        /// </summary>
        protected virtual PhotoShowElement FindElement(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            PhotoShowHitPoint hitPoint = new PhotoShowHitPoint();
            hitPoint._clientX = e._clientX;
            hitPoint._clientY = e._clientY;
            hitPoint._logicX = e._logicX;
            hitPoint._logicY = e._logicY;
            // A subscribed CanModifiedEvent fully replaces the default visibility-and-Hit test;
            // those checks apply only if the handler makes them itself.
            if (CanModifiedEvent != null)
            {
                return ctrl._elements.ReverseEnumerator().
                    FirstOrDefault(t => CanModifiedEvent(this, ctrl, t, hitPoint));
            }
            return ctrl._elements.ReverseEnumerator().
                FirstOrDefault(t => t._visible && t.Hit(ctrl, hitPoint));
        }

        public override bool StartMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            if (e._button == MouseButtons.Left)
            {
                PhotoShowElement element = FindElement(ctrl, e);
                if (element != null)
                {
                    PhotoShowElementModifier elementModifier;
                    // An element whose exact type has no registered modifier cannot be modified,
                    // and no operation starts.
                    if (_elementModifierDict.TryGetValue(element.GetType(), out elementModifier))
                    {
                        // The modifier may decline; _elementModifier then keeps its previous value
                        // and _canOperate stays unset.
                        if (elementModifier.Start(ctrl, this, element, e))
                        {
                            _elementModifier = elementModifier;
                            // The hover mark is cleared once the element comes under modification.
                            ctrl._hoveredElement = null;
                            e._canOperate = true;
                        }
                    }
                }
            }
            // Returns false even when an operation has been allowed to start.
            return false;
        }

        public override bool StopMouseDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnMouseDown(ctrl, e);
        }

        public override bool StopMouseUp(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnMouseUp(ctrl, e);
        }

        public override bool StopMouseMove(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnMouseMove(ctrl, e);
        }

        public override bool StopMouseEnter(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnMouseEnter(ctrl, e);
        }

        public override bool StopMouseLeave(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnMouseLeave(ctrl, e);
        }

        public override bool StopMouseHover(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnMouseHover(ctrl, e);
        }

        public override bool StopMouseClick(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnMouseClick(ctrl, e);
        }

        public override bool StopMouseDoubleClick(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnMouseDoubleClick(ctrl, e);
        }

        public override bool StopMouseWheel(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnMouseWheel(ctrl, e);
        }

        public override bool StopClientSizeChanged(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnClientSizeChanged(ctrl, e);
        }

        public override bool StopKeyDown(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnKeyDown(ctrl, e);
        }

        public override bool StopKeyUp(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnKeyUp(ctrl, e);
        }

        public override bool StopKeyPress(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e)
        {
            return _elementModifier.OnKeyPress(ctrl, e);
        }

        #endregion

        #region 回调

        public override object OperateCompletedCallback(PhotoShowControl ctrl)
        {
            // The modifier's result is read before the reference is cleared, then passed back to
            // the caller.
            object obj = _elementModifier.OperateCompletedCallback(ctrl);
            _elementModifier = null;
            return obj;
        }

        public override void CancelCompletedCallback(PhotoShowControl ctrl)
        {
            // Cancel is forwarded first, then the modifier is dropped so the manipulator returns
            // to hover mode.
            _elementModifier.CancelCompletedCallback(ctrl);
            _elementModifier = null;
        }

        #endregion

        #region 绘画

        public override void Renderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            // While idle nothing is drawn; hovering alone draws nothing here.
            if (_elementModifier != null)
            {
                _elementModifier.Renderer(ctrl, e, clip);
            }
        }

        #endregion

        public override string ToString()
        {
            // The element is joined into the message through its own ToString.
            if (_elementModifier != null && _elementModifier.GetElement() != null)
            {
                return "修改" + _elementModifier.GetElement() + "元素";
            }
            return "准备修改元素，鼠标左键点击元素所在区域即可开始修改元素";
        }
    }
}
