/*
 * Sequential copy of the Win32 PROCESSENTRY32 process-snapshot record with renamed fields. No
 * CharSet is given, so the layout defaults to Ansi and the 260-character name is held inline as
 * 260 bytes.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace JALRAZO
{
    [StructLayout(LayoutKind.Sequential)]
    public struct ProcessEntry32
    {
        /// <summary>
        /// The native enumeration functions expect this field to hold the struct's marshalled size,
        /// such as Marshal.SizeOf, before the first call.
        /// </summary>
        public uint Size;
        public uint Usage;
        public uint ID;
        public IntPtr DefaultHeapID;
        public uint ModuleID;
        public uint Threads;
        public uint ParentProcessID;
        public int PriorityClassBase;
        public uint Flags;
        /// <summary>
        /// Fixed 260-character (MAX_PATH) buffer, as the native szExeFile.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string ExeFilename;
    }
}

#pragma warning restore 1591
