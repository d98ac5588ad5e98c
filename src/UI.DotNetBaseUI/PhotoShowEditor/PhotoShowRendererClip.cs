/*
 * Holds the area being painted, once in client and once in logic coordinates, and clips rectangles
 * against it. Both intersect methods follow the same rule, each against its own set of bounds.
 * Each returns null when nothing overlaps.
 */
using System;
using System.Linq;
using UI.DotNetBaseUI.Utils;

namespace UI.DotNetBaseUI.PhotoShowEditor
{
    public class PhotoShowRendererClip
    {
        protected internal double _clipClientLeft;
        protected internal double _clipClientTop;
        protected internal double _clipClientRight;
        protected internal double _clipClientBottom;

        protected internal double _clipLogicLeft;
        protected internal double _clipLogicTop;
        protected internal double _clipLogicRight;
        protected internal double _clipLogicBottom;

        public Rectd LogicIntersect(double left, double top, double right, double bottom)
        {
            // The overlap uses the larger of the two lefts and tops and the smaller of the two
            // rights and bottoms. With a logic clip of 0..100 across, an input of 50..150 gives
            // 50..100.
            double intersectLeft = Math.Max(_clipLogicLeft, left);
            double intersectRight = Math.Min(_clipLogicRight, right);
            double intersectTop = Math.Max(_clipLogicTop, top);
            double intersectBottom = Math.Min(_clipLogicBottom, bottom);

            // Edges that only touch still pass and give a zero-width or zero-height rectangle. An
            // input of 120..150 against 0..100 gives right 100 below left 120, so it returns null.
            // Inputs are expected to have left no greater than right and top no greater than
            // bottom.
            if (intersectRight < intersectLeft || intersectBottom < intersectTop)
                return null;

            return new Rectd()
            {
                Left = intersectLeft,
                Top = intersectTop,
                Right = intersectRight,
                Bottom = intersectBottom
            };
        }

        /// <summary>
        /// Same rule as LogicIntersect, applied against the client bounds.
        /// </summary>
        public Rectd ClientIntersect(double left, double top, double right, double bottom)
        {
            double intersectLeft = Math.Max(_clipClientLeft, left);
            double intersectRight = Math.Min(_clipClientRight, right);
            double intersectTop = Math.Max(_clipClientTop, top);
            double intersectBottom = Math.Min(_clipClientBottom, bottom);

            if (intersectRight < intersectLeft || intersectBottom < intersectTop)
                return null;

            return new Rectd()
            {
                Left = intersectLeft,
                Top = intersectTop,
                Right = intersectRight,
                Bottom = intersectBottom
            };
        }
    }
}
