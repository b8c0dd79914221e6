/*
 * Has the same shape as the bootloader record but without a type property: name, three-part
 * version, file name, binary contents, active flag and notes.
 */
using Types.Entities.ElectronicProducts;

namespace Interfaces.Services.Replies
{
    public interface INewDownloaderInformation
    {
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
