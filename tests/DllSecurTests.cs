/*
 * These tests cover DLLSECUR.ProcessLauncher: decrypting a Base64 secret and starting a program in
 * a given folder. Cifrar produces input in the form Decrypt expects, so a round trip can be
 * checked. A bad input makes Decrypt return an empty string and post a "Decrypt dllsecur|"
 * message. LanzarEjecutable returns an empty string when the program starts and returns the error
 * text, with no message, when it cannot.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace JALRAZO.Tests
{
    public class DllSecurTests
    {
        static string Cifrar(string texto)
        {
            using (var md5 = new MD5CryptoServiceProvider())
            using (var tdes = new TripleDESCryptoServiceProvider())
            {
                // The key is the MD5 hash of a fixed string; its 16 bytes are a valid TripleDES
                // key length.
                tdes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes("KEY_PLACEHOLDER"));
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                byte[] datos = Encoding.UTF8.GetBytes(texto);
                // Output is Base64 of the ECB/PKCS7 ciphertext, which is the form Decrypt takes.
                return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(datos, 0, datos.Length));
            }
        }

        [Fact]
        public void DecryptDevuelveElTextoCifrado()
        {
            Assert.Equal("clave$ecreta", DLLSECUR.ProcessLauncher.Decrypt(Cifrar("clave$ecreta"), true));
        }

        [Fact]
        public void DecryptDeUnTextoMaloAvisaYDevuelveVacio()
        {
            Ayudante.Preparar();
            // Text that is not valid Base64 still returns an empty string instead of throwing.
            Assert.Equal("", DLLSECUR.ProcessLauncher.Decrypt("esto no es base64", true));
            Assert.StartsWith("Decrypt dllsecur|", Ayudante.UltimoMensaje());
            // Clearing the messages makes the next check see only the message from the second
            // call.
            Ayudante.Mensajes.Clear();
            // Valid base64 that the key does not decrypt.
            Assert.Equal("", DLLSECUR.ProcessLauncher.Decrypt(Convert.ToBase64String(new byte[16]), true));
            Assert.StartsWith("Decrypt dllsecur|", Ayudante.UltimoMensaje());
        }

        [Fact]
        public void LanzarEjecutableArrancaElProgramaODevuelveElError()
        {
            string datos = Ayudante.Preparar();
            // The program is copied into the data folder because the launcher is given only its
            // bare name and that folder.
            File.Copy(Path.Combine(Ayudante.Raiz, "stubs", "NucleoFox", "nucleofox"), Path.Combine(datos, "nucleofox"));
            DLLSECUR.ProcessLauncher lanzador = new DLLSECUR.ProcessLauncher();
            // Off Windows Mono starts the process as the current user, without the service user.
            Assert.Equal("", lanzador.LanzarEjecutable(Cifrar("clave"), Process.GetCurrentProcess(), "", "nucleofox", datos));
            // The launch returns before the program writes its log, so the test waits up to 5000
            // ms for the file.
            Assert.True(Ayudante.Esperar(() => File.Exists(Path.Combine(datos, "nucleofox.log")), 5000));
            string error = lanzador.LanzarEjecutable(Cifrar("clave"), Process.GetCurrentProcess(), "", "noexiste", datos);
            // For a missing program, the returned error names the full path it tried in the
            // folder.
            Assert.Contains(Path.Combine(datos, "noexiste"), error);
            // Errors from the launcher are returned to the caller and never shown as messages.
            Assert.Empty(Ayudante.Mensajes);
        }
    }
}
