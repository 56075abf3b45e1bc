/*
 * Reports this device to the remote platform service and reads its module configuration back.
 * RegistrarContenedor works on a BackgroundWorker: it collects OS, hardware and screen data, then
 * for each nucleo row it logs in and sends a device registration. While ControlTamañoFicheros is
 * set, it also reports very large files in that row's work folder. GetModuleConfig asks the
 * service for this device's settings; when the VERSION entry comes back empty, its callback marks
 * the module for update and warns through the main form's tray icon. Both paths do nothing when
 * DetectarConexion finds no connection to PaginaWeb, and both identify the device by
 * ProcessCPU.GetCPUID with module number 6.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Management;
using System.IO;


namespace JALRAZO
{
    public class MobillingClient
    {
        /// <summary>
        /// Set only by GetModuleConfig and read only in its completion callback, so that callback
        /// depends on GetModuleConfig having been given a form.
        /// </summary>
        FormDesktop _mainForm;
        Internet INTERNET = new Internet();
        

        /// <summary>
        /// Registry Client in MOBILLINGS
        /// </summary>
        public void RegistrarContenedor(string ElUsuario,bool RegistrarVersion,bool MessageInfo)
        {
            // ElUsuario is sent as the user. RegistrarVersion decides whether ModuleVersion or an
            // empty string is sent, and MessageInfo shows the collected values before each
            // registration. The method returns as soon as the worker starts, so only errors while
            // setting the worker up reach the catch below.
            try{

                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += (sender, e) =>{
                    // A new client is created for each run. Its completion handler is attached
                    // once, so the registration for every row reports through that single handler.
                    SWEBMOBILLING_ASYNC.FentefenPlatformServiceClient invoker=new SWEBMOBILLING_ASYNC.FentefenPlatformServiceClient();
                    string strInstance="Standalone";

                    // Without a connection, DoWork ends with no error. The completed handler then
                    // still clears ControlTamañoFicheros.
                    if(INTERNET.DetectarConexion(Properties.Settings.Default.PaginaWeb)){
                        ProcessCPU CPU=new ProcessCPU();
                        invoker.RegistryDevice2Completed+=new EventHandler<JALRAZO.SWEBMOBILLING_ASYNC.RegistryDevice2CompletedEventArgs>(MOBILLING_RegistryDevice2Completed);
                    

                        string usuario=ElUsuario;
                        string strHard="No hard info";
                        string strResolutionMonitor="0px";
                        string strOsVers = Environment.OSVersion.VersionString;
                        

                        try
                        {
                            //resolucion monitor principal
                            Rectangle resolution = Screen.PrimaryScreen.Bounds;
                            strResolutionMonitor=resolution.Width.ToString()+"x"+resolution.Height.ToString();

                            //velocidad CPU
                            using (ManagementObject processor = new ManagementObject("Win32_Processor.DeviceID='CPU0'"))
                            {
                                // WMI reads the current clock speed of the processor with device
                                // ID CPU0, in MHz.
                                uint speed = (uint)(processor["CurrentClockSpeed"]);
                                processor.Dispose();


                                //paralelismo y memoria
                                strHard=System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
                                // The fields are joined with #, for example
                                // AMD64#8#3600Mhz#4096Mb#1920x1080#PC01. If anything in this try
                                // throws, strHard stays No hard info.
                                strHard+="#"+System.Environment.ProcessorCount.ToString()+"#"+speed.ToString()+"Mhz#"+System.Environment.SystemPageSize.ToString()+"Mb#"+strResolutionMonitor+"#"+Environment.MachineName;
                            }

                        }catch (Exception){
            
                        }
                    
                        LoginWebFentefen _Login=new LoginWebFentefen();
                        int Instances=Properties.Settings.Default.nucleo.Rows.Count;

                        string clausulaNUCLEO="";
                        string dirtrabajoNUCLEO="";
                        string unidadredNUCLEO="";

                        foreach(System.Data.DataRow fila in Properties.Settings.Default.nucleo.Rows){
                            // With more than one row, every registration carries MultiNucleo:N, so
                            // three rows give MultiNucleo:3. A single row keeps Standalone.
                            if(Instances>1){
                                strInstance="MultiNucleo:"+Instances.ToString();
                            }

                            clausulaNUCLEO=fila["nomejec"].ToString();
                            dirtrabajoNUCLEO=fila["dirtrabajo"].ToString();
                            unidadredNUCLEO=fila["unidadred"].ToString();

                            // LoginWeb is called again for every row, and its result is sent both
                            // as the identification and as the CIF field.
                            string Identificacion = _Login.LoginWeb();
                            int iEmpresa=1;
                            int iModulo=6;
                            string strModuleVersion = RegistrarVersion ? Properties.Settings.Default.ModuleVersion : "";

                            string strDevice = CPU.GetCPUID();
                            if (MessageInfo)
                            {
                                MessageBox.Show("Device="+ strDevice+ " \r\n"+
                                " Company=" + iEmpresa + " \r\n" +
                                " Modulo="+ iModulo + " \r\n" +
                                " Usuario="+usuario+" \r\n"+
                                " CIF=" + Identificacion + " \r\n"+
                                " SOVersion="+strOsVers+" \r\n"+
                                " Hardware="+strHard+" \r\n"+
                                " ModuleVersion="+strModuleVersion+" \r\n"+
                                " NomExe="+clausulaNUCLEO+" \r\n"+
                                " DirTrabajo=" + dirtrabajoNUCLEO + " " + unidadredNUCLEO + " \r\n" +
                                " Multinucleo=" +strInstance +" \r\n ");
                            }

                            // An empty device ID skips both the registration and the file size
                            // check for this row.
                            if (!strDevice.Equals(""))
                            {
                                invoker.RegistryDevice2Async(strDevice, iEmpresa, iModulo, DateTime.Now, usuario, Identificacion, "NUCLEO.NET", Identificacion, strOsVers, strHard, strModuleVersion, "jalrazo@vendor.example", clausulaNUCLEO, dirtrabajoNUCLEO +" "+ unidadredNUCLEO, strInstance);

                                if (Properties.Settings.Default.ControlTamañoFicheros)
                                {
                                    try
                                    {
                                        DirectoryInfo Directorio = new DirectoryInfo(dirtrabajoNUCLEO);
                                        var lista = Directorio.GetFiles()
                                                .OrderByDescending(x => x.Length)
                                                .Take(10)
                                                .Select(x => x.FullName)
                                                .ToList();

                                        long fileSizeMax=0;

                                        foreach (var item in lista)
                                        {
                                            fileSizeMax = new FileInfo(item).Length;

                                            // The list is sorted largest first, so the loop
                                            // reports each file above 1.8 × 2^30 bytes (about
                                            // 1,932,735,283) and stops at the first smaller one.
                                            // The size is sent in KB, using integer division.
                                            if (fileSizeMax > 1.8 * 1073741824)
                                            {
                                                invoker.RegistryTransactionAsync(strDevice, iModulo, fila["nomempresa"].ToString().Trim(), iEmpresa, DateTime.Now, 0, "Out", item, "NUCLEO.NET", 0, (fileSizeMax / 1024).ToString(), strModuleVersion);
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    catch (Exception exe)
                                    {
                                        // A failure while reading the folder is shown here, and
                                        // the loop goes on to the next row.
                                        MessageBox.Show(exe.Message);
                                    }
                                }
                            }
                        }
                    }
                    
                };
                bw.RunWorkerCompleted += (sender, e) =>{
                    // This runs whether DoWork finished, failed or found no connection. A failed
                    // run shows its error and keeps the flag, so the size check runs again.
                    if (e.Error != null)
                    {
                        MessageBox.Show(e.Error.Message);
                        return;
                    }
                    Properties.Settings.Default.ControlTamañoFicheros = false;
                };
                bw.RunWorkerAsync();
            }catch(Exception ex){
                MessageBox.Show(ex.Message);
            }
        }

        
        void MOBILLING_RegistryDevice2Completed(object sender, SWEBMOBILLING_ASYNC.RegistryDevice2CompletedEventArgs e)
        {
            try
            {
                // A cancelled call or a call that ended with an error shows a message built from
                // e.Error.
                if (e.Cancelled || e.Error!=null)
                {
                    MessageBox.Show("ERROR CONEXIÓN:" + e.Error);
                }
            }catch
            {}
        }

        
        public void GetModuleConfig(FormDesktop MainForm)
        {
            try
            {
                if (INTERNET.DetectarConexion(Properties.Settings.Default.PaginaWeb))
                {
                    _mainForm = MainForm;
                    SWEBMOBILLING_ASYNC.FentefenPlatformServiceClient invoker = new SWEBMOBILLING_ASYNC.FentefenPlatformServiceClient();
                    invoker.GetDeviceConfigCompleted += new EventHandler<JALRAZO.SWEBMOBILLING_ASYNC.GetDeviceConfigCompletedEventArgs>(MOBILLING_GetDeviceConfigCompleted);

                    ProcessCPU CPU = new ProcessCPU();
                    string strDevice = CPU.GetCPUID();

                    // Sends the device ID together with the module number 6 as text, the same
                    // module number that RegistrarContenedor registers.
                    invoker.GetDeviceConfigAsync(new String[] { strDevice, 6.ToString() });

                }

            }
            catch
            { }

        }
        void MOBILLING_GetDeviceConfigCompleted(object sender, JALRAZO.SWEBMOBILLING_ASYNC.GetDeviceConfigCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result throws when the call failed. The empty catch below then ignores
                // the reply altogether.
                JALRAZO.SWEBMOBILLING_ASYNC.ConfigData[] configuracion = e.Result;

                foreach (var item in configuracion)
                {
                    // Keys are matched after trimming and upper-casing, so version and Version
                    // also count.
                    if (item.key.Trim().ToUpper().Equals("VERSION"))
                    {
                        if(item.value.Trim().Equals(""))
                        {
                            // An empty version value marks the module for update. Both flags are
                            // set and saved, and the localized message is then shown in a 5000 ms
                            // warning balloon.
                            Properties.Settings.Default.Actualizar = true;
                            Properties.Settings.Default.UpdateModuleFromWeb = true;
                            Properties.Settings.Default.Save();
                            string strMenssage = Properties.IdomaSettings.Default.M2ActualizarModulo_18;
                            string nombreModulo = "Nucleo.NET";

                            _mainForm.notifyNucleo.ShowBalloonTip(5000, nombreModulo, strMenssage, ToolTipIcon.Warning);
                        }
                    }

                }

            }
            catch { }

        }

    }
}
