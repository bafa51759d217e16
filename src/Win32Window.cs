using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace UpgradeHardlock
{
    /// <summary>
    /// Mot cua so Win32 (co the cua tien trinh khac) qua user32.dll; chi chay tren Windows
    /// </summary>
    public class Win32Window
    {
        /// <summary>
        /// Standard Win32 message codes and GetWindow commands.
        /// </summary>
        const int WM_SETTEXT = 0x000C;
        const int WM_GETTEXT = 0x000D;
        const int WM_GETTEXTLENGTH = 0x000E;
        const int WM_CLOSE = 0x0010;
        const uint GW_HWNDNEXT = 2;
        const uint GW_CHILD = 5;

        [DllImport("user32.dll")]
        static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);
        /// <summary>
        /// With CharSet.Auto, strings are marshalled as UTF-16 on NT-based Windows.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, StringBuilder lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        public IntPtr hWnd { get; private set; }

        public Win32Window(IntPtr hWnd)
        {
            this.hWnd = hWnd;
        }

        /// <summary>
        /// Cac cua so con truc tiep, theo thu tu
        /// </summary>
        public List<Win32Window> Children
        {
            get
            {
                List<Win32Window> children = new List<Win32Window>();
                // GW_CHILD gives the first child and GW_HWNDNEXT its next sibling until zero.
                // Grandchildren are not listed, and the list is a snapshot.
                for (IntPtr child = GetWindow(hWnd, GW_CHILD); child != IntPtr.Zero; child = GetWindow(child, GW_HWNDNEXT))
                    children.Add(new Win32Window(child));
                return children;
            }
        }

        public string Text
        {
            get
            {
                int length = (int)SendMessage(hWnd, WM_GETTEXTLENGTH, IntPtr.Zero, IntPtr.Zero);
                // WM_GETTEXTLENGTH leaves out the terminating null. WM_GETTEXT counts it within
                // wParam, so without the +1 the last character would be cut.
                StringBuilder text = new StringBuilder(length + 1);
                SendMessage(hWnd, WM_GETTEXT, (IntPtr)text.Capacity, text);
                return text.ToString();
            }
            set { SendMessage(hWnd, WM_SETTEXT, IntPtr.Zero, value); }
        }

        /// <summary>
        /// WM_CLOSE only asks the window to close, and its own handler may refuse. SendMessage
        /// returns once the target has handled it.
        /// </summary>
        public void Destroy()
        {
            SendMessage(hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
        }
    }
}
