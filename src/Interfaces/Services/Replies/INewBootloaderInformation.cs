/*
 * Describes a bootloader to be added: its type, name, three-part version, file name, binary
 * contents as a byte array, an active flag and notes. The version is split into separate major,
 * minor and stamp integers.
 */
using Types.Entities.ElectronicProducts;

namespace Interfaces.Services.Replies
{
    public interface INewBootloaderInformation
    {
        BootloaderType BootloaderType { get; set; }

        string Name { get; set; }

        int VersionMajor { get; set; }

        int VersionMinor { get; set; }

        int VersionStamp { get; set; }

        string Filename { get; set; }

        byte[] BinaryData { get; set; }

        bool Active { get; set; }

        string Notes { get; set; }
    }
}
