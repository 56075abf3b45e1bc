/*
 * Mirrors the Win32 COPYDATASTRUCT: a pointer-sized tag, lpData's byte count, and lpData.
 */
using System;

#pragma warning disable 1591

namespace JALRAZO
{
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
    }
}

#pragma warning restore 1591
