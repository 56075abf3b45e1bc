using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace JALRAZO
{
    /// <summary>
    /// Maps and unmaps a drive letter to a network share through mpr.dll (Windows only). A
    /// failure code from the API is thrown as a Win32Exception; the callers catch it.
    /// </summary>
    class NetworkDrive
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        private const int RESOURCETYPE_DISK = 1;
        private const int CONNECT_UPDATE_PROFILE = 1;

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(ref NETRESOURCE lpNetResource, string lpPassword, string lpUsername, int dwFlags);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetCancelConnection2(string lpName, int dwFlags, bool fForce);

        /// <summary>Drive letter, "P:" or "P:\".</summary>
        public string LocalDrive = "";
        /// <summary>Share, e.g. \\servidor\datos.</summary>
        public string ShareName = "";
        /// <summary>Map over an existing connection of the letter, and unmap even with open files.</summary>
        public bool Force = false;
        /// <summary>Remember the mapping in the user profile (restored at logon).</summary>
        public bool Persistent = false;

        // The API wants the letter without the trailing backslash.
        private string Unidad
        {
            get { return LocalDrive.Trim().TrimEnd('\\'); }
        }

        /// <summary>
        /// Connects LocalDrive to ShareName. An empty user or password means the current
        /// credentials.
        /// </summary>
        public void MapDrive(string usuario, string contraseña)
        {
            if (Force)
            {
                // Whatever the letter pointed to is dropped first; an error here only means
                // there was nothing to drop.
                WNetCancelConnection2(Unidad, 0, true);
            }
            NETRESOURCE recurso = new NETRESOURCE();
            recurso.dwType = RESOURCETYPE_DISK;
            recurso.lpLocalName = Unidad;
            recurso.lpRemoteName = ShareName;
            int resultado = WNetAddConnection2(ref recurso,
                string.IsNullOrEmpty(contraseña) ? null : contraseña,
                string.IsNullOrEmpty(usuario) ? null : usuario,
                Persistent ? CONNECT_UPDATE_PROFILE : 0);
            if (resultado != 0)
                throw new Win32Exception(resultado);
        }

        /// <summary>
        /// Disconnects LocalDrive.
        /// </summary>
        public void UnMapDrive()
        {
            int resultado = WNetCancelConnection2(Unidad, Persistent ? CONNECT_UPDATE_PROFILE : 0, Force);
            if (resultado != 0)
                throw new Win32Exception(resultado);
        }
    }
}
