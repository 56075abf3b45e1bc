/*
 * A native SIZE: the width cx, then the height cy, each a signed 32-bit integer.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace JALRAZO
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct SIZE
    {
        public Int32 cx;
        public Int32 cy;
    }
}

#pragma warning restore 1591
