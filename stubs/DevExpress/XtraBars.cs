// Stand-in for DevExpress.XtraBars (DevExpress is served by no registry here): plain bar items that hold what
// PdfViewerForm's designer sets; a click on an item's button in the RibbonControl raises its ItemClick.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs { }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }

        public Image LargeImage { get; set; }
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }

    public enum BarItemPaintStyle
    {
        Standard,
        CaptionInMenu
    }

    /// <summary>
    /// Unlike DevExpress, where pressing the ItemShortcut key raises ItemClick, this stub only
    /// stores the shortcut. ItemClick comes only from PerformClick, and its event args are empty.
    /// </summary>
    public class BarItem
    {
        public BarItem()
        {
            Enabled = true;
            ImageOptions = new BarItemImageOptions();
        }

        public string Caption { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public bool Enabled { get; set; }

        public BarItemImageOptions ImageOptions { get; private set; }

        public BarShortcut ItemShortcut { get; set; }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            if (ItemClick != null)
            {
                ItemClick(this, new ItemClickEventArgs());
            }
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarCheckItem : BarItem { }

    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }

        public object EditValue { get; set; }
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new List<LinkPersistInfo>();
        }

        public List<LinkPersistInfo> LinksPersistInfo { get; private set; }

        public BarItemPaintStyle PaintStyle { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item, bool beginGroup = false)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; private set; }

        public bool BeginGroup { get; private set; }
    }
}
