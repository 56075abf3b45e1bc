using System;
using System.Management;

namespace JALRAZO
{
    /// <summary>
    /// Identifies this workstation to the web platform by the processor id that WMI gives for CPU0.
    /// </summary>
    class ProcessCPU
    {
        /// <summary>
        /// Returns Win32_Processor.ProcessorId of CPU0 trimmed, or "" when WMI cannot read it, in
        /// which case the caller skips the registration.
        /// </summary>
        public string GetCPUID()
        {
            string cpuid = "";
            try
            {
                using (ManagementObject processor = new ManagementObject("Win32_Processor.DeviceID='CPU0'"))
                {
                    object valor = processor["ProcessorId"];
                    if (valor != null)
                        cpuid = valor.ToString().Trim();
                }
            }
            catch (Exception)
            {
            }
            return cpuid;
        }
    }
}
