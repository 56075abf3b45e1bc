/*
 * Mirrors the Win32 LOGBRUSH as three unsigned 32-bit fields: style, color and hatch.
 */
#pragma warning disable 1591

namespace JALRAZO
{
    public struct LOGBRUSH
    {
        public uint lbStyle;
        public uint lbColor;
        public uint lbHatch;
    }
}

#pragma warning restore 1591
