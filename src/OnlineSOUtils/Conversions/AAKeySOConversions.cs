using System;

using CustomExceptions.Entities.AAKeys;
using DataModel.General;
using Interfaces.Entities.Base;
using Interfaces.Entities.General;
using OnlineSOs.Entities;
using Types.Entities.General;
using OnlineSOs.Enumerations.AAKeys;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Conversions between AA key records and their service objects; invalid key type and mode
    /// codes are always rejected with an exception.
    /// </summary>
    public static class AAKeySOConversions
    {
        /// <summary>
        /// Converts a <see cref="IAAKey"/> object into a <see cref="AAKeySO"/> object.
        /// </summary>
        /// <param name="aaKey">A given <see cref="IAAKey"/> object.</param>
        /// <returns>A <see cref="AAKeySO"/> object.</returns>
        public static AAKeySO AAKeyToAAKeySO(IAAKey aaKey)
        {
            var aaKeySo = new AAKeySO()
            {
                IDInstallation = aaKey.Installation.ID,
                ID = aaKey.ID,
                Name = aaKey.Name,
                Marking = aaKey.Marking,
                AlternativeMarking = aaKey.AlternativeMarking,
                Notes = aaKey.Notes,
                AACompanyCode = GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(aaKey.AACompanyCode),
                KeyType = KeyTypeToKeyTypeSO(aaKey.KeyType),
                KeyMode = KeyModeToKeyModeSO(aaKey.KeyMode),
                CLIQIdentity = GeneralCLIQSOConversions.CLIQIdentityToCLIQIdentitySO(aaKey.CLIQIdentity),
                Deleted = aaKey.Deleted,
                CLIQProgrammingInformation = CLIQProgrammingSOConversions.CLIQProgrammingInformationToCLIQProgrammingInformationSO(aaKey.CLIQProgrammingInformation),
                IDElectronicProductAssigned = aaKey.ElectronicProductAssigned != null ? aaKey.ElectronicProductAssigned.ID : (int?)null,
                Lockings = MiscSOConversions.EntityLockingsToEntityLockingSO(aaKey.Lockings),
                Active = aaKey.Active,
                IDUser = aaKey.Ref_IDUser,
                RecordVersion = aaKey.RecordVersion,
            };

            return aaKeySo;
        }
        /// <summary>
        /// Converts a <see cref="AAKeySO"/> object into a <see cref="IAAKey"/> object.
        /// </summary>
        /// <param name="aaKeySO">A given <see cref="AAKeySO"/> object.</param>
        /// <returns>A <see cref="IAAKey"/> object.</returns>
        public static IAAKey AAKeySOToAAKey(AAKeySO aaKeySO)
        {
            IAAKey aaKey = new AAKey();
            aaKey.Ref_IDInstallation = aaKeySO.IDInstallation;
            aaKey.ID = aaKeySO.ID;
            aaKey.Name = aaKeySO.Name;
            aaKey.Marking = aaKeySO.Marking;
            aaKey.AlternativeMarking = aaKeySO.AlternativeMarking;
            aaKey.Notes = aaKeySO.Notes;
            aaKey.Deleted = aaKeySO.Deleted;
            // Only the assigned product's ID comes back; the ElectronicProductAssigned object
            // itself is not filled in.
            aaKey.Ref_IDElectronicProductAssigned = aaKeySO.IDElectronicProductAssigned ?? 0;
            aaKey.Lockings = MiscSOConversions.EntityLockingsSOToEntityLocking(aaKeySO.Lockings);
            aaKey.AACompanyCode = GeneralCLIQSOConversions.AACompanyCodeSOToAACompanyCode(aaKeySO.AACompanyCode);
            // An invalid type or mode throws here after the earlier fields were set, so the partly
            // filled key is lost.
            aaKey.KeyType = KeyTypeSOToKeyType(aaKeySO.KeyType);
            aaKey.KeyMode = KeyModeSOToKeyMode(aaKeySO.KeyMode);
            aaKey.Active = aaKeySO.Active;
            aaKey.Ref_IDUser = aaKeySO.IDUser;
            aaKey.RecordVersion = aaKeySO.RecordVersion;
            // CLIQIdentity is converted twice, once for Group and once for ID, so the conversion
            // must give the same result on both calls; the new AAKey must already hold a non-null
            // CLIQIdentity.
            aaKey.CLIQIdentity.Group = GeneralCLIQSOConversions.CLIQIdentitySOToCLIQIdentity(aaKeySO.CLIQIdentity).Group;
            aaKey.CLIQIdentity.ID = GeneralCLIQSOConversions.CLIQIdentitySOToCLIQIdentity(aaKeySO.CLIQIdentity).ID;
            aaKey.CLIQProgrammingInformation = CLIQProgrammingSOConversions.CLIQProgrammingInformationSOToCLIQProgrammingInformation(aaKeySO.CLIQProgrammingInformation);
            return aaKey;
        }
        /// <summary>
        /// Casts a <see cref="OnlineSOs.Enumerations.AAKeys.KeySOType"/> to a byte.
        /// </summary>
        /// <param name="keyTypeSO">A given <see cref="OnlineSOs.Enumerations.AAKeys.KeySOType"/>.</param>
        /// <returns>A byte.</returns>
        public static byte KeyTypeSOToByte(KeySOType keyTypeSO)
        {
            return (byte)keyTypeSO;
        }
        /// <summary>
        /// Convert a <see cref="byte"/> to a <see cref="OnlineSOs.Enumerations.AAKeys.KeySOType"/>.
        /// </summary>
        /// <param name="keyType">A given <see cref="byte"/>.</param>
        /// <returns>A <see cref="OnlineSOs.Enumerations.AAKeys.KeySOType"/>.</returns>
        /// <exception cref="AAKeyTypeNotValidException">This exception will be thrown if:
        /// * <paramref name="keyType"/> isn't a valid type</exception>
        public static KeySOType ByteToKeySOType(byte keyType)
        {
            // The accepted codes are not contiguous: 0x01, 0x02, 0x04 and 0x0A (10). Every other
            // byte, 0x03 for example, throws.
            switch (keyType)
            {
                case 0x01:
                    return KeySOType.CommunicationKey;
                case 0x02:
                    return KeySOType.IdentificationKey;
                case 0x04:
                    return KeySOType.FixedFunctionKey;
                case 0x0A:
                    return KeySOType.CLIQConnectKey;
                default:
                    throw new AAKeyTypeNotValidException(keyType);
            }
        }
        /// <summary>
        /// Casts a <see cref="KeySOMode"/> to a byte.
        /// </summary>
        /// <param name="keyModeSO">A given <see cref="KeySOMode"/>.</param>
        /// <returns>A byte.</returns>
        public static byte KeyModeSOToByte(KeySOMode keyModeSO)
        {
            return (byte)keyModeSO;
        }
        /// <summary>
        /// Convert a <see cref="byte"/> to a <see cref="KeySOMode"/>.
        /// </summary>
        /// <param name="keyMode">A given <see cref="byte"/>.</param>
        /// <returns>A <see cref="KeySOMode"/>.</returns>
        /// <exception cref="AAKeyModeNotValidException">This exception will be thrown if:
        /// * <paramref name="keyMode"/> isn't a valid type</exception>
        public static KeySOMode ByteToKeySOMode(byte keyMode)
        {
            // Only 0x01 and 0x02 are accepted; zero and every other byte throw.
            switch (keyMode)
            {
                case 0x01:
                    return KeySOMode.Additional;
                case 0x02:
                    return KeySOMode.Master;
                default:
                    throw new AAKeyModeNotValidException(keyMode);
            }
        }
        /// <summary>
        /// Converts a <see cref="Types.Entities.General.KeyType"/> to <see cref="OnlineSOs.Enumerations.AAKeys.KeySOType"/> object.
        /// </summary>
        /// <param name="keyType">A given <see cref="Types.Entities.General.KeyType"/>.</param>
        /// <returns>A <see cref="OnlineSOs.Enumerations.AAKeys.KeySOType"/> object.</returns>
        public static KeySOType KeyTypeToKeyTypeSO(Types.Entities.General.KeyType keyType)
        {
            switch (keyType)
            {
                case Types.Entities.General.KeyType.CommunicationKey:
                    return KeySOType.CommunicationKey;
                case Types.Entities.General.KeyType.IdentificationKey:
                    return KeySOType.IdentificationKey;
                case Types.Entities.General.KeyType.CLIQConnectKey:
                    return KeySOType.CLIQConnectKey;
                case Types.Entities.General.KeyType.FixedFunctionKey:
                    return KeySOType.FixedFunctionKey;
                default:
                    // This exception is thrown without the value, unlike the byte conversion, so
                    // the error does not show which type was rejected.
                    throw new AAKeyTypeNotValidException();
            }
        }
        /// <summary>
        /// Converts a <see cref="OnlineSOs.Enumerations.AAKeys.KeySOType"/> to a <see cref="Types.Entities.General.KeyType"/> object.
        /// </summary>
        /// <param name="keyTypeSO">A given <see cref="OnlineSOs.Enumerations.AAKeys.KeySOType"/> object.</param>
        /// <returns>A <see cref="Types.Entities.General.KeyType"/> object.</returns>
        public static Types.Entities.General.KeyType KeyTypeSOToKeyType(KeySOType keyTypeSO)
        {
            switch (keyTypeSO)
            {
                case KeySOType.CommunicationKey:
                    return Types.Entities.General.KeyType.CommunicationKey;
                case KeySOType.IdentificationKey:
                    return Types.Entities.General.KeyType.IdentificationKey;
                case KeySOType.CLIQConnectKey:
                    return Types.Entities.General.KeyType.CLIQConnectKey;
                case KeySOType.FixedFunctionKey:
                    return Types.Entities.General.KeyType.FixedFunctionKey;
                default:
                    throw new AAKeyTypeNotValidException();
            }
        }
        /// <summary>
        /// Converts a <see cref="Types.Entities.General.KeyMode"/> to <see cref="OnlineSOs.Enumerations.AAKeys.KeySOMode"/> object.
        /// </summary>
        /// <param name="keyMode">A given <see cref="Types.Entities.General.KeyMode"/>.</param>
        /// <returns>A <see cref="OnlineSOs.Enumerations.AAKeys.KeySOMode"/> object.</returns>
        public static KeySOMode KeyModeToKeyModeSO(Types.Entities.General.KeyMode keyMode)
        {
            switch (keyMode)
            {
                case Types.Entities.General.KeyMode.Additional:
                    return KeySOMode.Additional;
                case Types.Entities.General.KeyMode.Master:
                    return KeySOMode.Master;
                default:
                    throw new AAKeyModeNotValidException();
            }
        }
        /// <summary>
        /// Converts a <see cref="OnlineSOs.Enumerations.AAKeys.KeySOMode"/> to a <see cref="Types.Entities.General.KeyMode"/> object
        /// </summary>
        /// <param name="keyModeSO">A given <see cref="OnlineSOs.Enumerations.AAKeys.KeySOMode"/> object.</param>
        /// <returns>A <see cref="Types.Entities.General.KeyMode"/> object.</returns>
        public static Types.Entities.General.KeyMode KeyModeSOToKeyMode(KeySOMode keyModeSO)
        {
            switch (keyModeSO)
            {
                case KeySOMode.Additional:
                    return Types.Entities.General.KeyMode.Additional;
                case KeySOMode.Master:
                    return Types.Entities.General.KeyMode.Master;
                default:
                    throw new AAKeyModeNotValidException();
            }
        }
    }
}
