/*
 * Managed mirrors of the Win32 low-level mouse hook struct and the message struct. With no
 * StructLayout attribute, both default to sequential layout, and the MSG fields are private.
 */
using System;

namespace CalroZo.Sdk.Windows
{
    public struct MSLLHOOKSTRUCT
    {
        public POINT pt;
        public int mouseData;
        public int flags;
        public int time;
        public nuint dwExtraInfo;
    }

    public struct MSG
    {
        private IntPtr hwnd;
        private uint message;
        private nuint wParam;
        private nint lParam;
        private int time;
        private POINT pt;
    }

}
