/*
 * Drives the edit manipulators of PhotoShowControl with real mouse and keyboard input, then checks
 * the element data and the order of edit-operation events. Each test gets a new control in a
 * 400×300 form over a black 400×300 image. The constructor logs every Start, Completing, Completed
 * and Cancel event into one list, so the assertions compare whole sequences. Each test installs a
 * single manipulator with Use, acts through Ui, and then checks elements, pixels, zoom or the
 * current manipulator. Dispose closes the form so the next test starts with a new window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UI.DotNetBaseUI.PhotoShowEditor;
using UI.DotNetBaseUI.PhotoShowEditor.EditManipulators;
using UI.DotNetBaseUI.PhotoShowEditor.ElementModifiers;
using UI.DotNetBaseUI.PhotoShowEditor.Elements;
using UI.DotNetBaseUI.PhotoShowEditor.PhotoShowElementStyle;
using Xunit;

namespace UI.DotNetBaseUI.Tests
{
    public class PhotoShowEditManipulatorTests : IDisposable
    {
        private readonly PhotoShowControl _ctrl = new PhotoShowControl();
        private readonly Form _form;
        /// <summary>
        /// Event names in the order they fire; a cancellation also records its action, for example
        /// "Cancel ControlEvent".
        /// </summary>
        private readonly List<string> _events = new List<string>();

        public PhotoShowEditManipulatorTests()
        {
            _form = Ui.Show(_ctrl);
            _ctrl.Image = PhotoShowControlTests.Solid(400, 300, Color.Black);
            _ctrl.StartEditOperateEvent += (s, e) => _events.Add("Start");
            _ctrl.CompletingEditOperateEvent += (s, e) => _events.Add("Completing");
            _ctrl.CompletedEditOperateEvent += (s, e) => _events.Add("Completed");
            _ctrl.CancelEditOperateEvent += (s, e) => _events.Add("Cancel " + e.Action);
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>
        /// Replaces the whole manipulator list, so only the given manipulator reacts to input.
        /// </summary>
        private void Use(PhotoShowEditManipulator manipulator)
        {
            _ctrl.SetEditManipulators(new[] { manipulator });
        }

        private static PhotoShowRectElement Rect(double left, double top, double right, double bottom)
        {
            return new PhotoShowRectElement { Left = left, Top = top, Right = right, Bottom = bottom };
        }

        private static void AssertRect(PhotoShowRectElement rect, double left, double top, double right, double bottom)
        {
            // Comparing arrays means a failure reports all four edges at once.
            Assert.Equal(new[] { left, top, right, bottom }, new[] { rect.Left, rect.Top, rect.Right, rect.Bottom });
        }

        [Fact]
        public void AddRect_TwoCtrlClicksFillTheOrderedCorners()
        {
            PhotoShowAddRectManipulator manipulator = new PhotoShowAddRectManipulator();
            PhotoShowRectElement added = new PhotoShowRectElement();
            bool filled = false;
            // SetData is called while Completing fires, which is when both corners are known; the
            // manipulator is taken from the event args.
            _ctrl.CompletingEditOperateEvent += (s, e) => filled = ((PhotoShowAddRectManipulator)e.EditManipulator).SetData(added);
            Use(manipulator);
            // Zoom 2 with no offset maps control pixel (300,120) to logic (150,60) and (100,200)
            // to (50,100). Sorting the corners gives left 50, top 60, right 150 and bottom 100.
            _ctrl.ResetLogicPosition(2, 0, 0);
            Ui.Click(_ctrl, 300, 120, true);
            // After one corner there is no complete rectangle, so SetData returns false and fills
            // nothing.
            Assert.False(manipulator.SetData(added));
            Ui.Click(_ctrl, 100, 200, true);
            Assert.True(filled);
            AssertRect(added, 50, 60, 150, 100);
            Assert.Equal(new[] { "Start", "Completing", "Completed" }, _events);

            // A third Ctrl-click starts a new operation and Escape cancels it. The plain click
            // afterwards adds no event because nothing starts without Ctrl.
            Ui.Click(_ctrl, 100, 200, true);
            Ui.Xdo("key Escape");
            Ui.Click(_ctrl, 10, 10);
            Assert.Equal(new[] { "Start", "Completing", "Completed", "Start", "Cancel ControlEvent" }, _events);
        }

        [Fact]
        public void AddQuad_FourCtrlClicksFillTheVertices()
        {
            PhotoShowAddQuadManipulator manipulator = new PhotoShowAddQuadManipulator();
            PhotoShowQuadElement added = new PhotoShowQuadElement();
            bool filled = false;
            _ctrl.CompletingEditOperateEvent += (s, e) => filled = manipulator.SetData(added);
            Use(manipulator);
            Ui.Click(_ctrl, 10, 20, true);
            Ui.Click(_ctrl, 110, 30, true);
            // A click without Ctrl is ignored, so (120,140) becomes the third vertex. Vertices
            // keep click order, and the expected values equal the click pixels, which relies on an
            // unzoomed view.
            Ui.Click(_ctrl, 120, 130);
            Ui.Click(_ctrl, 120, 140, true);
            // Three vertices are not enough, so SetData returns false.
            Assert.False(manipulator.SetData(added));
            Ui.Click(_ctrl, 20, 150, true);
            Assert.True(filled);
            Assert.Equal(new double[] { 10, 110, 120, 20 }, added.XData);
            Assert.Equal(new double[] { 20, 30, 140, 150 }, added.YData);
            Assert.Equal(new[] { "Start", "Completing", "Completed" }, _events);
        }

        [Fact]
        public void AddCircle_CentreAndRimComplete()
        {
            PhotoShowAddCircleManipulator manipulator = new PhotoShowAddCircleManipulator { DrawPen = Pens.Lime };
            Use(manipulator);
            Ui.Click(_ctrl, 100, 100, true);
            // Moving 40 pixels right of the centre previews a radius-40 circle, so its left rim at
            // (60,100) is drawn with the lime pen while the operation is still running.
            Ui.MoveTo(_ctrl, 140, 100);
            Assert.Same(manipulator, _ctrl.GetCurrentEditManipulator());
            Assert.Equal(Color.Lime.ToArgb(), PhotoShowControlTests.Pixel(_ctrl, 60, 100).ToArgb());
            Ui.Click(_ctrl, 140, 100, true);
            // The rim click finishes the operation, so no manipulator stays current.
            Assert.Null(_ctrl.GetCurrentEditManipulator());
            Assert.Equal(new[] { "Start", "Completing", "Completed" }, _events);
        }

        [Fact]
        public void Select_CtrlClickSelectsSwitchesAndEmptySpaceCompletes()
        {
            PhotoShowElementSelectManipulator manipulator = new PhotoShowElementSelectManipulator();
            PhotoShowRectElement rect = Rect(10, 10, 50, 50);
            rect.SelectedStyle = new PhotoShowRectElementFillStyle { FillBrush = Brushes.Lime };
            PhotoShowQuadElement quad = new PhotoShowQuadElement();
            // The quad is a concave dart: vertex 3 at (130,60) cuts a notch, so (115,60) lies
            // outside it and (160,60) lies inside.
            quad.SetData(0, 100, 10);
            quad.SetData(1, 200, 60);
            quad.SetData(2, 100, 110);
            quad.SetData(3, 130, 60);
            _ctrl.Elements.AddRange(new PhotoShowElement[] { rect, quad });
            Use(manipulator);

            // A Ctrl-click that hits no element does not start a selection.
            Ui.Click(_ctrl, 115, 60, true);
            Assert.Empty(_events);
            Ui.Click(_ctrl, 30, 30, true);
            Assert.Same(rect, manipulator.SelectedElement);
            // The selected rect is drawn with its lime fill style. After the switch to the quad,
            // the same pixel shows the black image again.
            Assert.Equal(Color.Lime.ToArgb(), PhotoShowControlTests.Pixel(_ctrl, 20, 20).ToArgb());
            Ui.Click(_ctrl, 160, 60, true);
            Assert.Same(quad, manipulator.SelectedElement);
            Assert.Equal(Color.Black.ToArgb(), PhotoShowControlTests.Pixel(_ctrl, 20, 20).ToArgb());
            // Switching between elements stays within one operation; a Ctrl-click on empty space
            // clears the selection and ends it, so there is only one Start.
            Ui.Click(_ctrl, 300, 200, true);
            Assert.Null(manipulator.SelectedElement);
            Assert.Equal(new[] { "Start", "Completing", "Completed" }, _events);

            // The filter accepts hits on the quad only, so a click on the rect leaves nothing
            // selected.
            manipulator.CanSelectedEvent += (sender, ctrl, element, hitPoint) => element == quad && element.Hit(ctrl, hitPoint);
            Ui.Click(_ctrl, 30, 30, true);
            Assert.Null(manipulator.SelectedElement);
            Ui.Click(_ctrl, 160, 60, true);
            Assert.Same(quad, manipulator.SelectedElement);
        }

        [Fact]
        public void Modify_DragMovesAndResizesEscRestoresOutsideCompletes()
        {
            PhotoShowElementModifyManipulator manipulator = new PhotoShowElementModifyManipulator();
            manipulator.RegisterModifier(typeof(PhotoShowRectElement), new PhotoShowRectElementModifier());
            manipulator.RegisterModifier(typeof(PhotoShowQuadElement), new PhotoShowQuadElementModifier());
            PhotoShowRectElement rect = Rect(50, 50, 150, 100);
            PhotoShowQuadElement quad = new PhotoShowQuadElement();
            quad.SetData(0, 200, 50);
            quad.SetData(1, 300, 50);
            quad.SetData(2, 300, 150);
            quad.SetData(3, 200, 150);
            _ctrl.Elements.AddRange(new PhotoShowElement[] { rect, quad });
            Use(manipulator);

            // Modify needs no Ctrl: a plain click on the rect starts the operation.
            Ui.Click(_ctrl, 100, 75);
            Assert.Equal(new[] { "Start" }, _events);
            // Dragging the interior moves every edge by the pointer delta of (+20,+20), so
            // 50,50,150,100 becomes 70,70,170,120.
            Ui.Drag(_ctrl, 100, 75, 120, 95);
            AssertRect(rect, 70, 70, 170, 120);
            // Dragging the bottom-right corner moves only Right and Bottom.
            Ui.Drag(_ctrl, 170, 120, 200, 140);
            AssertRect(rect, 70, 70, 200, 140);
            // (70,105) is on the left edge, midway between top 70 and bottom 140, so only Left
            // moves, from 70 to 20.
            Ui.Drag(_ctrl, 70, 105, 20, 105);
            AssertRect(rect, 20, 70, 200, 140);
            // The drags edited the element and did not pan the view.
            Assert.Equal(0, _ctrl.OffsetX);
            Ui.MoveTo(_ctrl, 0, 0);
            // Wheel button 4 still zooms one step, to 1.05, while the operation runs. The view is
            // then reset so control pixels match logic coordinates again.
            Ui.Xdo("click 4");
            Assert.Equal(1.05, _ctrl.ZoomFactor, 6);
            _ctrl.ResetLogicPosition(1, 0, 0);
            // Escape returns the rect to its values from before the operation, discarding all
            // three drags.
            Ui.Xdo("key Escape");
            AssertRect(rect, 50, 50, 150, 100);
            Assert.Equal("Cancel ControlEvent", _events[1]);

            Ui.Click(_ctrl, 250, 100);
            // The vertex drag moves only (300,150), to (320,180). The interior drag then shifts
            // every vertex by (-10,-10), which gives the expected arrays.
            Ui.Drag(_ctrl, 300, 150, 320, 180);
            Ui.Drag(_ctrl, 250, 100, 240, 90);
            Assert.Equal(new double[] { 190, 290, 310, 190 }, quad.XData);
            Assert.Equal(new double[] { 40, 40, 170, 140 }, quad.YData);
            // A click outside both elements completes the operation.
            Ui.Click(_ctrl, 380, 280);
            Assert.Equal(new[] { "Start", "Cancel ControlEvent", "Start", "Completing", "Completed" }, _events);

            // With this filter the rect no longer starts an operation, but the quad still does.
            manipulator.CanModifiedEvent += (sender, ctrl, element, hitPoint) => element == quad && element.Hit(ctrl, hitPoint);
            Ui.Click(_ctrl, 100, 75);
            Assert.Null(_ctrl.GetCurrentEditManipulator());
            Ui.Click(_ctrl, 250, 100);
            Assert.Same(manipulator, _ctrl.GetCurrentEditManipulator());
        }

        [Fact]
        public void RectZoom_CtrlDragFitsTheBox()
        {
            Use(new PhotoShowRectZoomManipulator());
            // The Ctrl-drag goes from bottom-right to top-left and boxes 100×50 pixels. Fitting
            // 100 into 400 needs a zoom of 4 and fitting 50 into 300 needs 6; the zoom becomes 4,
            // the smaller of the two.
            Ui.Drag(_ctrl, 200, 150, 100, 100, true);
            Assert.Equal(4, _ctrl.ZoomFactor);
            PhotoShowControlTests.AssertLogic(_ctrl, 0, 150, 100, 125);
            // A box only 5 pixels wide leaves zoom and position unchanged, yet the operation still
            // reports Start, Completing and Completed.
            Ui.Drag(_ctrl, 100, 100, 105, 200, true);
            Assert.Equal(4, _ctrl.ZoomFactor);
            PhotoShowControlTests.AssertLogic(_ctrl, 0, 150, 100, 125);
            Assert.Equal(new[] { "Start", "Completing", "Completed", "Start", "Completing", "Completed" }, _events);
        }

        [Fact]
        public void SetEditManipulators_CancelsTheRunningOperation()
        {
            PhotoShowCancelEditOperateEventArgs cancel = null;
            _ctrl.CancelEditOperateEvent += (s, e) => cancel = e;
            PhotoShowAddRectManipulator manipulator = new PhotoShowAddRectManipulator();
            Use(manipulator);
            Ui.Click(_ctrl, 10, 10, true);
            // Replacing the list mid-operation cancels the running operation, passes its
            // manipulator in the args and leaves none current, so the next Ctrl-click starts
            // nothing.
            _ctrl.SetEditManipulators(null);
            Assert.Equal(PhotoShowCancelEditOperateAction.ResetEditManipulators, cancel.Action);
            Assert.Same(manipulator, cancel.EditManipulator);
            Assert.Null(_ctrl.GetCurrentEditManipulator());
            Ui.Click(_ctrl, 50, 50, true);
            Assert.Equal(new[] { "Start", "Cancel ResetEditManipulators" }, _events);
        }
    }
}
