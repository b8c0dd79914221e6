/*
 * Flattens the computer option parts (local PD, remote PD, magnetic card and general settings)
 * into one record of ports, speeds, reader settings and a time zone. Clone returns the same
 * interface type. Names differ from the parts: MagneticCardReaderSpeed here matches
 * MagneticCardReaderPortSpeed there, and ComputerTimeZone sits where the general part has
 * HomeTimeZone.
 */
using Types.MagneticCard;

namespace Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts
{
    public interface IComputerSetupOptionsCombinedData
    {
        int LocalPDPort { get; set; }

        int LocalPDPortSpeed { get; set; }
        
        int RemotePDPort { get; set; }

        bool UseMagneticCardReader { get; set; }

        int MagneticCardReaderPort { get; set; }

        int MagneticCardReaderSpeed { get; set; }

        MagneticCardReaderType MagneticCardReaderType { get; set; }

        string ComputerTimeZone { get; set; }

        IComputerSetupOptionsCombinedData Clone();
    }
}
