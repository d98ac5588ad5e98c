/*
 * Drives a shown PdfViewerForm with a recording IPdfView and checks the sizes and margins it
 * requests, the window title, stream disposal, and that page setup and print act only on OK. Modal
 * dialogs are answered by a timer that finds the open modal form and works its controls like a
 * user. Private fields of the form are read by reflection to reach its viewer and page setup
 * dialog. The print test also compares a printer's job list before and after printing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Pdf;
using UI.DotNetBaseUI.PdfViewer;
using Xunit;

namespace UI.DotNetBaseUI.Tests
{
    public class PdfViewerFormTests : IDisposable
    {
        // 调用方的IPdfView：把两页的PDF写到临时文件
        private class PdfView : IPdfView
        {
            /// <summary>
            /// Page width and height are stored rounded to two decimals beside the margins as
            /// passed, one array per call.
            /// </summary>
            public readonly List<double[]> Requests = new List<double[]>();
            public readonly List<FileStream> Streams = new List<FileStream>();

            public Stream GetDocument(SizeF pageSize, double left, double top, double right, double bottom)
            {
                Requests.Add(new[] { Math.Round(pageSize.Width, 2), Math.Round(pageSize.Height, 2), left, top, right, bottom });
                // Names follow the call count, so the title shows which request is on screen.
                string path = Path.Combine(Path.GetTempPath(), "preview" + Requests.Count + ".pdf");
                File.WriteAllText(path, "%PDF-1.4\n1 0 obj <</Type /Pages /Kids [2 0 R 3 0 R] /Count 2>> endobj\n" +
                    "2 0 obj <</Type /Page /Parent 1 0 R /MediaBox [0 0 595 842]>> endobj\n" +
                    "3 0 obj <</Type /Page /Parent 1 0 R /MediaBox [0 0 595 842]>> endobj\n%%EOF\n");
                FileStream stream = File.OpenRead(path);
                Streams.Add(stream);
                return stream;
            }
        }

        private readonly PdfView _view = new PdfView();
        private readonly PdfViewerForm _form;

        public PdfViewerFormTests()
        {
            _form = new PdfViewerForm(_view);
            _form.Show();
            Ui.Pump();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private T Field<T>(string name)
        {
            return (T)typeof(PdfViewerForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
        }

        // 点击功能区按钮，并在弹出的模态对话框里像用户一样作答
        private void ClickAndAnswer(string button, Action<Form> answer)
        {
            // When the button opens a modal dialog, PerformClick returns only after it closes, so
            // the answer comes from a timer tick, which still fires inside the dialog's message
            // loop; stopping first keeps it from answering twice.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(t => t.Modal);
                if (dialog == null) return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            ((Button)_form.Controls.Find(button, true).Single()).PerformClick();
            timer.Dispose();
            Ui.Pump();
        }

        private static T Find<T>(Control parent, string text) where T : Control
        {
            // Searches direct children and their children only, matching Text or Name; First
            // throws when nothing matches.
            return parent.Controls.Cast<Control>().SelectMany(t => new[] { t }.Concat(t.Controls.Cast<Control>()))
                .OfType<T>().First(t => t.Text == text || t.Name == text);
        }

        [Fact]
        public void Open_AsksForA4WithTenMillimetreMarginsAndShowsTheFile()
        {
            // A4 is 210 × 297 mm, or 8.27 × 11.69 in; 10 mm is 0.39 in.
            Assert.Equal(new[] { new[] { 8.27, 11.69, 0.39, 0.39, 0.39, 0.39 } }, _view.Requests);
            Assert.Equal("preview1.pdf - 打印预览", _form.Text);
        }

        [Fact]
        public void PageSetup_OkAsksAgainWithTheNewMarginsAndOrientationCancelAsksNothing()
        {
            ClickAndAnswer("btnPageProp", dialog => Find<Button>(dialog, "Cancel").PerformClick());
            Assert.Single(_view.Requests);

            ClickAndAnswer("btnPageProp", dialog =>
            {
                Find<TextBox>(dialog, "textbox_left").Text = "20";
                Find<RadioButton>(dialog, "radio_landscape").Checked = true;
                Find<Button>(dialog, "OK").PerformClick();
            });
            // Landscape swaps width and height, and 20 in the left box comes back as 0.78 in; the
            // first stream must be closed once the new document replaces it.
            Assert.Equal(new[] { 11.69, 8.26, 0.78, 0.39, 0.39, 0.39 }, _view.Requests[1]);
            Assert.False(_view.Streams[0].CanRead);
            Assert.Equal("preview2.pdf - 打印预览", _form.Text);
        }

        [Fact]
        public void Print_OkPrintsEachSheetWithThePageSetupCancelPrintsNothing()
        {
            List<PageSettings> sheets = new List<PageSettings>();
            Field<DevExpress.XtraPdfViewer.PdfViewer>("pdfViewer").QueryPageSettings += (sender, e) => sheets.Add(e.PageSettings);
            ClickAndAnswer("btnPrintEx", dialog => Find<Button>(dialog, "Cancel").PerformClick());
            Assert.Empty(sheets);

            string jobs = Lpstat();
            ClickAndAnswer("btnPrintEx", dialog =>
            {
                // The printer combo is found by its text, which must already read PDF.
                Assert.Equal("PDF", Find<ComboBox>(dialog, "PDF").Text);
                Find<Button>(dialog, "OK").PerformClick();
            });
            PageSettings pageSettings = Field<PageSetupDialog>("pageSetupDialog").PageSettings;
            // One query per page of the two-page file, each carrying the page setup dialog's
            // settings; 39 hundredths of an inch is the 10 mm margin.
            Assert.Equal(new[] { pageSettings, pageSettings }, sheets);
            Assert.Equal(39, pageSettings.Margins.Left);
            // A changed job list shows the document was actually submitted.
            Assert.NotEqual(jobs, Lpstat());
        }

        [Fact]
        public void Close_DisposesTheStreamAndClosesTheDocument()
        {
            _form.Close();
            Assert.False(_view.Streams.Single().CanRead);
            Assert.Equal("打印预览", _form.Text);
        }

        private static string Lpstat()
        {
            // -W all includes completed jobs, so the list changes even if the job finishes at
            // once.
            ProcessStartInfo info = new ProcessStartInfo("lpstat", "-W all -o PDF") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                // Output is read to the end before waiting, so a full pipe cannot stall the child
                // process.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
