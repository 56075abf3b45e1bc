/*
 * Sequential copy of the Win32 MSG record. The native POINT member pt is split into pt_x and pt_y,
 * which keeps the same memory layout.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace JALRAZO
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct MSG
    {
        public IntPtr hwnd;
        public Int32 message;
        public IntPtr wParam;
        public IntPtr lParam;
        public Int32 time;
        public int pt_x;
        public int pt_y;
    }
}

#pragma warning restore 1591
