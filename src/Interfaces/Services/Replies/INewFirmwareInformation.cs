/*
 * Describes a firmware image to be added. It has the bootloader record's name, version, file,
 * binary, active and notes fields, plus a firmware type and an unreleased flag. Capability
 * settings follow: CLIQ Go support, the remote PD options type, alternative F-code support, the
 * ASIC type and whether it is for CLIQ Connect keys.
 */
using Types.Entities.ElectronicProducts;
using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;

namespace Interfaces.Services.Replies
{
    public interface INewFirmwareInformation
    {
        FirmwareType FirmwareType { get; set; }

        string Name { get; set; }

        int VersionMajor { get; set; }

        int VersionMinor { get; set; }

        int VersionStamp { get; set; }

        string Filename { get; set; }

        byte[] BinaryData { get; set; }

        bool Active { get; set; }

        string Notes { get; set; }

        bool Unreleased { get; set; }

        bool SupportCLIQGo { get; set; }

        RemotePDOptionsType RemotePDOptionsType { get; set; }

        bool SupportRemotePDAlternativeFCodes { get; set; }

        ASICType ASICType { get; set; }

        bool ForCLIQConnectKeys { get; set; }
    }
}
