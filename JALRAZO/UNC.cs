using System;
using System.Runtime.InteropServices;
using System.Text;

namespace JALRAZO
{
    /// <summary>
    /// Resolves a mapped drive to the share behind it through mpr.dll (Windows only).
    /// </summary>
    class UNC
    {
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetGetConnection(string lpLocalName, StringBuilder lpRemoteName, ref int lpnLength);

        /// <summary>
        /// For "Z:\" mapped to \\srv\share returns "\\srv\share". When the drive is not mapped or
        /// the call fails, the drive text comes back unchanged.
        /// </summary>
        public string GetUNCName(string unidad)
        {
            try
            {
                int longitud = 1024;
                StringBuilder remoto = new StringBuilder(longitud);
                if (WNetGetConnection(unidad.Trim().TrimEnd('\\'), remoto, ref longitud) == 0)
                    return remoto.ToString();
            }
            catch (Exception)
            {
            }
            return unidad;
        }
    }
}
