/*
 * Native Win32 RECT as four ints in left, top, right, bottom order; right and bottom are edges,
 * not width and height.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace JALRAZO
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}

#pragma warning restore 1591
