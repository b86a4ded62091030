using System;
using System.Runtime.InteropServices;

namespace HelperLibrary
{
    public static class User32
    {
        /// <summary>
        /// The show commands of ShowWindow, with their Windows values.
        /// </summary>
        public enum ShowWindowFlags
        {
            Restore = 9
        }

        /// <summary>
        /// Shows a window in the given way; Restore brings a minimized window back to its place.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, ShowWindowFlags nCmdShow);
    }
}
