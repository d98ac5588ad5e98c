/*
 * Mutable rectangle kept as four independent double edge coordinates rather than position and
 * size.
 */
namespace UI.DotNetBaseUI.Utils
{
    //双精度矩形
    public class Rectd
    {
        public double Left { get; set; }

        public double Top { get; set; }

        public double Right { get; set; }

        public double Bottom { get; set; }
    }
}
