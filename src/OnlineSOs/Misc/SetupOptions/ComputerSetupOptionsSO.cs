/*
 * Per-computer setup options: the local PD port and speed, a magnetic card reader switch with its
 * port, speed and type, a computer time zone, and a remote PD port.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Misc.SetupOptions
{
  [DataContract]
  public class ComputerSetupOptionsSO
  {
    /// <summary>
    /// For code-built instances, all three ports start at 1, the speeds at 115200 and 9600, the
    /// reader off with type Generic, and the time zone empty.
    /// </summary>
    public ComputerSetupOptionsSO()
    {
      LocalPDPort = 1;
      LocalPDPortSpeed = 115200;
      UseMagneticCardReader = false;
      MagneticCardReaderPort = 1;
      MagneticCardReaderSpeed = 9600;
      MagneticCardReaderType = MagneticCardReaderTypeSO.Generic;
      ComputerTimeZone = "";
      RemotePDPort = 1;
    }

    [DataMember] public int LocalPDPort { get; set; }

    [DataMember] public int LocalPDPortSpeed { get; set; }

    [DataMember] public bool UseMagneticCardReader { get; set; }

    [DataMember] public int MagneticCardReaderPort { get; set; }

    [DataMember] public int MagneticCardReaderSpeed { get; set; }

    [DataMember] public MagneticCardReaderTypeSO MagneticCardReaderType { get; set; }

    [DataMember] public string ComputerTimeZone { get; set; }

    [DataMember] public int RemotePDPort { get; set; }
  }
}
