using System;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace Syvalin.Word.Model
{
    public class HotKeyManager
    {
        /// <summary>
        /// This message is posted when a registered hot key is pressed. 
        /// the WM_HOTKEY message is posted to the message queue of the thread that registered the hot key.
        /// </summary>
        public const int WM_HOTKEY = 0x0312;

        /// <summary>
        /// WPF ModifierKeys values match the Win32 MOD_ALT, MOD_CONTROL, MOD_SHIFT and MOD_WIN
        /// flags, so they pass straight through. Registration fails if the combination is already
        /// taken.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, ModifierKeys fsModifiers, int vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern short GlobalAddAtom(string lpString);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern short GlobalFindAtom(string lpString);

        /// <summary>
        /// Global atoms are not freed when the process exits, so each GlobalAddAtom needs a
        /// matching delete.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern short GlobalDeleteAtom(short nAtom);
    }
}
