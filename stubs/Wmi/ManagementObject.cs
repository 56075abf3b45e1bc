// Stand-in for System.Management.ManagementObject (WMI), which Mono does not implement. Compiled into JALRAZO only
// off Windows. Answers "Win32_Processor.DeviceID='CPUn'" from the n-th processor of /proc/cpuinfo:
// CurrentClockSpeed (uint, MHz, from "cpu MHz") and ProcessorId (16 hex digits: the vendor's first four letters as
// CPUID gives them, then the family/model/stepping signature), so the id is the same on every run on one machine.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject : IDisposable
    {
        private string ruta;

        public ManagementObject(string ruta)
        {
            this.ruta = ruta;
        }

        // A property that /proc/cpuinfo does not give is null, as a WMI property without value.
        public object this[string propiedad]
        {
            get
            {
                Match cpu = Regex.Match(ruta, @"^Win32_Processor\.DeviceID='CPU(\d+)'$", RegexOptions.IgnoreCase);
                string[] bloques = Regex.Split(File.ReadAllText("/proc/cpuinfo").Trim(), @"\n\s*\n");
                if (!cpu.Success || int.Parse(cpu.Groups[1].Value) >= bloques.Length)
                    throw new InvalidOperationException("Not found");
                Dictionary<string, string> datos = new Dictionary<string, string>();
                foreach (string linea in bloques[int.Parse(cpu.Groups[1].Value)].Split('\n'))
                    if (linea.IndexOf(':') > 0)
                        datos[linea.Substring(0, linea.IndexOf(':')).Trim()] = linea.Substring(linea.IndexOf(':') + 1).Trim();
                if (propiedad == "CurrentClockSpeed")
                    return datos.ContainsKey("cpu MHz") ? (object)(uint)Math.Round(double.Parse(datos["cpu MHz"], CultureInfo.InvariantCulture)) : null;
                if (propiedad != "ProcessorId")
                    throw new InvalidOperationException("Not found");
                if (!datos.ContainsKey("vendor_id") || !datos.ContainsKey("cpu family") || !datos.ContainsKey("model") || !datos.ContainsKey("stepping"))
                    return null;
                int familia = int.Parse(datos["cpu family"]), modelo = int.Parse(datos["model"]), paso = int.Parse(datos["stepping"]);
                uint firma = (uint)((paso & 0xF) | (modelo & 0xF) << 4 | Math.Min(familia, 15) << 8 | (modelo >> 4 & 0xF) << 16 | Math.Max(familia - 15, 0) << 20);
                uint fabricante = BitConverter.ToUInt32(Encoding.ASCII.GetBytes(datos["vendor_id"].PadRight(4)), 0);
                return fabricante.ToString("X8") + firma.ToString("X8");
            }
        }

        public void Dispose()
        {
        }
    }
}
