/*
 * Starts an executable directly, without the shell, and shows it inside a new MDI child of the
 * desktop, titled "company : title". On failure it returns false with the reason in ElError; it
 * never throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AppControl;

namespace JALRAZO
{
    /// <summary>
    /// Lanza un programa de la empresa y lo muestra en una ventana hija del escritorio
    /// </summary>
    public class LanzarEjecutableNucleo
    {
        public bool LanzarExe(string parametros, FormDesktop MainForm, string titulventana, string exe, ref string ElError, string ruta, bool DirectorioEnred, string empresa)
        {
            try
            {
                // A relative exe is checked against the current directory, not against ruta.
                if (!File.Exists(exe))
                {
                    ElError = "No se encuentra el ejecutable " + exe;
                    return false;
                }

                Process Proceso = new Process();
                Proceso.StartInfo.FileName = exe;
                Proceso.StartInfo.Arguments = parametros;
                // Trailing backslashes are cut, so "C:\Nucleo\" becomes "C:\Nucleo"; a null ruta
                // throws here, before anything starts.
                Proceso.StartInfo.WorkingDirectory = ruta.TrimEnd('\\');
                Proceso.StartInfo.UseShellExecute = false;
                Proceso.Start();

                FormChild Hijo = new FormChild();
                Hijo.MdiParent = MainForm;
                Hijo.Text = empresa + " : " + titulventana;
                ApplicationControl Aplicacion = new ApplicationControl();
                Aplicacion.Name = "ApplicationControl";
                Aplicacion.Dock = DockStyle.Fill;
                // Takes the main window handle of the started process, read right after Start.
                Aplicacion.appWin = Proceso.MainWindowHandle;
                Hijo.Controls.Add(Aplicacion);
                Hijo.Show();
                return true;
            }
            catch (Exception err)
            {
                // An error raised after Start still returns false, while the started process keeps
                // running.
                ElError = err.Message;
                return false;
            }
        }
    }
}
