/*
 * Names the downloader, the bootloaders and the firmware to use for each element kind. Each one is
 * an integer ID paired with an object of the matching entity interface, and the set ends with a
 * force-download flag and a record version.
 */
using Interfaces.Entities.ElectronicProducts;

namespace Interfaces.Services.ConfigurationService
{
    public interface IConfigurationDataCLIQPreparationSettings
    {
        // Downloader
        int DownloaderID { get; set; }
        /// <summary>
        /// The ID and the object are separate settable properties, so nothing in this contract
        /// keeps the two in step.
        /// </summary>
        IDownloader Downloader { get; set; }

        // Wall PD bootloader
        int WallPDBootloaderID { get; set; }
        /// <summary>
        /// The wall and mobile PD bootloaders are both typed IBootloader and differ only by
        /// property.
        /// </summary>
        IBootloader WallPDBootloader { get; set; }

        // Mobile PD bootloader
        int MobilePDBootloaderID { get; set; }
        IBootloader MobilePDBootloader { get; set; }

        // Key
        int KeyFirmwareID { get; set; }
        IFirmware KeyFirmware { get; set; }

        // System Key
        int SystemKeyFirmwareID { get; set; }
        /// <summary>
        /// Key and system-key firmware, each with and without BLE, are four separate IFirmware
        /// slots.
        /// </summary>
        IFirmware SystemKeyFirmware { get; set; }

        // Key BLE
        int KeyBLEFirmwareID { get; set; }
        IFirmware KeyBLEFirmware { get; set; }

        // System Key BLE
        int SystemKeyBLEFirmwareID { get; set; }
        IFirmware SystemKeyBLEFirmware { get; set; }

        // Cylinder
        int CylinderFirmwareID { get; set; }
        IFirmware CylinderFirmware { get; set; }

        // Wall PD
        int WallPDFirmwareID { get; set; }
        IFirmware WallPDFirmware { get; set; }

        // Mobile PD
        int MobilePDFirmwareID { get; set; }
        IFirmware MobilePDFirmware { get; set; }

        // Forece update firmware
        bool ForceDownloadingFirmware { get; set; }

        /// <summary>
        /// A single record version covers the whole set of preparation settings.
        /// </summary>
        int RecordVersion { get; set; }
    }
}
