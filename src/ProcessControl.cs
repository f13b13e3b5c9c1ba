using System;
using System.Runtime.InteropServices;

namespace _solleTiaLauncher
{
    /// <summary>
    /// user32 calls on the game's windows. They exist on Windows only; elsewhere every call throws
    /// DllNotFoundException.
    /// </summary>
    public static class ProcessControl
    {
        /// <summary>
        /// Window handles here are int or uint and carry only 32 bits; IntPtr is used only for
        /// SetWindowText and the hotkey calls.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(int hWnd, int nCmdShow);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern uint FindWindowEx(uint hwndParent, uint hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(uint hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool SetWindowText(IntPtr hWnd, string lpString);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why registration failed, though
        /// FormHotkey reads only the bool result.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}
