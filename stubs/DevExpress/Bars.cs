// Stand-in for DevExpress.XtraPdfViewer.Bars (DevExpress is served by no registry here): DevExpress's own PDF command
// items, pages and groups. They are shown in the ribbon and do nothing: their commands are DevExpress's.
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraPdfViewer.Bars
{
    public class PdfFileOpenBarItem : BarButtonItem { }

    public class PdfFileSaveAsBarItem : BarButtonItem { }

    public class PdfFilePrintBarItem : BarButtonItem { }

    public class PdfFindTextBarItem : BarButtonItem { }

    public class PdfPreviousPageBarItem : BarButtonItem { }

    public class PdfNextPageBarItem : BarButtonItem { }

    public class PdfSetPageNumberBarItem : BarEditItem { }

    public class PdfZoomOutBarItem : BarButtonItem { }

    public class PdfZoomInBarItem : BarButtonItem { }

    public class PdfExactZoomListBarSubItem : BarSubItem { }

    public class PdfZoom10CheckItem : BarCheckItem { }

    public class PdfZoom25CheckItem : BarCheckItem { }

    public class PdfZoom50CheckItem : BarCheckItem { }

    public class PdfZoom75CheckItem : BarCheckItem { }

    public class PdfZoom100CheckItem : BarCheckItem { }

    public class PdfZoom125CheckItem : BarCheckItem { }

    public class PdfZoom150CheckItem : BarCheckItem { }

    public class PdfZoom200CheckItem : BarCheckItem { }

    public class PdfZoom400CheckItem : BarCheckItem { }

    public class PdfZoom500CheckItem : BarCheckItem { }

    public class PdfSetActualSizeZoomModeCheckItem : BarCheckItem { }

    public class PdfSetPageLevelZoomModeCheckItem : BarCheckItem { }

    public class PdfSetFitWidthZoomModeCheckItem : BarCheckItem { }

    public class PdfSetFitVisibleZoomModeCheckItem : BarCheckItem { }

    public class PdfExportFormDataBarItem : BarButtonItem { }

    public class PdfImportFormDataBarItem : BarButtonItem { }

    public class PdfRibbonPage : RibbonPage { }

    public class PdfFileRibbonPageGroup : RibbonPageGroup { }

    public class PdfFindRibbonPageGroup : RibbonPageGroup { }

    public class PdfNavigationRibbonPageGroup : RibbonPageGroup { }

    public class PdfZoomRibbonPageGroup : RibbonPageGroup { }

    /// <summary>
    /// Unlike DevExpress's PdfBarController, which ties its BarItems to the commands of its
    /// Control, this stub only keeps the list and the viewer, so the PDF command items here do
    /// nothing when clicked.
    /// </summary>
    public class PdfBarController : ISupportInitialize
    {
        public PdfBarController()
        {
            BarItems = new List<BarItem>();
        }

        public List<BarItem> BarItems { get; private set; }

        public PdfViewer Control { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
