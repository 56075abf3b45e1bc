using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace JALRAZO
{
    /// <summary>
    /// Four bytes in native order, marshalled as one 32-bit value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct BLENDFUNCTION
    {
        public byte BlendOp;
        public byte BlendFlags;
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
    }
}

#pragma warning restore 1591
