/*
 * Picks how to explain a flavor code by the entity's F-code: key F-codes go to the key flavor
 * converter, lock F-codes to the lock flavor converter.
 */
using Optional;
using CLIQAPI.Types.General;
using CLIQAPI.Utils.Conversions;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class FlavorCodeEntityConverter : IEntityConverter<RequestVersionEntity>
    {
        private readonly LockFlavorCodeEntityConverter _lockFlavorCodeConverter;
        private readonly KeyFlavorCodeEntityConverter _keyFlavorCodeConverter;

        /// <summary>
        /// Private, so Create is the only way to build one.
        /// </summary>
        private FlavorCodeEntityConverter(
            LockFlavorCodeEntityConverter lockFlavorCodeConverter,
            KeyFlavorCodeEntityConverter keyFlavorCodeConverter)
        {
            _lockFlavorCodeConverter = lockFlavorCodeConverter;
            _keyFlavorCodeConverter = keyFlavorCodeConverter;
        }

        public ValueEntityWithOptionalComment Convert(RequestVersionEntity entity)
        {
            // The F-code is cut to its low byte before it is mapped to CLIQAPIFCode.
            switch (CLIQAPIConversions.ByteToCLIQAPIFCode((byte) entity.FCode))
            {
                case CLIQAPIFCode.NormalKey:
                case CLIQAPIFCode.SKLCurrentLimitedPromgramming:
                case CLIQAPIFCode.SKLCurentLimitedEncrypted:
                case CLIQAPIFCode.AuditKConfigurationAndNkAudit:
                case CLIQAPIFCode.NormalKeyWithAkInExternalMemory:
                    return _keyFlavorCodeConverter.Convert(entity);
                case CLIQAPIFCode.Lock:
                case CLIQAPIFCode.LockReservedForSkl:
                case CLIQAPIFCode.LockWithKrmInExternalMemory:
                    return _lockFlavorCodeConverter.Convert(entity);
                default:
                    // An F-code outside both groups shows the raw flavor code with no comment.
                    return new ValueEntityWithOptionalComment(entity.FlavorCode.ToString(), Option.None<string>());
            }
        }

        public static FlavorCodeEntityConverter Create()
        {
            // Each instance gets its own pair of sub-converters.
            return new FlavorCodeEntityConverter(new LockFlavorCodeEntityConverter(), new KeyFlavorCodeEntityConverter());
        }
    }
}
