/*
 * Checks PhotoShowControl end to end: image placement per layout mode, mipmap copies, zoom and pan
 * set from code, roaming by mouse and keys, the element collection, element styles and hover
 * painting, and which events reach a custom manipulator. Results are read back as client-to-logic
 * mappings through AssertLogic and as pixels of the rendered control. The numbers assume a 400 ×
 * 300 client area, which the Center assertions imply: a centred 200 × 100 image at zoom 1 starts
 * at (100, 100).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.DotNetBaseUI.PhotoShowEditor;
using UI.DotNetBaseUI.PhotoShowEditor.EditManipulators;
using UI.DotNetBaseUI.PhotoShowEditor.Elements;
using UI.DotNetBaseUI.PhotoShowEditor.PhotoShowElementStyle;
using Xunit;

namespace UI.DotNetBaseUI.Tests
{
    public class PhotoShowControlTests
    {
        // 以子类访问MIPMAP图片集
        private class MipmapControl : PhotoShowControl
        {
            /// <summary>
            /// _mipmapImages is protected, so a subclass exposes it; the test also writes into the
            /// array to mark a level.
            /// </summary>
            public Image[] MipmapImages { get { return _mipmapImages; } }
        }

        // 记录控件分发的事件
        private class RecordManipulator : PhotoShowEditManipulator
        {
            public List<PhotoShowControlEventType> Events = new List<PhotoShowControlEventType>();

            /// <summary>
            /// Each override logs its event type and returns false.
            /// </summary>
            private bool Record(PhotoShowControlEventType type) { Events.Add(type); return false; }
            public override bool StartMouseEnter(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return Record(PhotoShowControlEventType.MouseEnter); }
            public override bool StartMouseHover(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return Record(PhotoShowControlEventType.MouseHover); }
            public override bool StartClientSizeChanged(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return Record(PhotoShowControlEventType.ClientSizeChanged); }
            public override bool StartKeyPress(PhotoShowControl ctrl, PhotoShowEditManipulatorEventArgs e) { return Record(PhotoShowControlEventType.KeyPress); }
        }

        /// <summary>
        /// A single colour, so any pixel shows which image or style drew it.
        /// </summary>
        internal static Bitmap Solid(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(color);
            return bitmap;
        }

        internal static Color Pixel(Control control, int x, int y)
        {
            using (Bitmap bitmap = Ui.Snapshot(control)) return bitmap.GetPixel(x, y);
        }

        internal static void AssertLogic(PhotoShowControl ctrl, double clientX, double clientY, double logicX, double logicY)
        {
            double x, y;
            ctrl.ClientToLogic(clientX, clientY, out x, out y);
            // Compared to six decimal places because the mapping is floating point.
            Assert.Equal(logicX, x, 6);
            Assert.Equal(logicY, y, 6);
        }

        [Fact]
        public void Image_IsPlacedByLayoutModeOverTheCheckerboard()
        {
            PhotoShowControl ctrl = new PhotoShowControl();
            using (Form form = Ui.Show(ctrl))
            {
                ctrl.Image = Solid(200, 100, Color.Red);
                AssertLogic(ctrl, 0, 0, 0, 0);
                Assert.Equal(Color.Red.ToArgb(), Pixel(ctrl, 10, 10).ToArgb());
                // Outside the image the background shows; (300, 200) and (308, 200) lie in
                // neighbouring checker squares, white and grey 204.
                Assert.Equal(Color.White.ToArgb(), Pixel(ctrl, 300, 200).ToArgb());
                Assert.Equal(Color.FromArgb(204, 204, 204).ToArgb(), Pixel(ctrl, 308, 200).ToArgb());

                ctrl.LayoutMode = PhotoShowLayoutMode.Center;
                // Center at zoom 1 leaves (400 − 200) / 2 = 100 at the sides and (300 − 100) / 2 =
                // 100 above.
                AssertLogic(ctrl, 100, 100, 0, 0);
                Assert.Equal(1, ctrl.ZoomFactor);
                Assert.NotEqual(Color.Red.ToArgb(), Pixel(ctrl, 10, 10).ToArgb());

                ctrl.LayoutMode = PhotoShowLayoutMode.Zoom;
                // Zoom takes the smaller ratio, min(400/200, 300/100) = 2, so the 400 × 200 result
                // sits 50 px down: client (0, 50) is logic (0, 0) and (400, 250) is the far corner
                // (200, 100).
                Assert.Equal(2, ctrl.ZoomFactor);
                AssertLogic(ctrl, 0, 50, 0, 0);
                AssertLogic(ctrl, 400, 250, 200, 100);

                ctrl.MultiplyZoom(3);
                // UpdateImage replaces the picture but keeps the zoom of 6; RecoveLayoutMode then
                // restores the layout's zoom of 2.
                ctrl.UpdateImage(Solid(200, 100, Color.Blue));
                Assert.Equal(6, ctrl.ZoomFactor);
                Assert.Equal(Color.Blue.ToArgb(), Pixel(ctrl, 200, 150).ToArgb());
                ctrl.RecoveLayoutMode();
                Assert.Equal(2, ctrl.ZoomFactor);
            }

            // 尚无大小时设置的布局在控件有了大小后才计算
            PhotoShowControl unsized = new PhotoShowControl { LayoutMode = PhotoShowLayoutMode.Zoom, Image = Solid(200, 100, Color.Red) };
            using (Form form = Ui.Show(unsized))
            {
                // The Zoom layout chosen before the control had a size is worked out once it has
                // one, giving the same zoom 2 and 50 px offset.
                Assert.Equal(2, unsized.ZoomFactor);
                AssertLogic(unsized, 0, 50, 0, 0);
            }
        }

        [Fact]
        public void Mipmap_SmallerCopiesAreMadeAndUsedBelowThreeQuarters()
        {
            MipmapControl ctrl = new MipmapControl { MipmapLoworLimit = 64 };
            using (Form form = Ui.Show(ctrl))
            {
                ctrl.Image = Solid(256, 128, Color.Red);
                // With MipmapLoworLimit 64, copies halve from 256 wide down to 64.
                Assert.Equal(new[] { 256, 128, 64 }, ctrl.MipmapImages.Select(t => t.Width).ToArray());
                // Replacing the smallest copy with green reveals which level gets drawn.
                ctrl.MipmapImages[2] = Solid(64, 32, Color.Green);
                // At zoom 0.25 the 256-wide image is drawn 64 px wide and the 64-wide copy is
                // used; at 0.8 the original is.
                ctrl.ResetLogicPosition(0.25, 0, 0);
                Assert.Equal(Color.Green.ToArgb(), Pixel(ctrl, 30, 15).ToArgb());
                ctrl.ResetLogicPosition(0.8, 0, 0);
                Assert.Equal(Color.Red.ToArgb(), Pixel(ctrl, 30, 15).ToArgb());
            }
        }

        [Fact]
        public void View_IsSetFromCode()
        {
            PhotoShowControl ctrl = new PhotoShowControl();
            using (Form form = Ui.Show(ctrl))
            {
                ctrl.Image = Solid(200, 100, Color.Red);
                double x, y;
                ctrl.ClientToLogic(30, 40, out x, out y);
                ctrl.Zoom(30, 40, 4);
                // Zoom and MultiplyZoom given a client point keep the logic point under it fixed:
                // 4 then × 0.5 gives 2 with (30, 40) unmoved.
                AssertLogic(ctrl, 30, 40, x, y);
                ctrl.MultiplyZoom(30, 40, 0.5);
                Assert.Equal(2, ctrl.ZoomFactor);
                AssertLogic(ctrl, 30, 40, x, y);
                ctrl.ClientToLogic(200, 150, out x, out y);
                ctrl.MultiplyZoom(3);
                // Without a point, MultiplyZoom keeps the client centre (200, 150) fixed.
                AssertLogic(ctrl, 200, 150, x, y);
                ctrl.Zoom(1e9);
                // Zoom clamps to the range 0.01 to 10000.
                Assert.Equal(10000, ctrl.ZoomFactor);
                ctrl.Zoom(1e-9);
                Assert.Equal(0.01, ctrl.ZoomFactor);

                ctrl.ResetLogicPosition(2, 5, 6);
                ctrl.LogicToClient(0, 0, out x, out y);
                // Offsets are scaled by the zoom: logic (0, 0) lands at (5 × 2, 6 × 2) = (10, 12).
                Assert.Equal(new[] { 10.0, 12.0 }, new[] { x, y });
                AssertLogic(ctrl, x, y, 0, 0);

                // The 100 × 50 logic rect fits at min(400/100, 300/50) = 4 and is centred, so its
                // edges at mid-height 35 map to client x 0 and 400 at y 150.
                Assert.True(ctrl.AutoLogicRect(10, 10, 110, 60));
                Assert.Equal(4, ctrl.ZoomFactor);
                AssertLogic(ctrl, 0, 150, 10, 35);
                AssertLogic(ctrl, 400, 150, 110, 35);
                // A 1-unit-wide rect is refused and leaves the zoom at 4; a fresh control with no
                // image or size refuses too.
                Assert.False(ctrl.AutoLogicRect(10, 10, 11, 60));
                Assert.Equal(4, ctrl.ZoomFactor);
                Assert.False(new PhotoShowControl().AutoLogicRect(10, 10, 110, 60));
            }
        }

        [Fact]
        public void Roam_DragWheelAndKeysMoveTheView()
        {
            PhotoShowControl ctrl = new PhotoShowControl();
            using (Form form = Ui.Show(ctrl))
            {
                Ui.Drag(ctrl, 100, 100, 130, 120);
                Ui.MoveTo(ctrl, 100, 100);
                Ui.Xdo("click 4");
                // Before an image is set, none of the preceding input changes the offset or zoom.
                Assert.Equal(0, ctrl.OffsetX);
                Assert.Equal(1, ctrl.ZoomFactor);

                ctrl.Image = Solid(200, 100, Color.Red);
                Ui.Drag(ctrl, 100, 100, 130, 120);
                // At zoom 1 the view follows the drag, so logic (100, 100) ends under (130, 120).
                AssertLogic(ctrl, 130, 120, 100, 100);

                Ui.MoveTo(ctrl, 50, 60);
                double x, y;
                ctrl.ClientToLogic(50, 60, out x, out y);
                Ui.Xdo("click 4");
                // Zoom steps to 1.05 and then by 0.95, each time keeping the logic point under
                // (50, 60) in place.
                Assert.Equal(1.05, ctrl.ZoomFactor, 6);
                AssertLogic(ctrl, 50, 60, x, y);
                Ui.Xdo("click 5");
                Assert.Equal(1.05 * 0.95, ctrl.ZoomFactor, 6);
                AssertLogic(ctrl, 50, 60, x, y);

                ctrl.ResetLogicPosition(2, 0, 0);
                Ui.Wheel(ctrl, 4, "ctrl");
                // With a modifier held the steps pan instead: OffsetY becomes 15 with ctrl and
                // OffsetX −20 with shift, while zoom stays 2.
                Assert.Equal(new[] { 0, 15.0 }, new[] { ctrl.OffsetX, ctrl.OffsetY });
                Ui.Wheel(ctrl, 5, "shift");
                Assert.Equal(new[] { -20.0, 15 }, new[] { ctrl.OffsetX, ctrl.OffsetY });
                Assert.Equal(2, ctrl.ZoomFactor);

                Ui.Xdo("key w");
                Ui.Xdo("key d");
                // The first two keys shift the offsets by 0.5 each; the next two return them to
                // (−20, 15).
                Assert.Equal(new[] { -19.5, 14.5 }, new[] { ctrl.OffsetX, ctrl.OffsetY });
                Ui.Xdo("key a");
                Ui.Xdo("key s");
                Assert.Equal(new[] { -20.0, 15 }, new[] { ctrl.OffsetX, ctrl.OffsetY });
            }
        }

        [Fact]
        public void Elements_CollectionKeepsOrderPastItsFirstCapacity()
        {
            PhotoShowControl.ElementCollection elements = new PhotoShowControl().Elements;
            PhotoShowRectElement[] items = Enumerable.Range(0, 7).Select(i => new PhotoShowRectElement { Alias = i.ToString() }).ToArray();
            elements.Add(items[0]);
            // Order holds across a single Add, an array AddRange and a lazily evaluated AddRange.
            elements.AddRange(items.Skip(1).Take(4).ToArray());
            elements.AddRange(items.Skip(5).Where(t => true));
            Assert.Equal(7, elements.Count);
            // The concatenations read each element's text, which here is its alias.
            Assert.Equal("0123456", string.Concat(elements));
            Assert.Equal("6543210", string.Concat(elements.ReverseEnumerator()));
            // RemoveAll takes first, middle and last items in one call and returns how many it
            // removed; a null predicate throws.
            Assert.Equal(3, elements.RemoveAll(t => t.Alias == "0" || t.Alias == "3" || t.Alias == "6"));
            Assert.Equal("1245", string.Concat(elements));
            Assert.Equal(0, elements.RemoveAll(t => false));
            Assert.Throws<ArgumentNullException>(() => elements.RemoveAll(null));
            elements.Clear();
            Assert.Equal(0, elements.Count);
            Assert.Empty(elements);
        }

        [Fact]
        public void Elements_ArePaintedWithTheirStyles()
        {
            PhotoShowControl ctrl = new PhotoShowControl();
            using (Form form = Ui.Show(ctrl))
            {
                // The default layout at zoom 1 makes client and logic coordinates equal, so
                // element bounds are also pixel positions.
                ctrl.Image = Solid(400, 300, Color.Black);
                PhotoShowRectElement fill = new PhotoShowRectElement { Left = 10, Top = 10, Right = 50, Bottom = 50, NormalStyle = new PhotoShowRectElementFillStyle { FillBrush = Brushes.Lime } };
                PhotoShowRectElement draw = new PhotoShowRectElement { Left = 60, Top = 10, Right = 100, Bottom = 50, NormalStyle = new PhotoShowRectElementDrawStyle { DrawPen = Pens.Yellow } };
                PhotoShowRectElement compound = new PhotoShowRectElement { Left = 110, Top = 10, Right = 150, Bottom = 50, NormalStyle = new PhotoShowRectElementCompoundStyle { FillBrush = Brushes.Blue, DrawPen = Pens.Yellow } };
                PhotoShowRectElement image = new PhotoShowRectElement { Left = 160, Top = 10, Right = 200, Bottom = 50, NormalStyle = new PhotoShowRectElementImageStyle { Image = Solid(4, 4, Color.Magenta) } };
                PhotoShowRectElement hidden = new PhotoShowRectElement { Left = 210, Top = 10, Right = 250, Bottom = 50, Visible = false, NormalStyle = new PhotoShowRectElementFillStyle { FillBrush = Brushes.Lime } };
                PhotoShowQuadElement quadFill = new PhotoShowQuadElement { NormalStyle = new PhotoShowPolygonElementFillStyle { FillBrush = Brushes.Lime } };
                PhotoShowQuadElement quadDraw = new PhotoShowQuadElement { NormalStyle = new PhotoShowPolygonElementDrawStyle { DrawPen = Pens.Yellow } };
                PhotoShowQuadElement quadCompound = new PhotoShowQuadElement { NormalStyle = new PhotoShowPolygonElementCompoundStyle { FillBrush = Brushes.Blue, DrawPen = Pens.Yellow } };
                PhotoShowQuadElement[] quads = { quadFill, quadDraw, quadCompound };
                for (int i = 0; i < 3; i++)
                {
                    quads[i].SetData(0, 10 + 50 * i, 100);
                    quads[i].SetData(1, 50 + 50 * i, 100);
                    quads[i].SetData(2, 50 + 50 * i, 140);
                    quads[i].SetData(3, 10 + 50 * i, 140);
                }
                ctrl.Elements.AddRange(new PhotoShowElement[] { fill, draw, compound, image, hidden, quadFill, quadDraw, quadCompound });
                ctrl.Invalidate();
                Ui.Pump();
                using (Bitmap shot = Ui.Snapshot(ctrl))
                {
                    Func<int, int, int> at = (x, y) => shot.GetPixel(x, y).ToArgb();
                    Assert.Equal(Color.Lime.ToArgb(), at(30, 30));
                    // Draw styles paint only the outline: the left edge at x 60 is yellow while
                    // the inside at 80 stays black.
                    Assert.Equal(Color.Yellow.ToArgb(), at(60, 30));
                    Assert.Equal(Color.Black.ToArgb(), at(80, 30));
                    // The compound style fills blue and strokes yellow, seen inside at 130 and on
                    // the right edge at 150.
                    Assert.Equal(Color.Blue.ToArgb(), at(130, 30));
                    Assert.Equal(Color.Yellow.ToArgb(), at(150, 30));
                    // The image style shows magenta inside its bounds; the invisible element
                    // leaves (230, 30) black.
                    Assert.Equal(Color.Magenta.ToArgb(), at(180, 30));
                    Assert.Equal(Color.Black.ToArgb(), at(230, 30));
                    // Quad i spans x 10 + 50i to 50 + 50i and y 100 to 140, so the fill, outline
                    // and compound checks repeat one row lower, with the compound's yellow edge
                    // checked on its left side at 110.
                    Assert.Equal(Color.Lime.ToArgb(), at(30, 120));
                    Assert.Equal(Color.Yellow.ToArgb(), at(60, 120));
                    Assert.Equal(Color.Black.ToArgb(), at(80, 120));
                    Assert.Equal(Color.Blue.ToArgb(), at(130, 120));
                    Assert.Equal(Color.Yellow.ToArgb(), at(110, 120));
                }
            }
        }

        [Fact]
        public void Elements_UnderTheMouseArePaintedHovered()
        {
            PhotoShowControl ctrl = new PhotoShowControl();
            using (Form form = Ui.Show(ctrl))
            {
                ctrl.Image = Solid(400, 300, Color.Black);
                PhotoShowRectElement rect = new PhotoShowRectElement { Left = 10, Top = 10, Right = 50, Bottom = 50, NormalStyle = new PhotoShowRectElementFillStyle { FillBrush = Brushes.Lime }, HoveredStyle = new PhotoShowRectElementFillStyle { FillBrush = Brushes.Blue } };
                ctrl.Elements.Add(rect);
                Ui.MoveTo(ctrl, 30, 30);
                // With no manipulator set, the element under the pointer keeps its normal style.
                Assert.Equal(Color.Lime.ToArgb(), Pixel(ctrl, 20, 20).ToArgb());
                ctrl.SetEditManipulators(new PhotoShowEditManipulator[] { new PhotoShowElementSelectManipulator() });
                // A fresh move after the select manipulator is set switches the element to its
                // hovered style; moving away restores the normal one.
                Ui.MoveTo(ctrl, 31, 30);
                Assert.Equal(Color.Blue.ToArgb(), Pixel(ctrl, 20, 20).ToArgb());
                Ui.MoveTo(ctrl, 100, 100);
                Assert.Equal(Color.Lime.ToArgb(), Pixel(ctrl, 20, 20).ToArgb());
            }
        }

        [Fact]
        public void OwnManipulator_ReceivesEnterHoverSizeAndKeyPress()
        {
            PhotoShowControl ctrl = new PhotoShowControl();
            RecordManipulator manipulator = new RecordManipulator();
            using (Form form = Ui.Show(ctrl))
            {
                // The pointer starts away from the control so the later move into it counts as an
                // enter.
                Ui.Xdo("mousemove 600 500");
                ctrl.SetEditManipulators(new PhotoShowEditManipulator[] { manipulator });
                Ui.MoveTo(ctrl, 50, 50);
                Ui.Pump(1500);
                form.ClientSize = new Size(300, 200);
                Ui.Pump();
                Ui.Click(ctrl, 60, 60);
                Ui.Xdo("key x");
                // Distinct drops repeats such as further hover events and keeps first-seen order:
                // enter, hover, size change, key press.
                Assert.Equal(new[] { PhotoShowControlEventType.MouseEnter, PhotoShowControlEventType.MouseHover, PhotoShowControlEventType.ClientSizeChanged, PhotoShowControlEventType.KeyPress },
                    manipulator.Events.Distinct().ToArray());
            }
        }
    }
}
