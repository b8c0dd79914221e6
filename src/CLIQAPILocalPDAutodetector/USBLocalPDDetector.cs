using System.Collections.Generic;
using System.Text.RegularExpressions;
using CLIQAPI.Types.PD;
using ClientCLIQAPIs;
using Microsoft.Win32;

namespace CLIQAPILocalPDAutodetector
{
    /// <summary>
    /// Finds local PDs attached over USB from the serial ports the system lists: each entry of
    /// HARDWARE\DEVICEMAP\SERIALCOMM maps a driver's device name to its COM port, and the FTDI
    /// driver names its virtual COM ports \Device\VCPn. Where that key is missing, no PD is found.
    /// </summary>
    public static class USBLocalPDDetector
    {
        private const string SerialPortsKey = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        private const string FTDIDevicePrefix = @"\Device\VCP";

        public static List<CLIQAPIAutodetectedLocalPDInformation> GetConnectedUSBDevicesInCOMPort(CLIQAPILocalPDAutodetectionCriteria criteria)
        {
            var found = new List<CLIQAPIAutodetectedLocalPDInformation>();
            using (var ports = Registry.LocalMachine.OpenSubKey(SerialPortsKey))
            {
                if (ports == null)
                {
                    return found;
                }
                foreach (var device in ports.GetValueNames())
                {
                    var port = Regex.Match(ports.GetValue(device) as string ?? "", @"^COM(\d+)$");
                    if (device.StartsWith(FTDIDevicePrefix) && port.Success)
                    {
                        found.Add(new CLIQAPIAutodetectedLocalPDInformation { ComPortNumber = int.Parse(port.Groups[1].Value), ComPortSpeed = ClientCLIQAPI.LocalPDComPortSpeed });
                    }
                }
            }
            return found;
        }
    }
}
