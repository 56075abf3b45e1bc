/*
 * Sequential copy of the Win32 SYSTEMTIME: eight 16-bit fields in native order. DayOfWeek (0 =
 * Sunday) sits between Month and Day.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace JALRAZO
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        /// <summary>
        /// Each field is a signed short in C# but is marshalled as unsigned 16-bit; valid calendar
        /// values stay below 32768, so both readings agree.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public short Year;
        [MarshalAs(UnmanagedType.U2)]
        public short Month;
        [MarshalAs(UnmanagedType.U2)]
        public short DayOfWeek;
        [MarshalAs(UnmanagedType.U2)]
        public short Day;
        [MarshalAs(UnmanagedType.U2)]
        public short Hour;
        [MarshalAs(UnmanagedType.U2)]
        public short Minute;
        [MarshalAs(UnmanagedType.U2)]
        public short Second;
        [MarshalAs(UnmanagedType.U2)]
        public short Milliseconds;
    }
}

#pragma warning restore 1591
