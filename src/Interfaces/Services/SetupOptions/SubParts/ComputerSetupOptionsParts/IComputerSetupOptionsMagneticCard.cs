/*
 * Holds the magnetic card reader settings: whether a reader is used, its port and port speed, and
 * the reader type.
 */
using Types.MagneticCard;

namespace Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts
{
    public interface IComputerSetupOptionsMagneticCard
    {
        bool UseMagneticCardReader { get; set; }

        int MagneticCardReaderPort { get; set; }

        int MagneticCardReaderPortSpeed { get; set; }

        MagneticCardReaderType MagneticCardReaderType { get; set; }
    }
}
