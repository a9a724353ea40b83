using System;
using System.Runtime.InteropServices;

namespace Velbetia.Rendering
{
    /// <summary>
    /// Calls the Desktop Window Manager (dwmapi.dll), which draws the Aero glass.
    /// </summary>
    public static class DesktopWindowManagerApi
    {
        /// <summary>
        /// How far the glass frame reaches into each side of a window's client area; -1 on every side
        /// turns the whole client area into glass.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Margins
        {
            public int Left, Right, Top, Bottom;

            public Margins(int all)
            {
                Left = Right = Top = Bottom = all;
            }
        }

        [DllImport("dwmapi.dll")]
        private static extern int DwmIsCompositionEnabled(out bool enabled);

        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr window, ref Margins margins);

        /// <summary>
        /// Whether desktop composition, and so the glass effect, is on.
        /// </summary>
        public static bool DwmIsCompositionEnabled()
        {
            bool enabled;
            return DwmIsCompositionEnabled(out enabled) == 0 && enabled;
        }
    }
}
