/*
 * Converts downloader records between the domain interface IDownloader and the service object
 * DownloaderSO, and maps the related enums to and from bytes. The two entity methods copy matching
 * fields one by one, with the downloader type passed through the enum-to-enum switches below. The
 * byte readers never throw: any unmapped byte becomes the Unknown member. The enum-to-byte methods
 * are plain casts with no range check. The class holds no state, so calls can come in any order.
 */
using System;
using CustomExceptions.Entities.Firmwares;
using DataModel.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.Downloaders;
using OnlineSOs.Enumerations.General;
using Types.Entities.ElectronicProducts;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// All members are static and independent; the only coupling is that both entity conversions
    /// route DownloaderType through the switches further down.
    /// </summary>
    public static class DownloaderSOConversions
    {
        /// <summary>
        /// Converts a <see cref="Interfaces.Entities.ElectronicProducts.IDownloader"/> object into a <see cref="OnlineSOs.Entities.DownloaderSO"/> object.
        /// </summary>
        /// <param name="downloader">A given <see cref="Interfaces.Entities.ElectronicProducts.IDownloader"/> object.</param>
        /// <returns>A <see cref="OnlineSOs.Entities.DownloaderSO"/> object.</returns>
        public static DownloaderSO DownloaderToDownloaderSO(IDownloader downloader)
        {
            // The nested initializers for CreationInformation and Version have no "new", so they
            // write into the objects DownloaderSO already holds in those properties. If
            // DownloaderSO leaves them null, this throws NullReferenceException. Installation is
            // read twice, for the company code and the installation ID, so downloader.Installation
            // must not be null.
            return new DownloaderSO
            {
                AACompanyCode = GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(downloader.Installation.AACompanyCode),
                Active = downloader.Active,
                Assigned = downloader.Assigned,
                CreationInformation =
                {
                    DateTime = downloader.CreationInformation.DateTime,
                    Username = downloader.CreationInformation.Username,
                    Mode = downloader.CreationInformation.Mode
                },
                Deleted = downloader.Deleted,
                DownloaderType = DownloaderTypeToDownloaderSOType(downloader.DownloaderType),
                Filename = downloader.Filename,
                ID = downloader.ID,
                RecordVersion = downloader.RecordVersion,
                Name = downloader.Name,
                Notes = downloader.Notes,
                IDInstallation = downloader.Installation.ID,
                Version =
                {
                    Major = downloader.Version.Major,
                    Minor = downloader.Version.Minor,
                    Stamp = downloader.Version.Stamp
                },
                BinarySize = downloader.BinarySize,
                Guid = downloader.Guid,
            };
        }
        /// <summary>
        /// Converts a <see cref="OnlineSOs.Entities.DownloaderSO"/> into a <see cref="Interfaces.Entities.ElectronicProducts.IDownloader"/> object.
        /// </summary>
        /// <param name="downloaderSO">A given <see cref="OnlineSOs.Entities.DownloaderSO"/> object.</param>
        /// <returns>A <see cref="Interfaces.Entities.ElectronicProducts.IDownloader"/> object.</returns>
        public static IDownloader DownloaderSOToDownloader(DownloaderSO downloaderSO)
        {
            // CreationInformation and Version are written through member by member, so this relies
            // on the Downloader constructor creating those objects. The installation is linked
            // only by Ref_IDInstallation, and the SO's AACompanyCode is not read here.
            IDownloader downloader = new Downloader();
            downloader.Active = downloaderSO.Active;
            downloader.Assigned = downloaderSO.Assigned;
            downloader.CreationInformation.DateTime = downloaderSO.CreationInformation.DateTime;
            downloader.CreationInformation.Username = downloaderSO.CreationInformation.Username;
            downloader.CreationInformation.Mode = downloaderSO.CreationInformation.Mode;
            downloader.Deleted = downloaderSO.Deleted;
            // An unrecognised SO type does not throw; it becomes DownloaderType.Unknown through
            // the default branch.
            downloader.DownloaderType = DownloaderSOTypeToDownloaderType(downloaderSO.DownloaderType);
            downloader.Filename = downloaderSO.Filename;
            downloader.ID = downloaderSO.ID;
            downloader.RecordVersion = downloaderSO.RecordVersion;
            downloader.Name = downloaderSO.Name;
            downloader.Notes = downloaderSO.Notes;
            downloader.Ref_IDInstallation = downloaderSO.IDInstallation;
            downloader.Version.Major = downloaderSO.Version.Major;
            downloader.Version.Minor = downloaderSO.Version.Minor;
            downloader.Version.Stamp = downloaderSO.Version.Stamp;
            downloader.BinarySize = downloaderSO.BinarySize;
            downloader.Guid = downloaderSO.Guid;
            return downloader;
        }
        #region ElectronicProductCreationMode
        /// <summary>
        /// The cast returns the enum's underlying value as is. Under the default unchecked context,
        /// a value above 255 would wrap, for example 256 becoming 0.
        /// </summary>
        public static byte ElectronicProductCreationModeToByte(ElectronicProductCreationModeSO mode)
        {
            return (byte)mode;
        }
        #endregion
        #region DownloaderSOType
        /// <summary>
        /// Plain cast with no validation, so Unknown is written as whatever numeric value that
        /// member has.
        /// </summary>
        public static byte DownloaderTypeToByte(DownloaderSOType downloaderType)
        {
            return (byte)downloaderType;
        }
        #endregion
        #region AACompanySO
        /// <summary>
        /// Plain cast; as with the others, no check that the result fits or is a defined member.
        /// </summary>
        public static byte AACompanyCodeSOToByte(AACompanyCodeSO aaCompanyCodeSO)
        {
            return (byte)aaCompanyCodeSO;
        }
        #endregion
        /// <summary>
        /// Only 0x01 and 0x02 are recognised. For example, 0x01 gives KLVTwo, while 0x00 or 0x03
        /// falls to the default and gives Unknown rather than an exception.
        /// </summary>
        public static DownloaderSOType ByteToDownloaderType(byte downloaderType)
        {
            switch (downloaderType)
            {
                case 0x01:
                    return DownloaderSOType.KLVTwo;
                case 0x02:
                    return DownloaderSOType.KLVTen;
                default:
                    return DownloaderSOType.Unknown;
            }
        }
        /// <summary>
        /// The switch matches enum members by name, not by numeric value. Unknown and any other
        /// member both come out as DownloaderSOType.Unknown.
        /// </summary>
        public static DownloaderSOType DownloaderTypeToDownloaderSOType(DownloaderType downloaderType)
        {
            switch (downloaderType)
            {
                case DownloaderType.KLVTwo:
                    return DownloaderSOType.KLVTwo;
                case DownloaderType.KLVTen:
                    return DownloaderSOType.KLVTen;
                default:
                    return DownloaderSOType.Unknown;
            }
        }
        /// <summary>
        /// This mirrors the method above in the other direction. Every SO member other than KLVTwo
        /// and KLVTen becomes DownloaderType.Unknown.
        /// </summary>
        public static DownloaderType DownloaderSOTypeToDownloaderType(DownloaderSOType downloaderType)
        {
            switch (downloaderType)
            {
                case DownloaderSOType.KLVTwo:
                    return DownloaderType.KLVTwo;
                case DownloaderSOType.KLVTen:
                    return DownloaderType.KLVTen;
                default:
                    return DownloaderType.Unknown;
            }
        }
        #region ElectronicProductCreationMode
        /// <summary>
        /// Converts a <see cref="byte"/> to a <see cref="OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductCreationModeSO"/>.
        /// </summary>
        /// <param name="mode">A given  <see cref="byte"/>.</param>
        /// <returns>A <see cref="OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductCreationModeSO"/>.</returns>
        public static ElectronicProductCreationModeSO ByteToElectronicProductCreationMode(byte mode)
        {
            // Bytes 1 to 4 map in order to the four creation modes; for example, 3 gives
            // FileCreationManuallyByUser. A 0 or anything from 5 upward returns Unknown.
            switch (mode)
            {
                case 1:
                    return ElectronicProductCreationModeSO.Manufacturing;
                case 2:
                    return ElectronicProductCreationModeSO.ManuallyByUser;
                case 3:
                    return ElectronicProductCreationModeSO.FileCreationManuallyByUser;
                case 4:
                    return ElectronicProductCreationModeSO.FileCreationAutomaticBySystem;
                default:
                    return ElectronicProductCreationModeSO.Unknown;
            }
        }
        #endregion
        #region ElectronicProductBinaryType
        /// <summary>
        /// Convert a <see cref="ElectronicProductBinarySOType"/> argument to its <see cref="byte"/> equivalent.
        /// </summary>
        /// <param name="value">A given <see cref="ElectronicProductBinarySOType"/> argument.</param>
        /// <returns>A <see cref="byte"/> equivalent of the <see cref="ElectronicProductBinarySOType"/> argument.</returns>
        public static byte ElectronicProductBinaryTypeToByte(ElectronicProductBinarySOType value)
        {
            // The byte is the enum's underlying value, with no check that the value is a defined
            // member.
            return (byte)value;
        }
        #endregion
    }
}
