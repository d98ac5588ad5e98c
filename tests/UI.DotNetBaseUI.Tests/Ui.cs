/*
 * Hosts a control at the screen origin and sends each input action as a separate xdotool process.
 * After each action it pumps the WinForms message loop, so the control has handled the input
 * before the test checks its state. Points given relative to the control are converted to screen
 * points.
 */
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UI.DotNetBaseUI.Tests
{
    // 在Xvfb上显示控件并用xdotool发送真实输入
    internal static class Ui
    {
        public static Form Show(Control control, int width = 400, int height = 300)
        {
            // A form at (0,0) with this client size makes the docked control exactly width×height
            // pixels.
            Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(width, height) };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            // The longer first pump lets the window appear and paint before any input is sent.
            Pump(300);
            return form;
        }

        public static void Pump(int milliseconds = 150)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The do-while runs DoEvents at least once, even when milliseconds is zero or
            // negative.
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (watch.ElapsedMilliseconds < milliseconds);
        }

        public static void Xdo(string args)
        {
            using (Process process = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
            {
                // Waiting for exit and then pumping lets the X events reach the window and be
                // handled before this returns.
                process.WaitForExit();
            }
            Pump();
        }

        public static void MoveTo(Control control, int x, int y)
        {
            Point p = control.PointToScreen(new Point(x, y));
            Xdo("mousemove " + p.X + " " + p.Y);
        }

        public static void Click(Control control, int x, int y, bool ctrl = false, int button = 1)
        {
            MoveTo(control, x, y);
            // Ctrl is held only for the click, and is released before the method returns.
            if (ctrl) Xdo("keydown ctrl");
            Xdo("click " + button);
            if (ctrl) Xdo("keyup ctrl");
        }

        public static void Wheel(Control control, int button, string modifier)
        {
            Xdo("keydown " + modifier);
            Xdo("click " + button);
            Xdo("keyup " + modifier);
        }

        public static void Drag(Control control, int x1, int y1, int x2, int y2, bool ctrl = false)
        {
            MoveTo(control, x1, y1);
            if (ctrl) Xdo("keydown ctrl");
            Xdo("mousedown 1");
            // The midpoint move gives the control a MouseMove while the button is down; integer
            // division is used, for example (100+120)/2 = 110.
            MoveTo(control, (x1 + x2) / 2, (y1 + y2) / 2);
            MoveTo(control, x2, y2);
            Xdo("mouseup 1");
            if (ctrl) Xdo("keyup ctrl");
        }

        public static Bitmap Snapshot(Control control)
        {
            // The caller owns the returned bitmap and must dispose it.
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }
    }
}
