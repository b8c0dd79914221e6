/*
 * Converts bootloader data between service objects, bytes and the program's own bootloader types.
 * BootloaderSOToBootloader copies a whole record and calls BootloaderSOTypeToBootloaderType for
 * its type field. Three small methods switch the bootloader type between byte, service-object enum
 * and internal enum. A last method casts the binary type enum to a byte. Unlike the other readers
 * in these conversions, the bootloader type mappings never throw: anything unrecognised becomes
 * NotValid.
 */
using DataModel.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Misc;
using OnlineSOs.Enumerations.Bootloaders;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Misc;
using System;
using Types.Entities.ElectronicProducts;
using OnlineSOs.Entities;

namespace OnlineSOUtils.Conversions
{
    public static class BootloaderSOConversions
    {
        #region BootloaderSO

        /// <summary>
        /// Creates a new Bootloader and fills it from bootloaderSO. Only the type field is
        /// translated; all other values are copied directly.
        /// </summary>
        public static IBootloader BootloaderSOToBootloader(BootloaderSO bootloaderSO)
        {
            var bootloader = new Bootloader();
            bootloader.Active = bootloaderSO.Active;
            bootloader.Assigned = bootloaderSO.Assigned;
            // Creation details and version numbers are written field by field into the
            // CreationInformation and Version objects that the new Bootloader already holds. Those
            // nested objects are not replaced by the ones from bootloaderSO.
            bootloader.CreationInformation.DateTime = bootloaderSO.CreationInformation.DateTime;
            bootloader.CreationInformation.Username = bootloaderSO.CreationInformation.Username;
            bootloader.CreationInformation.Mode = bootloaderSO.CreationInformation.Mode;
            bootloader.Deleted = bootloaderSO.Deleted;
            // An unrecognised service-object type becomes BootloaderType.NotValid here rather than
            // causing an exception.
            bootloader.BootloaderType = BootloaderSOTypeToBootloaderType(bootloaderSO.BootloaderType);
            bootloader.Filename = bootloaderSO.Filename;
            bootloader.ID = bootloaderSO.ID;
            bootloader.RecordVersion = bootloaderSO.RecordVersion;
            bootloader.Name = bootloaderSO.Name;
            bootloader.Notes = bootloaderSO.Notes;
            // The service object's IDInstallation is stored as the reference field
            // Ref_IDInstallation.
            bootloader.Ref_IDInstallation = bootloaderSO.IDInstallation;
            bootloader.Version.Major = bootloaderSO.Version.Major;
            bootloader.Version.Minor = bootloaderSO.Version.Minor;
            bootloader.Version.Stamp = bootloaderSO.Version.Stamp;
            bootloader.BinarySize = bootloaderSO.BinarySize;
            bootloader.Guid = bootloaderSO.Guid;
            return bootloader;
        }
        #endregion

        #region BootloaderTypeSO

        /// <summary>
        /// Conversion of BootloaderSOType to byte.
        /// </summary>
        public static byte BootloaderTypeToByte(BootloaderSOType bootloaderType)
        {
            // A plain cast with no range check, so every value, including NotValid, yields its
            // underlying number.
            return (byte)bootloaderType;
        }

        /// <summary>
        /// Conversion of byte to BootloaderType.
        /// </summary>
        /// <param name="bootloaderType">Byte.</param>
        /// <returns>Value of BootloaderSOType.</returns>
        public static BootloaderSOType ByteToBootloaderType(byte bootloaderType)
        {
            // Only 1 and 2 are recognised. A 0, and every byte above 2, gives NotValid instead of
            // throwing, so callers must test for NotValid themselves.
            switch (bootloaderType)
            {
                case 1:
                    return BootloaderSOType.FirmwareUpdater;
                case 2:
                    return BootloaderSOType.Programmer;
                default:
                    return BootloaderSOType.NotValid;
            }
        }

        /// <summary>
        /// Conversion from BootloaderType to BootloaderSOType.
        /// </summary>
        /// <param name="bootloaderType">BootloaderType to be converted.</param>
        /// <returns>Processed value.</returns>
        public static BootloaderSOType BootloaderTypeToBootloaderSOType(BootloaderType bootloaderType)
        {
            // Maps internal types to service-object types. Anything other than FirmwareUpdater or
            // Programmer, including NotValid, becomes BootloaderSOType.NotValid.
            switch (bootloaderType)
            {
                case BootloaderType.FirmwareUpdater:
                    return BootloaderSOType.FirmwareUpdater;
                case BootloaderType.Programmer:
                    return BootloaderSOType.Programmer;
                default:
                    return BootloaderSOType.NotValid;
            }
        }

        /// <summary>
        /// Conversion of BootloaderSOType to BootloaderType.
        /// </summary>
        /// <param name="bootloaderType">BootloaderSOType.</param>
        /// <returns>Value of BootloaderType.</returns>
        public static BootloaderType BootloaderSOTypeToBootloaderType(BootloaderSOType bootloaderType)
        {
            // Mirror of BootloaderTypeToBootloaderSOType. A round trip keeps FirmwareUpdater and
            // Programmer, and maps every other value to NotValid.
            switch (bootloaderType)
            {
                case BootloaderSOType.FirmwareUpdater:
                    return BootloaderType.FirmwareUpdater;
                case BootloaderSOType.Programmer:
                    return BootloaderType.Programmer;
                default:
                    return BootloaderType.NotValid;
            }
        }
        #endregion

        #region ElectronicProductBinaryTypeSO

        /// <summary>
        /// Conversion of ElectronicProductBinarySOType to byte.
        /// </summary>
        /// <param name="value">ElectronicProductBinarySOType.</param>
        /// <returns>Value of Byte.</returns>
        public static byte ElectronicProductBinaryTypeToByte(ElectronicProductBinarySOType value)
        {
            // A plain cast with no validation of the enum value.
            return (byte)value;
        }
        #endregion
    }
}
