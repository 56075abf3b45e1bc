using System;

namespace JALRAZO
{
    /// <summary>
    /// One pending password-change call, recorded by FormLogin for a company whose login line
    /// carries a change-password command: the company shown, its executable and folder, the
    /// parameters to launch it with and whether a message is shown first.
    /// </summary>
    class CambiarPassWord
    {
        public string Empresa { get; set; }
        public string Ejecutable { get; set; }
        public string parametros { get; set; }
        public string RutaNucleo { get; set; }
        public bool DirectorioEnRed { get; set; }
        public bool MensajePassword { get; set; }
    }
}
