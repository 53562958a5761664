using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace soldatec
{
    public delegate void HotkeyEventHandler(int HotKeyID);

    /// <summary>
    /// System-wide keys for one window: user32's RegisterHotKey makes the system post WM_HOTKEY
    /// to that window, and this filter raises OnHotkey with the key's id.
    /// </summary>
    public class Hotkey : IMessageFilter
    {
        private const int WM_HOTKEY = 0x0312;

        private IntPtr hWnd;

        private List<int> keyIDs = new List<int>();

        private int nextID = 100;

        public event HotkeyEventHandler OnHotkey;

        public enum KeyFlags
        {
            None = 0
        }

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        public Hotkey(IntPtr hWnd)
        {
            this.hWnd = hWnd;
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Registers the key and returns its id, the value OnHotkey reports for it.
        /// </summary>
        public int RegisterHotkey(Keys Key, KeyFlags keyflags)
        {
            int id = this.nextID++;
            if (RegisterHotKey(this.hWnd, id, (uint)keyflags, (uint)Key))
            {
                this.keyIDs.Add(id);
            }
            return id;
        }

        public void UnregisterHotkeys()
        {
            Application.RemoveMessageFilter(this);
            foreach (int id in this.keyIDs)
            {
                UnregisterHotKey(this.hWnd, id);
            }
            this.keyIDs.Clear();
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_HOTKEY && m.HWnd == this.hWnd && this.OnHotkey != null)
            {
                this.OnHotkey((int)m.WParam);
                return true;
            }
            return false;
        }
    }
}
