using Interfaces.Services.Replies;
using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;
using Types.Entities.ElectronicProducts;

namespace UIModel.ElectronicProducts
{
    /// <summary>
    /// What the server needs to create a firmware, downloader or bootloader.
    /// </summary>
    public class NewElectronicProductInformation : INewFirmwareInformation, INewDownloaderInformation, INewBootloaderInformation
    {
        public FirmwareType FirmwareType { get; set; }
        public BootloaderType BootloaderType { get; set; }
        public string Name { get; set; }
        public int VersionMajor { get; set; }
        public int VersionMinor { get; set; }
        public int VersionStamp { get; set; }
        public string Filename { get; set; }
        public byte[] BinaryData { get; set; }
        public bool Active { get; set; }
        public string Notes { get; set; }
        public bool Unreleased { get; set; }
        public bool SupportCLIQGo { get; set; }
        public RemotePDOptionsType RemotePDOptionsType { get; set; }
        public bool SupportRemotePDAlternativeFCodes { get; set; }
        public ASICType ASICType { get; set; }
        public bool ForCLIQConnectKeys { get; set; }
    }
}
