/*
 * Subclasses paint behind the control in DrawBackground and free resources in Dispose, which is
 * not IDisposable's.
 */
using System.Windows.Forms;

namespace UI.DotNetBaseUI.PhotoShowEditor
{
    //PhotoShowControl的背景
    public abstract class PhotoShowBackground
    {
        protected PhotoShowBackground() { }

        public abstract void DrawBackground(PhotoShowControl ctrl, PaintEventArgs e);

        public abstract void Dispose();
    }
}
