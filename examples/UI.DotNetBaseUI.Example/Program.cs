/*
 * Builds a demo window around PhotoShowControl: a drop-down chooses the single edit manipulator
 * the control runs, and the completing event turns finished rect and quad operations into new
 * elements. A button opens a modal print preview fed by a hand-written one-page PDF. The status
 * label shows the selected item and the last completed or cancelled operation. The picture comes
 * from the first command-line argument or is painted in memory.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using UI.DotNetBaseUI.PdfViewer;
using UI.DotNetBaseUI.PhotoShowEditor;
using UI.DotNetBaseUI.PhotoShowEditor.EditManipulators;
using UI.DotNetBaseUI.PhotoShowEditor.ElementModifiers;
using UI.DotNetBaseUI.PhotoShowEditor.Elements;

namespace UI.DotNetBaseUI.Example
{
    // 示例：宿主程序的部分——显示图片、选择编辑操纵器、收集新元素、打开打印预览
    public class ExampleForm : Form
    {
        private readonly PhotoShowControl _photoShow = new PhotoShowControl();
        private readonly ComboBox _manipulators = new ComboBox();
        private readonly Label _status = new Label();
        private string _lastEvent = string.Empty;

        public ExampleForm(Image image)
        {
            Text = "UI.DotNetBaseUI 示例";
            ClientSize = new Size(1000, 700);

            // One modify manipulator serves both element kinds; each registration pairs an element
            // type with the modifier that edits it.
            PhotoShowElementModifyManipulator modify = new PhotoShowElementModifyManipulator();
            modify.RegisterModifier(typeof(PhotoShowRectElement), new PhotoShowRectElementModifier());
            modify.RegisterModifier(typeof(PhotoShowQuadElement), new PhotoShowQuadElementModifier());
            _manipulators.DropDownStyle = ComboBoxStyle.DropDownList;
            _manipulators.Width = 700;
            // Item 0 is a plain string, so it fails the cast in the handler below and selecting it
            // clears the manipulators; every other item is one manipulator instance reused each
            // time it is selected again.
            _manipulators.Items.AddRange(new object[]
            {
                "无（仅漫游）",
                new PhotoShowAddRectManipulator(),
                new PhotoShowAddQuadManipulator(),
                new PhotoShowAddCircleManipulator(),
                new PhotoShowElementSelectManipulator(),
                modify,
                new PhotoShowRectZoomManipulator()
            });
            _manipulators.SelectedIndexChanged += (sender, e) =>
            {
                PhotoShowEditManipulator manipulator = _manipulators.SelectedItem as PhotoShowEditManipulator;
                _photoShow.SetEditManipulators(manipulator == null ? null : new[] { manipulator });
                UpdateStatus();
            };

            Button preview = new Button { Text = "打印预览", AutoSize = true };
            preview.Click += (sender, e) =>
            {
                // A fresh ExamplePdfView per click; the using block disposes the viewer form once
                // the modal dialog returns.
                using (PdfViewerForm form = new PdfViewerForm(new ExamplePdfView()))
                {
                    form.ShowDialog(this);
                }
            };

            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            bar.Controls.Add(_manipulators);
            bar.Controls.Add(preview);
            _status.Dock = DockStyle.Bottom;
            _status.Height = 24;
            _status.AutoEllipsis = true;
            _photoShow.Dock = DockStyle.Fill;
            _photoShow.LayoutMode = PhotoShowLayoutMode.Zoom;
            _photoShow.CompletingEditOperateEvent += OnCompleting;
            _photoShow.StartEditOperateEvent += (sender, e) => UpdateStatus();
            _photoShow.CompletedEditOperateEvent += (sender, e) => { _lastEvent = "完成：" + e.EditManipulator; UpdateStatus(); };
            _photoShow.CancelEditOperateEvent += (sender, e) => { _lastEvent = "取消（" + e.Action + "）：" + e.EditManipulator; UpdateStatus(); };
            _photoShow.MouseUp += (sender, e) => UpdateStatus();
            // The Fill control is added before the label and the bar; WinForms docks from the
            // last-added control backwards, so the bottom and top edges are claimed first and the
            // picture takes what remains.
            Controls.Add(_photoShow);
            Controls.Add(_status);
            Controls.Add(bar);
            // Set after the handler is attached so the change from -1 to 0 runs it, clearing the
            // manipulators and filling the status label.
            _manipulators.SelectedIndex = 0;
            //布局模式按控件的大小计算，所以在窗体显示后再设置图片
            Shown += (sender, e) => _photoShow.Image = image;
        }

        // 把操纵器填好的新元素加入元素集合
        private void OnCompleting(object sender, PhotoShowCompletingEditOperateEventArgs e)
        {
            PhotoShowAddRectManipulator addRect = e.EditManipulator as PhotoShowAddRectManipulator;
            PhotoShowAddQuadManipulator addQuad = e.EditManipulator as PhotoShowAddQuadManipulator;
            if (addRect != null)
            {
                // Alias numbers count all elements, rects and quads together: with two elements
                // already present the new rect becomes 矩形3.
                PhotoShowRectElement element = new PhotoShowRectElement { Alias = "矩形" + (_photoShow.Elements.Count + 1) };
                // The element joins the collection only when the manipulator reports that it
                // filled it in.
                if (addRect.SetData(element)) _photoShow.Elements.Add(element);
            }
            else if (addQuad != null)
            {
                PhotoShowQuadElement element = new PhotoShowQuadElement { Alias = "四边形" + (_photoShow.Elements.Count + 1) };
                if (addQuad.SetData(element)) _photoShow.Elements.Add(element);
            }
        }

        private void UpdateStatus()
        {
            object current = _manipulators.SelectedItem;
            _status.Text = current + "    " + _lastEvent;
        }

        // 没有指定图片时自己画一张
        private static Image DrawPicture()
        {
            // The caller owns the returned bitmap; only the graphics, brush and font are disposed
            // here.
            Bitmap bitmap = new Bitmap(1600, 1200);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, 1600, 1200), Color.SkyBlue, Color.SeaGreen, 45f))
            using (Font font = new Font(FontFamily.GenericSansSerif, 60))
            {
                g.FillRectangle(brush, 0, 0, 1600, 1200);
                g.FillEllipse(Brushes.Gold, 1150, 150, 250, 250);
                g.FillPolygon(Brushes.SaddleBrown, new[] { new Point(100, 1100), new Point(600, 500), new Point(1100, 1100) });
                g.DrawString("UI.DotNetBaseUI", font, Brushes.White, 100, 100);
            }
            return bitmap;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Image image = args.Length > 0 ? Image.FromFile(args[0]) : DrawPicture();
            Application.Run(new ExampleForm(image));
        }
    }

    // 示例的IPdfView：按纸张大小写一页PDF，在页边距处画一个框
    public class ExamplePdfView : IPdfView
    {
        public Stream GetDocument(SizeF pageSize, double left, double top, double right, double bottom)
        {
            // PDF user space has 72 points per inch, so A4 at 8.27 × 11.69 in becomes 595.44 ×
            // 841.68.
            double width = pageSize.Width * 72, height = pageSize.Height * 72;
            // One stroked rectangle inset by the margins; the PDF origin is bottom-left, so the
            // bottom margin is its y. With 0.39 in on every side of A4 this gives 28.08 28.08
            // 539.28 785.52 re S. Invariant culture keeps the decimal point a dot.
            string content = string.Format(CultureInfo.InvariantCulture, "{0:0.##} {1:0.##} {2:0.##} {3:0.##} re S\n",
                left * 72, bottom * 72, width - (left + right) * 72, height - (top + bottom) * 72);
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Contents 4 0 R /Resources << >> >>", width, height),
                "<< /Length " + content.Length + " >>\nstream\n" + content + "endstream"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            // Entry 0 is the free-list head every xref table starts with; /Size 5 in the trailer
            // counts it plus the four objects.
            StringBuilder xref = new StringBuilder("xref\n0 5\n0000000000 65535 f \n");
            for (int i = 0; i < objects.Length; i++)
            {
                // Each entry records its object's offset, taken before the object is appended.
                // Character counts equal byte offsets because only ASCII is written.
                xref.AppendFormat("{0:D10} 00000 n \n", pdf.Length);
                pdf.AppendFormat("{0} 0 obj\n{1}\nendobj\n", i + 1, objects[i]);
            }
            // startxref must point at the xref keyword, so the offset is taken before the table is
            // appended.
            int xrefOffset = pdf.Length;
            pdf.Append(xref).Append("trailer\n<< /Size 5 /Root 1 0 R >>\nstartxref\n" + xrefOffset + "\n%%EOF\n");
            // Each call writes the same temp file name and returns an open read stream that the
            // caller must dispose.
            string path = Path.Combine(Path.GetTempPath(), "UI.DotNetBaseUI.Example.pdf");
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
            return new FileStream(path, FileMode.Open, FileAccess.Read);
        }
    }
}
