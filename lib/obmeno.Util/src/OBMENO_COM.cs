using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;

namespace OBMENO_COM
{
    public class OBMENO_COM
    {
        /// <summary>The machine's serial ports: name -> description (WMI's where there is one, else the name).</summary>
        public Dictionary<string, string> Liste()
        {
            Dictionary<string, string> liste = new Dictionary<string, string>();
            foreach (string name in SerialPort.GetPortNames()) liste[name] = name;
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT DeviceID, Description FROM Win32_SerialPort"))
                    foreach (ManagementBaseObject port in searcher.Get())
                        if (liste.ContainsKey((string)port["DeviceID"])) liste[(string)port["DeviceID"]] = (string)port["Description"];
            }
            catch (Exception) { }   // no WMI (Mono): the names stand
            return liste;
        }
    }
}
