using System;

using CustomExceptions.Entities.Firmwares;
using DataModel.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// All the conversions needed for the Firmware entity and related entities.
    /// </summary>
    public static class FirmwareSOConversions
    {
        /// <summary>
        /// Converts a <see cref="OnlineSOs.Entities.FirmwareSO"/> into a <see cref="Firmware"/> object.
        /// </summary>
        /// <param name="firmwareSO">A given <see cref="OnlineSOs.Entities.FirmwareSO"/> object.</param>
        /// <exception cref="FirmwaresTypeNotValidException">This exception will be thrown if:
        /// * <see cref="OnlineSOs.Entities.FirmwareSO.FirmwareType"/> isn't a valid Firmware Type.</exception>
        /// <exception cref="FirmwaresASICTypeNotValidException">This exception will be thrown if:
        /// * <see cref="OnlineSOs.Entities.FirmwareSO.ASICType"/> isn't a valid Firmware ASIC Type.</exception>
        /// <returns>A <see cref="Firmware"/> object.</returns>
        public static IFirmware FirmwareSOToFirmware(FirmwareSO firmwareSO)
        {
            // Each nested member copy below writes into objects the new Firmware already holds, so
            // CreationInformation, Version and Features must be non-null after construction, and
            // the same must hold on firmwareSO or a NullReferenceException is thrown.
            IFirmware firmware = new Firmware();
            firmware.Ref_IDInstallation = firmwareSO.Ref_IDInstallation;
            firmware.ID = firmwareSO.ID;
            // The ASIC type is converted before the firmware type, so when both values are bad the
            // caller sees FirmwaresASICTypeNotValidException first and the firmware type is never
            // checked.
            firmware.ASICType = ASICTypeSOToASICType(firmwareSO.ASICType);
            // An unknown firmware type throws here, after earlier properties were already set, so
            // the partly filled firmware is lost and nothing is returned.
            firmware.FirmwareType = FirmwareTypeSOToFirmwareType(firmwareSO.FirmwareType);
            firmware.Name = firmwareSO.Name;
            firmware.Filename = firmwareSO.Filename;
            firmware.Notes = firmwareSO.Notes;
            firmware.Deleted = firmwareSO.Deleted;
            firmware.Active = firmwareSO.Active;
            firmware.Assigned = firmwareSO.Assigned;
            firmware.BinarySize = firmwareSO.BinarySize;
            firmware.CreationInformation.DateTime = firmwareSO.CreationInformation.DateTime;
            firmware.CreationInformation.Username = firmwareSO.CreationInformation.Username;
            firmware.CreationInformation.Mode = firmwareSO.CreationInformation.Mode;
            firmware.Version.Major = firmwareSO.Version.Major;
            firmware.Version.Minor = firmwareSO.Version.Minor;
            firmware.Version.Stamp = firmwareSO.Version.Stamp;
            // Unlike the two lines above, this mapping never throws: any unrecognised remote PD
            // option becomes None.
            firmware.Features.RemotePDOptions = RemotePDOptionsTypeSOToRemotePDOptionsType(firmwareSO.Features.RemotePDOptions);
            firmware.Features.SupportCLIQGO = firmwareSO.Features.SupportCLIQGO;
            firmware.Features.SupportRemotePDAlternativeFCodes = firmwareSO.Features.SupportRemotePDAlternativeFCodes;
            firmware.Features.Unreleased = firmwareSO.Features.Unreleased;
            firmware.Features.ForCLIQConnectKeys = firmwareSO.Features.ForCLIQConnectKeys;
            firmware.RecordVersion = firmwareSO.RecordVersion;
            firmware.Guid = firmwareSO.Guid;
            return firmware;
        }
        /// <summary>
        /// Casts a <see cref="FirmwareTypeSO"/> into a byte.
        /// </summary>
        /// <param name="downloaderType">A given <see cref="FirmwareTypeSO"/> object.</param>
        /// <returns>A byte.</returns>
        public static byte FirmwareTypeSOToByte(FirmwareTypeSO downloaderType)
        {
            // This is a plain cast with no range check, so any underlying value of the enum,
            // listed or not, passes through unchanged.
            return (byte)downloaderType;
        }
        /// <summary>
        /// Casts a <see cref="RemotePDOptionsTypeSO"/> into a byte.
        /// </summary>
        /// <param name="downloaderType">A given <see cref="RemotePDOptionsTypeSO"/> object.</param>
        /// <returns>A byte.</returns>
        public static byte RemotePDOptionsTypeSOToByte(RemotePDOptionsTypeSO downloaderType)
        {
            return (byte)downloaderType;
        }
        /// <summary>
        /// Converts a <see cref="FirmwareType"/> into a <see cref="FirmwareTypeSO"/>
        /// </summary>
        /// <param name="firmwareType">A given <see cref="FirmwareType"/> row.</param>
        /// <returns>A <see cref="FirmwareTypeSO"/>.</returns>
        public static FirmwareTypeSO FirmwareTypeToFirmwareTypeSO(FirmwareType firmwareType)
        {
            switch (firmwareType)
            {
                case FirmwareType.Production:
                    return FirmwareTypeSO.Production;
                case FirmwareType.Factory:
                    return FirmwareTypeSO.Factory;
                case FirmwareType.PreProd:
                    // The internal PreProd value maps to the USB-based pre-production value on the
                    // service side, and the reverse switch maps it back, so the two switches must
                    // be kept in step.
                    return FirmwareTypeSO.PreProdUSBBase;
                case FirmwareType.PreProdComBase:
                    return FirmwareTypeSO.PreProdComBase;
                case FirmwareType.PreProdCLIQ:
                    return FirmwareTypeSO.PreProdCLIQ;
                default:
                    // Any value without a case throws, including a value cast from a byte outside
                    // the enum, and the exception carries the raw numeric code.
                    throw new FirmwaresTypeNotValidException((byte)firmwareType);
            }
        }
        /// <summary>
        /// Converts a <see cref="FirmwareTypeSO"/> into a <see cref="FirmwareType"/>
        /// </summary>
        /// <param name="firmwareType">A given <see cref="FirmwareTypeSO"/> row.</param>
        /// <exception cref="FirmwaresTypeNotValidException">This exception will be thrown if:
        /// * <paramref name="firmwareType"/> isn't a valid Firmware Type.</exception>
        /// <returns>A <see cref="FirmwareType"/>.</returns>
        public static FirmwareType FirmwareTypeSOToFirmwareType(FirmwareTypeSO firmwareType)
        {
            switch (firmwareType)
            {
                case FirmwareTypeSO.Production:
                    return FirmwareType.Production;
                case FirmwareTypeSO.Factory:
                    return FirmwareType.Factory;
                case FirmwareTypeSO.PreProdUSBBase:
                    return FirmwareType.PreProd;
                case FirmwareTypeSO.PreProdComBase:
                    return FirmwareType.PreProdComBase;
                case FirmwareTypeSO.PreProdCLIQ:
                    return FirmwareType.PreProdCLIQ;
                default:
                    throw new FirmwaresTypeNotValidException((byte)firmwareType);
            }
        }
        /// <summary>
        /// Converts a <see cref="byte"/> into a <see cref="FirmwareTypeSO"/>
        /// </summary>
        /// <param name="firmwareType">A given <see cref="byte"/> row.</param>
        /// <exception cref="FirmwaresTypeNotValidException">This exception will be thrown if:
        /// * <paramref name="firmwareType"/> isn't a valid Firmware Type.</exception>
        /// <returns>A <see cref="FirmwareTypeSO"/>.</returns>
        public static FirmwareTypeSO ByteToFirmwareTypeSO(byte firmwareType)
        {
            // Accepted codes are 1 to 5; zero and anything above 5 throw rather than falling back
            // to a default.
            switch (firmwareType)
            {
                case 1:
                    // Production
                    return FirmwareTypeSO.Production;
                case 2:
                    // Factory
                    return FirmwareTypeSO.Factory;
                case 3:
                    // USBPreProd
                    return FirmwareTypeSO.PreProdUSBBase;
                case 4:
                    // COMPreProd
                    return FirmwareTypeSO.PreProdComBase;
                case 5:
                    // PreProdCLIQ
                    return FirmwareTypeSO.PreProdCLIQ;
                default:
                    throw new FirmwaresTypeNotValidException(firmwareType);
            }
        }
        /// <summary>
        /// Converts an <see cref="ASICType"/> into a <see cref="ASICTypeSO"/>
        /// </summary>
        /// <param name="asicType">A given <see cref="ASICType"/> row.</param>
        /// <returns>A <see cref="ASICTypeSO"/>.</returns>
        public static ASICTypeSO ASICTypeToASICTypeSO(ASICType asicType)
        {
            switch (asicType)
            {
                case ASICType.ASIC1:
                    return ASICTypeSO.ASIC1;
                case ASICType.ASIC2:
                    return ASICTypeSO.ASIC2;
                case ASICType.RemotePD:
                    return ASICTypeSO.RemotePD;
                case ASICType.Common:
                    return ASICTypeSO.Common;
                case ASICType.CLIQGO:
                    return ASICTypeSO.CLIQGO;
                case ASICType.ASIC2200:
                    return ASICTypeSO.ASIC2200;
                default:
                    // Only the listed ASIC types are accepted; any other value throws with
                    // its numeric code.
                    throw new FirmwaresASICTypeNotValidException((byte)asicType);
            }
        }
        /// <summary>
        /// Converts an <see cref="ASICTypeSO"/> into a <see cref="ASICType"/>
        /// </summary>
        /// <param name="asicType">A given <see cref="ASICTypeSO"/> row.</param>
        /// <returns>A <see cref="ASICType"/>.</returns>
        public static ASICType ASICTypeSOToASICType(ASICTypeSO asicType)
        {
            switch (asicType)
            {
                case ASICTypeSO.Common:
                    return ASICType.Common;
                case ASICTypeSO.CLIQGO:
                    return ASICType.CLIQGO;
                case ASICTypeSO.ASIC2200:
                    return ASICType.ASIC2200;
                default:
                    throw new FirmwaresASICTypeNotValidException((byte)asicType);
            }
        }
        /// <summary>
        /// Converts a <see cref="ASICTypeSO"/> into a byte.
        /// </summary>
        /// <param name="asicType">A given <see cref="ASICTypeSO"/> row.</param>
        /// <returns>A byte.</returns>
        public static byte ASICTypeSOToByte(ASICTypeSO asicType)
        {
            return (byte)asicType;
        }
        /// <summary>
        /// Converts a <see cref="byte"/> into a <see cref="ASICTypeSO"/>.
        /// </summary>
        /// <param name="asicType">A given byte.</param>
        /// <returns>A <see cref="ASICTypeSO"/>.</returns>
        /// <exception cref="FirmwaresASICTypeNotValidException">This exception will be thrown if:
        /// * <paramref name="asicType"/> isn't a valid Firmware ASIC Type.</exception>
        public static ASICTypeSO ByteToASICTypeSO(byte asicType)
        {
            // Accepted codes are 1 to 3; zero or any other byte throws.
            switch (asicType)
            {
                case 1:
                    return ASICTypeSO.Common;
                case 2:
                    return ASICTypeSO.CLIQGO;
                case 3:
                    return ASICTypeSO.ASIC2200;
                default:
                    throw new FirmwaresASICTypeNotValidException(asicType);
            }
        }
        /// <summary>
        /// Converts a <see cref="RemotePDOptionsType"/> into a <see cref="RemotePDOptionsTypeSO"/> object.
        /// </summary>
        /// <param name="remotePDOptionsType">A given <see cref="Types.ElectronicProducts.Firmwares.RemotePDOptionsType"/> object.</param>
        /// <returns>A <see cref="RemotePDOptionsTypeSO"/> object.</returns>
        public static RemotePDOptionsTypeSO RemotePDOptionsTypeToRemotePDOptionsTypeSO(RemotePDOptionsType remotePDOptionsType)
        {
            // Unlike the firmware and ASIC conversions, unknown values here are not rejected but
            // fall through to the not-supported result below.
            switch (remotePDOptionsType)
            {
                case RemotePDOptionsType.None:
                    return RemotePDOptionsTypeSO.RemotePDNotSupported;
                case RemotePDOptionsType.SingleFcode:
                    return RemotePDOptionsTypeSO.RemotePDSingleFCode;
                case RemotePDOptionsType.MultipleFCodes:
                    return RemotePDOptionsTypeSO.RemotePDMultipleFCode;
            }
            return RemotePDOptionsTypeSO.RemotePDNotSupported;
        }
        /// <summary>
        /// Converts a <see cref="RemotePDOptionsTypeSO"/> into a <see cref="RemotePDOptionsType"/> object.
        /// </summary>
        /// <param name="remotePDOptionsType">A given <see cref="RemotePDOptionsTypeSO"/> object.</param>
        /// <returns>A <see cref="RemotePDOptionsType"/> object.</returns>
        public static RemotePDOptionsType RemotePDOptionsTypeSOToRemotePDOptionsType(RemotePDOptionsTypeSO remotePDOptionsType)
        {
            switch (remotePDOptionsType)
            {
                case RemotePDOptionsTypeSO.RemotePDNotSupported:
                    return RemotePDOptionsType.None;
                case RemotePDOptionsTypeSO.RemotePDSingleFCode:
                    return RemotePDOptionsType.SingleFcode;
                case RemotePDOptionsTypeSO.RemotePDMultipleFCode:
                    return RemotePDOptionsType.MultipleFCodes;
            }
            return RemotePDOptionsType.None;
        }
        /// <summary>
        /// Converts a byte into a <see cref="RemotePDOptionsTypeSO"/> object.
        /// </summary>
        /// <param name="remotePDOptionsType">A given byte.</param>
        /// <returns>A <see cref="RemotePDOptionsTypeSO"/> object.</returns>
        public static RemotePDOptionsTypeSO ByteToRemotePDOptionsTypeSO(byte remotePDOptionsType)
        {
            //No filters put on the value as this value is supposed to be validated before inserted in database.
            switch (remotePDOptionsType)
            {
                case 1:
                    return RemotePDOptionsTypeSO.RemotePDSingleFCode;
                case 2:
                    return RemotePDOptionsTypeSO.RemotePDMultipleFCode;
            }
            return RemotePDOptionsTypeSO.RemotePDNotSupported;
        }

        #region ElectronicProductCreationMode
        /// <summary>
        /// Codes 1 to 4 are mapped; any other byte, zero included, becomes Unknown instead of
        /// throwing.
        /// </summary>
        public static ElectronicProductCreationModeSO ByteToElectronicProductCreationMode(byte mode)
        {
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
        public static byte ElectronicProductBinaryTypeToByte(ElectronicProductBinarySOType value)
        {
            return (byte)value;
        }
        #endregion
    }
}
