/*
 * Two sequential signed 32-bit coordinates with the same layout as a native Win32 POINT.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace JALRAZO
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct POINT
    {
        public Int32 x;
        public Int32 y;
    }
}

#pragma warning restore 1591
