using System;
using System.Management;

namespace POS.Class
{
    /// <summary>
    /// Processor id and disk serial number from WMI, read when BPLUS.ini asks for them (PROCID,
    /// HARDID). Where WMI can't answer, the value is empty.
    /// </summary>
    public static class HardwareInfo
    {
        public static string GetProcessorId()
        {
            return Read("select ProcessorId from Win32_Processor", "ProcessorId");
        }

        public static string GetHDDSerialNo()
        {
            return Read("select SerialNumber from Win32_PhysicalMedia", "SerialNumber");
        }

        private static string Read(string query, string property)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
                {
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        object value = mo[property];
                        if (value != null)
                        {
                            return value.ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }
    }
}
