// Stand-in for DevExpress.XtraPdfViewer.PdfViewer (DevExpress is served by no registry here). It renders nothing:
// it reads the document, counts its pages, paints the first page's outline with the page count, and prints one
// blank sheet a page through System.Drawing.Printing.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Pdf;

namespace DevExpress.XtraPdfViewer
{
    public delegate void PdfDocumentChangedEventHandler(object sender, PdfDocumentChangedEventArgs e);

    public class PdfDocumentChangedEventArgs : EventArgs
    {
        public PdfDocumentChangedEventArgs(string documentFilePath)
        {
            DocumentFilePath = documentFilePath;
        }

        public string DocumentFilePath { get; private set; }
    }

    public delegate void PdfUriOpeningEventHandler(object sender, PdfUriOpeningEventArgs e);

    public class PdfUriOpeningEventArgs : EventArgs
    {
        public PdfUriOpeningEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }

        public bool Handled { get; set; }
    }

    public class PdfViewer : Control
    {
        private int _pageCount;
        private SizeF _pageSize;

        public string DocumentCreator { get; set; }

        public string DocumentProducer { get; set; }

        public event PdfDocumentChangedEventHandler DocumentChanged;

        public event PdfUriOpeningEventHandler UriOpening;

        public event PdfQueryPageSettingsEventHandler QueryPageSettings;

        public PdfViewer()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Gray;
        }

        /// <summary>
        /// Unlike DevExpress, which parses and renders the document, this stub only reads the bytes
        /// as Latin-1 text. Each "/Type /Page" counts as a page, while "/Type /Pages" does not
        /// because \b rejects it. The first MediaBox, for example [0 0 612 792], gives a 612 by 792
        /// size.
        /// </summary>
        public void LoadDocument(Stream stream)
        {
            MemoryStream buffer = new MemoryStream();
            stream.CopyTo(buffer);
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(buffer.ToArray());
            _pageCount = Regex.Matches(text, @"/Type\s*/Page\b").Count;
            Match box = Regex.Match(text, @"/MediaBox\s*\[\s*(\S+)\s+(\S+)\s+(\S+)\s+(\S+)\s*\]");
            _pageSize = box.Success
                ? new SizeF(Number(box, 3) - Number(box, 1), Number(box, 4) - Number(box, 2))
                : SizeF.Empty;
            FileStream file = stream as FileStream;
            OnDocumentChanged(file != null ? file.Name : string.Empty);
        }

        public void CloseDocument()
        {
            _pageCount = 0;
            _pageSize = SizeF.Empty;
            OnDocumentChanged(string.Empty);
        }

        /// <summary>
        /// Unlike DevExpress, which prints the pages' content, this stub prints a framed margin
        /// with "n / count" on each sheet. With no pages loaded it still prints one sheet, because
        /// HasMorePages is false after the first.
        /// </summary>
        public void Print(PdfPrinterSettings printerSettings)
        {
            using (PrintDocument document = new PrintDocument())
            {
                int page = 0;
                document.PrinterSettings = printerSettings.Settings;
                document.QueryPageSettings += (sender, e) =>
                {
                    PdfQueryPageSettingsEventArgs args = new PdfQueryPageSettingsEventArgs(e.PageSettings);
                    if (QueryPageSettings != null)
                    {
                        QueryPageSettings(this, args);
                    }
                    e.PageSettings = args.PageSettings;
                };
                document.PrintPage += (sender, e) =>
                {
                    page++;
                    e.Graphics.DrawRectangle(Pens.Black, e.MarginBounds);
                    e.Graphics.DrawString(page + " / " + _pageCount, Font, Brushes.Black, e.MarginBounds.Location);
                    e.HasMorePages = page < _pageCount;
                };
                document.Print();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_pageCount == 0 || _pageSize.IsEmpty)
            {
                return;
            }
            float scale = Math.Min((Width - 20) / _pageSize.Width, (Height - 20) / _pageSize.Height);
            RectangleF page = new RectangleF((Width - _pageSize.Width * scale) / 2, (Height - _pageSize.Height * scale) / 2, _pageSize.Width * scale, _pageSize.Height * scale);
            e.Graphics.FillRectangle(Brushes.White, page);
            e.Graphics.DrawRectangle(Pens.Black, page.X, page.Y, page.Width, page.Height);
            e.Graphics.DrawString(_pageCount + " 页", Font, Brushes.Black, page.Location);
        }

        private void OnDocumentChanged(string documentFilePath)
        {
            Invalidate();
            if (DocumentChanged != null)
            {
                DocumentChanged(this, new PdfDocumentChangedEventArgs(documentFilePath));
            }
        }

        private static float Number(Match match, int group)
        {
            return float.Parse(match.Groups[group].Value, CultureInfo.InvariantCulture);
        }
    }
}
