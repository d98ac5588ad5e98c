// Stand-in for DevExpress.Pdf (DevExpress is served by no registry here): the printer settings and page-settings
// query that PdfViewer.Print uses.
using System.Drawing.Printing;

namespace DevExpress.Pdf
{
    public delegate void PdfQueryPageSettingsEventHandler(object sender, PdfQueryPageSettingsEventArgs e);

    public class PdfQueryPageSettingsEventArgs : QueryPageSettingsEventArgs
    {
        public PdfQueryPageSettingsEventArgs(PageSettings pageSettings) : base(pageSettings) { }
    }

    public class PdfPrinterSettings
    {
        public PdfPrinterSettings(PrinterSettings settings)
        {
            Settings = settings;
        }

        public PrinterSettings Settings { get; private set; }
    }
}
