using System.Drawing;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace JALRAZO
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct PAINTSTRUCT
    {
        public System.IntPtr hdc;
        public int fErase;     //BOOL in Win32
        /// <summary>
        /// Rectangle is four ints like a native RECT, so the size matches, but its Width and
        /// Height receive RECT's right and bottom.
        /// </summary>
        public Rectangle rcPaint;
        public int fRestore;   //BOOL in Win32
        public int fIncUpdate; //BOOL in Win32
        /// <summary>
        /// The eight reserved ints fill out the native reserved area; removing any shrinks the
        /// struct below native size.
        /// </summary>
        public int Reserved1;
        public int Reserved2;
        public int Reserved3;
        public int Reserved4;
        public int Reserved5;
        public int Reserved6;
        public int Reserved7;
        public int Reserved8;
    }
}

#pragma warning restore 1591
