/*
 * Minimizes a top-level window found by its exact caption, or toggles it between normal and
 * maximized, through the Win32 FindWindow and ShowWindowAsync functions. The parameterless
 * overloads use a fixed default caption.
 */
using System;
using System.Runtime.InteropServices;

namespace DesktopLibrary.Misc
{
    public static class WindowsAPIHelper
    {
        #region Field

        private const Int32 SW_SHOWNORMAL = 1;
        private const Int32 SW_SHOWMINIMIZED = 2;
        private const Int32 SW_SHOWMAXIMIZED = 3;

        #endregion Field

        #region Public Methods

        /// <summary>
        /// Toggle state shared by all Maximize calls in the process. It starts true, so the first
        /// Maximize restores the window to normal and returns false, and the next one maximizes it
        /// and returns true.
        /// </summary>
        static Boolean WasMax = true;

        [DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindowByCaption(IntPtr ZeroOnly, string lpWindowName);

        public static void Minimize()
        {
            Minimize("VMain_CLIQExpress");
        }

        public static void Minimize(string viewName)
        {
            // FindWindow with a zero class pointer matches on caption alone; if no window has that
            // caption the handle is zero, and the ShowWindowAsync result is ignored.
            IntPtr hWnd = WindowsAPIHelper.FindWindowByCaption(IntPtr.Zero, viewName);
            WindowsAPIHelper.ShowWindowAsync(hWnd, SW_SHOWMINIMIZED);
        }

        public static Boolean Maximize()
        {
            return Maximize("VMain_CLIQExpress");
        }

        public static Boolean Maximize(string viewName)
        {
            IntPtr hWnd = WindowsAPIHelper.FindWindowByCaption(IntPtr.Zero, viewName);
            if (WasMax == true)
            {
                WindowsAPIHelper.ShowWindowAsync(hWnd, SW_SHOWNORMAL);
                WasMax = false;
            }
            else
            {
                WindowsAPIHelper.ShowWindowAsync(hWnd, SW_SHOWMAXIMIZED);
                WasMax = true;
            }
            return WasMax;
        }

        #endregion Public Methods
    }
}
