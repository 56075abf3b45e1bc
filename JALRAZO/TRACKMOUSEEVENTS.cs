using System;

#pragma warning disable 1591

namespace JALRAZO
{
    /// <summary>
    /// cbSize must hold this struct's marshalled size before it is passed to native code.
    /// </summary>
    internal struct TRACKMOUSEEVENTS
    {
        public uint cbSize;
        //    What do we want to track
        public uint dwFlags;
        public IntPtr hWnd;
        public uint dwHoverTime;
    }
}

#pragma warning restore 1591
