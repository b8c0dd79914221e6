/*
 * Translates key-group records from the service into the application model, and converts key-group
 * types between the raw byte, the service enum and the model enum. The record converter builds the
 * model group and delegates identity and locking conversion to sibling converters, while the
 * count-carrying overload reuses it and adds key totals. The type mappings pair members by name,
 * and each rejects values outside its four cases by throwing KeyGroupTypeNotValidException.
 * Electronic-key conversion reuses the service-to-model enum mapping.
 */
using CustomExceptions.Entities.KeyGroups;
using DataModel.Systems;
using Interfaces.Entities.Systems;
using OnlineSOs.Enumerations.ElectronicKeys;
using OnlineSOs.Entities;
using Optional.Collections;
using Types.Entities.Systems;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Converts key-group service records to the application model and maps key-group types
    /// both ways; a type without a case, and a byte other than Mechanical's or Electronical's,
    /// throws KeyGroupTypeNotValidException.
    /// </summary>
    public static class KeyGroupSOConversions
    {
        /// <summary>
        /// Unwraps the nested group record, converts it with the other overload, then fills in the
        /// key totals that only this wrapper carries. A total of 3 gives NumberOfElectronicKeys 3
        /// and HasElectronicKeys true, while 0, or any value not above zero, leaves
        /// HasElectronicKeys false.
        /// </summary>
        public static IKeyGroup KeyGroupSOToKeyGroup(KeyGroupWithKeyCountSo keyGroupWithKeyCount,
                                                     ISystem                system)
        {
            IKeyGroup group =
                KeyGroupSOToKeyGroup(keyGroupWithKeyCount.KeyGroupSoWithExternalKeyValueData.Group, system);

            group.NumberOfElectronicKeys = keyGroupWithKeyCount.TotalOfElectronicKeys;
            group.HasElectronicKeys = keyGroupWithKeyCount.TotalOfElectronicKeys > 0;

            return group;
        }

        /// <summary>
        /// Creates a model group bound to the given system from the record alone. Key counts are
        /// not set here, so callers that need them go through the wrapper overload.
        /// </summary>
        public static IKeyGroup KeyGroupSOToKeyGroup(KeyGroupSO     groupSo,
                                                     ISystem        system)
        {
            // Name arrives as an Optional value, so a record without a name yields an empty string
            // rather than null, while Notes is copied unchanged. As with electronic keys,
            // CLIQIdentity is filled through a nested initializer on the object the constructor
            // created, converting the record's identity once per property.
            IKeyGroup keyGroup = new KeyGroup(system)
                                 {
                                     ID                  = groupSo.ID,
                                     Name                = groupSo.Name.ValueOr(string.Empty),
                                     Notes               = groupSo.Notes,
                                     KeyGroupType        = KeyGroupSOTypeToKeyGroupType(groupSo.KeyGroupType),
                                     KeyGroupTypeApplied = groupSo.KeyGroupTypeApplied,
                                     Deleted             = groupSo.Deleted,
                                     CLIQIdentity        =
                                     {
                                         Group =
                                             GeneralCLIQSOConversions.CLIQIdentitySOToCLIQIdentity(groupSo.CLIQIdentity)
                                                                         .Group,
                                         ID    =
                                             GeneralCLIQSOConversions.CLIQIdentitySOToCLIQIdentity(groupSo.CLIQIdentity)
                                                                         .ID
                                     },
                                     Lockings            = MiscSOConversions.EntityLockingsSOToEntityLocking(groupSo.Lockings),
                                     RecordVersion       = groupSo.RecordVersion
                                 };

            return keyGroup;
        }

        /// <summary>
        /// Turns a raw byte into the service enum, accepting only the byte values of its named members;
        /// any other byte throws with that byte attached.
        /// </summary>
        public static KeyGroupSOType ByteToKeyGroupSOType(byte keyGroupSOType)
        {
            KeyGroupSOType result;

            switch (keyGroupSOType)
            {
                // Each case compares against the member's byte cast, so the accepted bytes follow
                // whatever values the enum declares.
                case (byte)KeyGroupSOType.Normal:
                    result = KeyGroupSOType.Normal;
                    break;
                case (byte)KeyGroupSOType.Temporary:
                    result = KeyGroupSOType.Temporary;
                    break;
                case (byte)KeyGroupSOType.Mechanical:
                    result = KeyGroupSOType.Mechanical;
                    break;
                case (byte)KeyGroupSOType.Electronical:
                    result = KeyGroupSOType.Electronical;
                    break;
                default:
                    throw new KeyGroupTypeNotValidException(keyGroupSOType);
            }

            return result;
        }

        /// <summary>
        /// Converts the service enum back to its raw byte through explicit cases rather than a
        /// plain cast. A value outside the four named members therefore throws with its byte cast
        /// attached instead of being returned.
        /// </summary>
        public static byte KeyGroupSOTypeToByte(KeyGroupSOType keyGroupSOType)
        {
            byte result;

            switch (keyGroupSOType)
            {
                case KeyGroupSOType.Normal:
                    result = (byte)KeyGroupSOType.Normal;
                    break;
                case KeyGroupSOType.Temporary:
                    result = (byte)KeyGroupSOType.Temporary;
                    break;
                case KeyGroupSOType.Mechanical:
                    result = (byte)KeyGroupSOType.Mechanical;
                    break;
                case KeyGroupSOType.Electronical:
                    result = (byte)KeyGroupSOType.Electronical;
                    break;
                default:
                    throw new KeyGroupTypeNotValidException((byte)keyGroupSOType);
            }

            return result;
        }

        /// <summary>
        /// Maps the service enum to the model enum by member name, not by numeric value: the
        /// normal and temporary types the server's keys and groups carry, and the mechanical and
        /// electronical kinds. This version throws without passing the rejected value.
        /// </summary>
        public static KeyGroupType KeyGroupSOTypeToKeyGroupType(KeyGroupSOType keyGroupSOType)
        {
            KeyGroupType result;

            switch (keyGroupSOType)
            {
                case KeyGroupSOType.Normal:
                    result = KeyGroupType.Normal;
                    break;
                case KeyGroupSOType.Temporary:
                    result = KeyGroupType.Temporary;
                    break;
                case KeyGroupSOType.Mechanical:
                    result = KeyGroupType.Mechanical;
                    break;
                case KeyGroupSOType.Electronical:
                    result = KeyGroupType.Electronical;
                    break;
                default:
                    throw new KeyGroupTypeNotValidException();
            }

            return result;
        }

        /// <summary>
        /// Inverse of KeyGroupSOTypeToKeyGroupType, so converting Temporary to the model enum and
        /// back yields Temporary again. Model members outside the four cases throw, and the
        /// exception carries no value.
        /// </summary>
        public static KeyGroupSOType KeyGroupTypeToKeyGroupSOType(KeyGroupType keyGroupType)
        {
            KeyGroupSOType result;

            switch (keyGroupType)
            {
                case KeyGroupType.Normal:
                    result = KeyGroupSOType.Normal;
                    break;
                case KeyGroupType.Temporary:
                    result = KeyGroupSOType.Temporary;
                    break;
                case KeyGroupType.Mechanical:
                    result = KeyGroupSOType.Mechanical;
                    break;
                case KeyGroupType.Electronical:
                    result = KeyGroupSOType.Electronical;
                    break;
                default:
                    throw new KeyGroupTypeNotValidException();
            }

            return result;
        }
    }
}
