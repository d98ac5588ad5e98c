/*
 * Base for drawable items on a PhotoShowControl. Each item has visibility, an identifier, an
 * alias, a hit test and four render states. A subclass must write only NormalRenderer, because the
 * hovered, pressed and selected renderers fall back to it.
 */
using System;
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor
{
    public abstract class PhotoShowElement
    {
        protected internal bool _visible = true;
        protected internal Guid _guid;
        protected internal string _alias = string.Empty;

        protected PhotoShowElement() { }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public Guid Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }

        /// <summary>
        /// Returns false unless overridden, so an element that does not override it is never hit.
        /// </summary>
        public virtual bool Hit(PhotoShowControl ctrl, PhotoShowHitPoint pt) { return false; }

        public abstract void NormalRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip);
        public virtual void HoveredRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            NormalRenderer(ctrl, e, clip);
        }
        public virtual void PressedRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            NormalRenderer(ctrl, e, clip);
        }
        public virtual void SelectedRenderer(PhotoShowControl ctrl, PaintEventArgs e, PhotoShowRendererClip clip)
        {
            NormalRenderer(ctrl, e, clip);
        }

        /// <summary>
        /// Returns the alias, which starts as an empty string rather than null.
        /// </summary>
        public override string ToString()
        {
            return _alias;
        }
    }
}
