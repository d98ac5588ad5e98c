using System.Drawing;
using System.IO;

namespace UI.DotNetBaseUI.PdfViewer
{
    /// <summary>
    /// 为打印预览提供PDF文档，由调用方实现
    /// </summary>
    public interface IPdfView
    {
        /// <summary>
        /// 按纸张大小和页边距生成PDF文档
        /// </summary>
        /// <param name="pageSize">纸张大小（英寸）</param>
        /// <param name="left">左边距（英寸）</param>
        /// <param name="top">上边距（英寸）</param>
        /// <param name="right">右边距（英寸）</param>
        /// <param name="bottom">下边距（英寸）</param>
        Stream GetDocument(SizeF pageSize, double left, double top, double right, double bottom);
    }
}
