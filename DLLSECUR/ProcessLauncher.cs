/*
 * Starts an executable under a fixed account whose password arrives encrypted, and decrypts that
 * password. LanzarEjecutable passes the cipher text to Decrypt, copies the plain text into a
 * SecureString, and starts the file found in directorio with the given domain and a loaded user
 * profile. Decrypt reads Base64, runs TripleDES in ECB mode with PKCS7 padding and returns the
 * UTF-8 text. Both methods turn any exception into its message followed by one entry per stack
 * frame; LanzarEjecutable returns that text, while Decrypt shows it in a message box and returns
 * "".
 */
using System;
using System.Text;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security;

namespace DLLSECUR
{
   public class ProcessLauncher
    {

         /// <summary>
         /// Returns "" when the process starts, otherwise the error text; the caller must check for
         /// a non-empty result, since nothing is thrown.
         /// </summary>
         public string LanzarEjecutable( String claveCifrada, Process ProcesoActual,String Dominio, String ejecutable, String directorio)
        {

           string Message="";
            try
            {
              
                Process Proceso = new Process();

                Proceso.StartInfo.LoadUserProfile = true;
                // Setting UserName and Password requires UseShellExecute to be false, or Start
                // refuses to launch.
                Proceso.StartInfo.UseShellExecute = false; 
                Proceso.StartInfo.UserName = "svcuser";

                // When decryption fails, Decrypt has already shown its box and returns "", so the
                // password stays empty and Start is still tried with it.
                string clave = Decrypt(claveCifrada,true);
                SecureString password = new SecureString();
                foreach (var c in clave)
                    password.AppendChar(c);
                Proceso.StartInfo.Password = password;
                Proceso.StartInfo.Domain = Dominio;
                Proceso.StartInfo.FileName = Path.Combine(directorio, ejecutable);
                Proceso.StartInfo.WorkingDirectory = directorio;

                Proceso.Start();
                // Dispose only frees this Process object; the started program keeps running.
                Proceso.Dispose();


            }
            catch (Exception ex1)
            {

                Message = ex1.Message;
                 // Message already holds ex1.Message, so if building the trace throws, the text
                 // gathered so far is returned and the inner failure is swallowed.
                 try
                 {
                    if (ex1 != null)
                    {
                        StackTrace st = new StackTrace(ex1, true);
                        StackFrame[] frames = st.GetFrames();
                        foreach (StackFrame frame in frames)
                        {
                            // Each frame adds, for example, " Fichero: C:\src\a.cs metodo: Start
                            // Line: 38 Column: 17\"; without debug symbols the file name is empty
                            // and line and column are 0.
                            Message = Message + " Fichero: " + frame.GetFileName() + " metodo: " + frame.GetMethod().Name + " Line: " + frame.GetFileLineNumber() + " Column: " + frame.GetFileColumnNumber() + @"\";

                        }
                    }

                 }
                 catch
                 {

                 }
     
            }

            return Message;

        }


         /// <summary>
         /// Decrypt returns "" on failure, which looks the same as an empty plain text, so callers
         /// can't tell the two apart.
         /// </summary>
         public static string Decrypt(string cipherString, bool useHashing)
         {
             byte[] keyArray;
             try
             {
                 byte[] encryptedBytes = Convert.FromBase64String(cipherString);
                 System.Configuration.AppSettingsReader settingsReader = new AppSettingsReader();
                 string key = "KEY_PLACEHOLDER";
                 if (useHashing)
                 {
                     //si hashing es usado, obtener el hashing MD5KEY
                     MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                     // MD5 always yields 16 bytes, a valid two-key TripleDES length; when
                     // useHashing is false, the raw UTF-8 bytes must themselves be 16 or 24 long
                     // or the Key setter throws.
                     keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));

                     //Always release the resources and flush data // of the Cryptographic service provide. Best Practice
                     hashmd5.Clear();
                 }
                 else
                     keyArray = UTF8Encoding.UTF8.GetBytes(key);

                 TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                 //set the secret key for the tripleDES algorithm
                 tdes.Key = keyArray;
                 //mode of operation. there are other 4 modes. We choose ECB(Electronic code Book)
                 tdes.Mode = CipherMode.ECB;
                 //padding mode(if any extra byte added)
                 tdes.Padding = PaddingMode.PKCS7;

                 ICryptoTransform cTransform = tdes.CreateDecryptor();
                 // Input that is not valid Base64, whose length is not a multiple of 8, or whose
                 // padding does not check out throws here and lands in the catch below.
                 byte[] resultArray = cTransform.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
                 //Libera todos los datos de recurso usado por la instancia actual de tipo tdes)
                 tdes.Clear();

                 return UTF8Encoding.UTF8.GetString(resultArray);
             }
             catch (Exception ex1)
             {
                 string Message = ex1.Message;
                 try
                 {
                     if (ex1 != null)
                     {
                         StackTrace st = new StackTrace(ex1, true);
                         StackFrame[] frames = st.GetFrames();
                         foreach (StackFrame frame in frames)
                         {
                             Message = Message + " Fichero: " + frame.GetFileName() + " metodo: " + frame.GetMethod().Name + " Line: " + frame.GetFileLineNumber() + " Column: " + frame.GetFileColumnNumber() + @"\";
                         }
                     }
                 }
                 catch
                 {

                 }

                 // The caller gets no exception, only this box and the empty result.
                 MessageBox.Show(Message, "Decrypt dllsecur");
                 return "";
             }


         }


       
    }
}
