using System;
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
                tdes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes("KEY_PLACEHOLDER"));
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                byte[] datos = Encoding.UTF8.GetBytes(texto);
                return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(datos, 0, datos.Length));
            }
        }

        [Fact]
        public void DecryptDevuelveElTextoCifrado()
        {
            Assert.Equal("clave$ecreta", DLLSECUR.ProcessLauncher.Decrypt(Cifrar("clave$ecreta"), true));
        }
    }
}
