/*
 * Looks up one domain account by its account name and fills a UsuarioDominioClass from it.
 * DameUsuario escapes the name into an LDAP filter and calls GetActiveDirectoryObject. That method
 * binds to the domain with the given credentials, searches the whole subtree and leaves the found
 * entry in the static directoryEntry, from which DameUsuario reads names, mail and description. A
 * rejected login comes back as an exception and no match as null. A missing description gives
 * Autenticado false and sets the static MensajeError.
 */
using System;
using System.DirectoryServices;


namespace JALRAZO {
    public class GestorActiveDirectory {
        public static string MensajeError = "";
        public class UsuarioDominioClass {
            string Usuario;
            string Password;
            string Dominio;
            string NombreCompleto;
            string Apellidos;
            string Email;
            string Empresa;
            public bool Autenticado;
            /// <summary>
            /// Holds the first value of the account's description attribute.
            /// </summary>
            public string CodigoNucleo;
            string MensajeError;
            /// <summary>
            /// The constructors only store their values. The one-argument form leaves Dominio and
            /// Password null for the bind.
            /// </summary>
            public UsuarioDominioClass(string XUsuario, string XPassword, string XDominio) {
                this.Usuario = XUsuario;
                this.Password = XPassword;
                this.Dominio = XDominio;
            }
            public UsuarioDominioClass(string XUsuario) {
                this.Usuario = XUsuario;
            }
            /// <summary>
            /// Returns this object filled in, or null when no account matches. A login that the
            /// domain rejects is thrown instead.
            /// </summary>
            public UsuarioDominioClass DameUsuario() {
                string[] properties = new string[] { GestorActiveDirectory.MEMBEROF_PROPERTY };
                // With user "a*b" the filter becomes
                // "(&(ObjectClass=person)(sAMAccountName=a\2ab))", so the typed name matches only
                // itself and never acts as a wildcard.
                string filter = string.Format(GestorActiveDirectory.FILTER, GestorActiveDirectory.ACTIVEDIRECTORY_ELEMENTTYPE, GestorActiveDirectory.EscaparFiltroLdap(this.Usuario));

                GestorActiveDirectory.directoryEntry = GestorActiveDirectory.GetActiveDirectoryObject(filter, this.Dominio, this.Usuario, this.Password, properties);
                if (GestorActiveDirectory.directoryEntry != null) {


                    // Usuario is overwritten with the given name, when the account has one. Any later
                    // search from this object would use that name instead of the account name.
                    this.Usuario = (string)GestorActiveDirectory.directoryEntry.Properties["givenName"].Value ?? this.Usuario;
                    try {
                        this.NombreCompleto = Convert.ToString(GestorActiveDirectory.directoryEntry.Properties["displayName"].Value);
                        // The three optional attributes share one try. A missing one is left
                        // empty and the others are still read.
                        this.Apellidos = Convert.ToString(GestorActiveDirectory.directoryEntry.Properties["sn"].Value);
                        this.Email = Convert.ToString(GestorActiveDirectory.directoryEntry.Properties["mail"].Value);
                    }
                    catch (System.Exception ex) {
                    }
                    try {
                        // A missing description makes [0] throw. The object is still returned,
                        // with Autenticado false, so callers must check Autenticado and not only
                        // for null.
                        this.CodigoNucleo = GestorActiveDirectory.directoryEntry.Properties["description"][0].ToString();
                    }
                    catch (System.Exception ex) {
                        GestorActiveDirectory.MensajeError = "Contacte con el administrador para configurar su código de usuario en Active Directory.";
                        this.Autenticado = false;
                        return this;
                    }
                    this.Autenticado = true;
                    return this;
                }
                else {

                    return null;
                }
            }
        }
        private const string FILTER = "(&(ObjectClass={0})(sAMAccountName={1}))";
        private const string MEMBEROF_PROPERTY = "memberOf";
        private const string ACTIVEDIRECTORY_ELEMENTTYPE = "person";
        /// <summary>
        /// This entry is static and shared by every lookup. Each GetActiveDirectoryObject call
        /// resets it, so it holds only the result of the latest search.
        /// </summary>
        public static System.DirectoryServices.DirectoryEntry directoryEntry = null;
        public static DirectoryEntry GetActiveDirectoryObject(string filter, string domain, string User, string Password, string[] properties) {
            directoryEntry = null;
            try {
                using (DirectoryEntry rootDirectory = new DirectoryEntry("LDAP://" + domain, User, Password, AuthenticationTypes.Secure))
                {
                    // Reading NativeObject forces the bind, so wrong credentials fail here rather
                    // than at the search.
                    object nativeObject = rootDirectory.NativeObject;
                    using (DirectorySearcher search = new DirectorySearcher(rootDirectory))
                    {
                        search.SearchScope = SearchScope.Subtree;
                        // Referrals to other servers are followed during the search.
                        search.ReferralChasing = ReferralChasingOption.All;
                        search.PropertiesToLoad.AddRange(properties);
                        search.Filter = filter;
                        SearchResult result = search.FindOne();
                        // FindOne returns null when nothing matches, and null is returned.
                        if (result != null)
                            directoryEntry = result.GetDirectoryEntry();
                    }
                }
             }
            catch (DirectoryServicesCOMException) {
                // Only this exception type is rewrapped. The new exception carries just the login
                // message and drops the original error, and other exception types pass through
                // unchanged.
                throw new DirectoryServicesCOMException("Inicio de sesión de dominio incorrecto. \r\n Verifique sus datos de acceso.");
            }

            return directoryEntry;
        }

        private static string EscaparFiltroLdap(string valor) {
            if (string.IsNullOrEmpty(valor)) {
                return valor;
            }
            // The backslash is escaped first, because doing it later would double the backslashes
            // that the other replacements insert. Null or empty input is returned as it is.
            return valor.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }
       
    }
}
