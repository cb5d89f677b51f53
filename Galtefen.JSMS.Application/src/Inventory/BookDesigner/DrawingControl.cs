using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Inventory.BookDesigner
{
    /// <summary>
    /// Stops and restarts the painting of a control while it is redrawn in several steps
    /// (WM_SETREDRAW), so the sheet panel does not flicker.
    /// </summary>
    public static class DrawingControl
    {
        private const int WM_SETREDRAW = 11;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public static void SuspendDrawing(Control parent)
        {
            SetRedraw(parent, false);
        }

        public static void ResumeDrawing(Control parent)
        {
            SetRedraw(parent, true);
            parent.Refresh();
        }

        private static void SetRedraw(Control parent, bool redraw)
        {
            try
            {
                SendMessage(parent.Handle, WM_SETREDRAW, (IntPtr)(redraw ? 1 : 0), IntPtr.Zero);
            }
            catch (DllNotFoundException)
            {
                // Without user32 (Mono on Linux) the control keeps painting as it goes.
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
