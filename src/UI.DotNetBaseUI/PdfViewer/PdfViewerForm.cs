/*
 * Shows a PDF that an IPdfView builds for a chosen page size and margins, and rebuilds it whenever
 * page setup changes. The constructor loads the first document; the page-setup button stores the
 * new layout and calls RefreshView again. The viewer reads from m_fileStream, which stays open
 * until the next rebuild or form disposal, both through DisposeStream. Printing reuses the
 * page-setup dialog's printer and page settings.
 */
using System;
namespace UI.DotNetBaseUI.PdfViewer
{
    using DevExpress.Pdf;
    using DevExpress.XtraBars.Ribbon;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;

    public partial class PdfViewerForm : RibbonForm
    {
        string m_mainFormText;
        Stream m_fileStream;
        IPdfView m_pdfView;
        /// <summary>
        /// Page size in hundredths of an inch: 210 by 297 mm over 25.4 mm per inch gives about
        /// 826.8 by 1169.3.
        /// </summary>
        SizeF m_pageSize = new SizeF((210f / 25.4f) * 100f, (297f / 25.4f) * 100f);
        /// <summary>
        /// Margins are kept in millimetres; 3.93701 converts millimetres to hundredths of an inch.
        /// </summary>
        double m_leftMargin = 10;
        double m_rightMargin = 10;
        double m_topMargin = 10;
        double m_bottomMargin = 10;

        public PdfViewerForm(IPdfView pdfView)
        {
            InitializeComponent();
            InitForm(pdfView);
        }

        public bool RefreshView()
        {
            // Closing the old stream and document first keeps the viewer from reading a stream
            // about to be replaced.
            DisposeStream();
            // Dividing by 100 gives inches, e.g. 826.8 becomes 8.268; the margins are converted
            // the same way.
            var realPageSize = new SizeF(m_pageSize.Width / 100f, m_pageSize.Height / 100f);
            m_fileStream = m_pdfView.GetDocument(realPageSize,
                pageSetupDialog.PageSettings.Margins.Left / 100d,
                pageSetupDialog.PageSettings.Margins.Top / 100d,
                pageSetupDialog.PageSettings.Margins.Right / 100d,
                pageSetupDialog.PageSettings.Margins.Bottom / 100d);
            // The stream stays open because the viewer reads from it; DisposeStream closes it
            // later.
            pdfViewer.LoadDocument(m_fileStream);
            return true;
        }

        bool InitForm(IPdfView pdfView)
        {
            m_mainFormText = this.Text;
            m_pdfView = pdfView;
            pdfViewer.DocumentCreator = "";
            pdfViewer.DocumentProducer = "Sample Producer Inc.";
            pdfViewer.DocumentChanged += OnPdfViewerDocumentChanged;
            pdfViewer.UriOpening += OnPdfViewerUriOpening;
            //设置边距  注意！设置边距的单位是英寸的百分之一
            pageSetupDialog.PageSettings.Margins.Left = (int)Math.Round(m_leftMargin * 3.93701);
            pageSetupDialog.PageSettings.Margins.Right = (int)Math.Round(m_rightMargin * 3.93701);
            pageSetupDialog.PageSettings.Margins.Top = (int)Math.Round(m_topMargin * 3.93701);
            pageSetupDialog.PageSettings.Margins.Bottom = (int)Math.Round(m_bottomMargin * 3.93701);
            return this.RefreshView();
        }

        bool DisposeStream()
        {
            if (m_fileStream == null)
            {
                return true;
            }
            m_fileStream.Close();
            m_fileStream.Dispose();
            m_fileStream = null;
            pdfViewer.CloseDocument();
            return true;
        }
        void OnPdfViewerUriOpening(object sender, DevExpress.XtraPdfViewer.PdfUriOpeningEventArgs e)
        {
            Uri uri = e.Uri;
            // Only this one fixed address, compared without case, is suppressed; every other link
            // opens normally.
            e.Handled = uri.IsAbsoluteUri && string.Compare(uri.AbsoluteUri, "Https://go.devexpress.com/Demo_2013_GetStartedOverall.aspx", true) == 0;
        }
        void OnPdfViewerDocumentChanged(object sender, DevExpress.XtraPdfViewer.PdfDocumentChangedEventArgs e)
        {
            string fileName = Path.GetFileName(e.DocumentFilePath);
            // An empty path, as for a document loaded from a stream, restores the original title.
            if (string.IsNullOrEmpty(fileName))
            {
                this.Text = m_mainFormText;
                return;
            }
            this.Text = fileName + " - " + m_mainFormText;
        }
        void btnPrintEx_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //打印
            printDialog.PrinterSettings = pageSetupDialog.PrinterSettings;
            if (printDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            pdfViewer.Print(new PdfPrinterSettings(printDialog.PrinterSettings));
        }

        void btnPageProp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //页面设置
            if (pageSetupDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Rounding does not round-trip exactly: 39 divided by 3.93701 gives about 9.91 mm.
            m_leftMargin = pageSetupDialog.PageSettings.Margins.Left / 3.93701;
            m_rightMargin = pageSetupDialog.PageSettings.Margins.Right / 3.93701;
            m_topMargin = pageSetupDialog.PageSettings.Margins.Top / 3.93701;
            m_bottomMargin = pageSetupDialog.PageSettings.Margins.Bottom / 3.93701;
            // In landscape, paper width and height are swapped so the document is built in the
            // orientation it is printed.
            m_pageSize.Width = pageSetupDialog.PageSettings.Landscape ? pageSetupDialog.PageSettings.PaperSize.Height : pageSetupDialog.PageSettings.PaperSize.Width;
            m_pageSize.Height = pageSetupDialog.PageSettings.Landscape ? pageSetupDialog.PageSettings.PaperSize.Width : pageSetupDialog.PageSettings.PaperSize.Height;
            RefreshView();
        }

        private void pdfViewer_QueryPageSettings(object sender, PdfQueryPageSettingsEventArgs e)
        {
            // Printing uses the same margins and orientation as the generated document.
            e.PageSettings = pageSetupDialog.PageSettings;
        }
    }
}
