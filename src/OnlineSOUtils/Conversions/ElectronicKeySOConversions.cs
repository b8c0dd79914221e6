/*
 * Builds the application's electronic-key model from its service record, and checks raw type
 * bytes. The key converter copies plain fields directly. It hands the type, CLIQ identity,
 * programming data, daylight-saving data and lockings to the sibling conversion classes, so a type
 * that KeyGroupSOConversions cannot map makes the whole conversion throw. The byte check is
 * separate, and its result is the same enum that the type mapping accepts.
 */
using CustomExceptions.Entities.ElectronicKeys;
using DataModel.Systems;
using Interfaces.Entities.Systems;
using OnlineSOs.Enumerations.ElectronicKeys;
using OnlineSOs.Entities;

namespace OnlineSOUtils.Conversions
{
    public static class ElectronicKeySOConversions
    {
        /// <summary>
        /// Produces a new model key bound to the given system, with every value taken from the
        /// record or from a sibling converter. Nothing in the record is checked here, so apart from
        /// a null record any exception comes from those converters, for example
        /// KeyGroupTypeNotValidException when the key type has no mapping.
        /// </summary>
        public static IElectronicKey ElectronicKeySOToElectronicKey(ElectronicKeySO electronicKeySO,
                                                                    ISystem         system)
        {
                                // CLIQIdentity uses a nested initializer, which sets Group and ID
                                // on the identity object the ElectronicKey already holds instead
                                // of assigning a new one. This relies on that object being
                                // non-null after construction. The record's identity is converted
                                // once for each of the two properties.
                                return new ElectronicKey(system)
                                       {
                                           Ref_IDKeyGroup      = electronicKeySO.IDKeyGroup,
                                           ID                  = electronicKeySO.ID,
                                           Name                = electronicKeySO.Name,
                                           Marking             = electronicKeySO.Marking,
                                           AlternativeMarking  = electronicKeySO.AlternativeMarking,
                                           Notes               = electronicKeySO.Notes,
                                           ElectronicKeyType   =
                                               KeyGroupSOConversions.KeyGroupSOTypeToKeyGroupType(electronicKeySO
                                                                                                      .ElectronicKeyType),
                                           CLIQIdentity        =
                                           {
                                               Group =
                                                   GeneralCLIQSOConversions
                                                       .CLIQIdentitySOToCLIQIdentity(electronicKeySO.CLIQIdentity)
                                                       .Group,
                                               ID    =
                                                   GeneralCLIQSOConversions
                                                       .CLIQIdentitySOToCLIQIdentity(electronicKeySO.CLIQIdentity).ID
                                           },
                                           Deleted             = electronicKeySO.Deleted,
                                           CLIQProgrammingInformation =
                                               CLIQProgrammingSOConversions.CLIQProgrammingInformationSOToCLIQProgrammingInformation(electronicKeySO.CLIQProgrammingInformation),
                                           DaylightSavingTimeInformation =
                                               GeneralCLIQSOConversions
                                               .DaylightSavingTimeInformationSOToDaylightSavingTimeInformation(electronicKeySO
                                                                                                                   .DaylightSavingTimeInformation),
                                           Ref_IDElectronicProductAssigned = electronicKeySO.IDElectronicProductAssigned,
                                           Lockings                        = MiscSOConversions.EntityLockingsSOToEntityLocking(electronicKeySO.Lockings),
                                           RecordVersion                   = electronicKeySO.RecordVersion,
                                           Replaced                        = electronicKeySO.Replaced
                                           ,
                                           ForCLIQConnect = electronicKeySO.ForCLIQConnect
                                           ,
                                           CatalogNr = electronicKeySO.CatalogNr
                                       };
        }

        /// <summary>
        /// Despite its name, this yields the shared key-group enum, so a byte equal to
        /// (byte)KeyGroupSOType.Normal comes back as Normal. Rejection raises
        /// ElectronicKeyTypeNotValidException carrying the byte, whereas the equivalent key-group
        /// method raises KeyGroupTypeNotValidException.
        /// </summary>
        public static KeyGroupSOType ByteToElectronicKeySOType(byte electronicKeySOType)
        {
            KeyGroupSOType result;

            switch (electronicKeySOType)
            {
                // Only the byte values of the named members are accepted; any other byte
                // reaches the default case and throws.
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
                    throw new ElectronicKeyTypeNotValidException(electronicKeySOType);
            }

            // Only reachable through one of the four cases, so result is always assigned by this
            // point.
            return result;
        }
    }
}
