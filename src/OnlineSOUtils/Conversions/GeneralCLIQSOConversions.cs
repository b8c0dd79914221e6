/*
 * Converts CLIQ values between the data model, the service objects and raw device bytes:
 * identities (a group and ID pair), company codes, F-codes and daylight saving periods. Company
 * codes move by plain numeric cast, then Enum.IsDefined checks the result against the target enum.
 * F-codes go through explicit switch tables instead: the model-to-service table matches members by
 * name, and the service-to-byte and byte-to-service tables match by device byte. The methods keep
 * no state, so they can be called in any order, and each returns a new object or value built from
 * its argument. Values that do not map are mostly turned into a CustomExceptions type that carries
 * the offending number.
 */
using CustomExceptions.CLIQ.General;
using CustomExceptions.Entities.AACompanyCode;
using CustomExceptions.Entities.CKeys;
using Interfaces.Entities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.General;

namespace OnlineSOUtils.Conversions
{
    public static class GeneralCLIQSOConversions
    {
        /// <summary>
        /// Reads Group and ID straight off the argument, so a null identity throws
        /// NullReferenceException instead of producing an empty object.
        /// </summary>
        public static CLIQIdentitySO CLIQIdentityToCLIQIdentitySO(ICLIQIdentity cliqIdentity)
        {
            return new CLIQIdentitySO
            {
                Group = cliqIdentity.Group,
                ID = cliqIdentity.ID
            };
        }

        /// <summary>
        /// Returns the concrete model class, not the interface; FillData in CKeySOConversions calls
        /// this once for Group and once for ID and copies each value onto the key's own identity.
        /// </summary>
        public static DataModel.Systems.CLIQ.CLIQIdentity CLIQIdentitySOToCLIQIdentity(CLIQIdentitySO cliqIdentitySO)
        {
            return new DataModel.Systems.CLIQ.CLIQIdentity
            {
                Group = cliqIdentitySO.Group,
                ID = cliqIdentitySO.ID
            };
        }

        /// <summary>
        /// Plain cast with no range check; the reverse direction is where unknown values are
        /// rejected.
        /// </summary>
        public static byte AACompanyCodeSOToByte(AACompanyCodeSO aaCompanyCode)
        {
            // No check is made here, so a value outside the defined members is still returned as
            // its byte cast.
            return (byte)aaCompanyCode;
        }

        /// <summary>
        /// Unknown bytes either throw or, when throwExceptionIfNotValid is false, fall back to Unknown
        /// so callers can tolerate bad data.
        /// </summary>
        public static AACompanyCodeSO ByteToAACompanyCodeSO(byte aaCompanyCode, bool throwExceptionIfNotValid = true)
        {
            // The cast itself accepts any byte, so the check on the next line is the only thing
            // that separates known codes from unknown ones.
            var aaCompanyCodeSO = (AACompanyCodeSO)aaCompanyCode;
            // IsDefined tests the exact numeric value against the declared members of
            // AACompanyCodeSO.
            if (System.Enum.IsDefined(typeof(AACompanyCodeSO), aaCompanyCodeSO))
            {
                return aaCompanyCodeSO;
            }
            if (throwExceptionIfNotValid)
            {
                throw new AACompanyCodeNotValidException(aaCompanyCode);
            }
            // The bad byte is not passed back, so a caller that gets Unknown cannot tell which
            // number arrived.
            return AACompanyCodeSO.Unknown;
        }

        /// <summary>
        /// The two enums are mapped by numeric value, so both must keep the same underlying numbers
        /// for each code.
        /// </summary>
        public static AACompanyCodeSO AACompanyCodeToAACompanyCodeSO(Types.General.AACompanyCode aaCompanyCode)
        {
            // Casting before checking means a model code whose number has no member in the service
            // enum is caught here; for example, if the model used a number the service enum lacks,
            // the result would be undefined and the next line would throw.
            AACompanyCodeSO aaCompanyCodeSO = (AACompanyCodeSO)aaCompanyCode;
            if (!System.Enum.IsDefined(typeof(AACompanyCodeSO), aaCompanyCodeSO))
            {
                throw new AACompanyCodeNotValidException((byte)aaCompanyCode);
            }
            return aaCompanyCodeSO;
        }

        /// <summary>
        /// A value defined in the service enum but not in the model enum is rejected here rather
        /// than silently cast.
        /// </summary>
        public static Types.General.AACompanyCode AACompanyCodeSOToAACompanyCode(AACompanyCodeSO aaCompanyCodeSO)
        {
            // Same cast-then-check pattern as the method above, run the other way and checked
            // against the model enum.
            Types.General.AACompanyCode aaCompanyCode = (Types.General.AACompanyCode)aaCompanyCodeSO;
            if (!System.Enum.IsDefined(typeof(Types.General.AACompanyCode), aaCompanyCode))
            {
                throw new AACompanyCodeNotValidException((byte)aaCompanyCodeSO);
            }
            return aaCompanyCode;
        }

        /// <summary>
        /// Maps by name rather than by number, so the two enums may number their members
        /// differently; any model code without a case throws.
        /// </summary>
        public static CLIQFCodeSO CLIQFCodeToCLIQFCodeSO(Types.General.CLIQFCode fCode)
        {
            // Only the members listed below map; a model code added later without a case falls to
            // the default and throws with its numeric value.
            switch (fCode)
            {
                // The elements' F-codes, such as the signing-in key's.
                case Types.General.CLIQFCode.None: return CLIQFCodeSO.None;
                case Types.General.CLIQFCode.SystemKey: return CLIQFCodeSO.SystemKey;
                case Types.General.CLIQFCode.AAKeyDES: return CLIQFCodeSO.AAKeyDES;
                case Types.General.CLIQFCode.AAKeyAES: return CLIQFCodeSO.AAKeyAES;
                case Types.General.CLIQFCode.DKey: return CLIQFCodeSO.DKey;
                case Types.General.CLIQFCode.Level3CKey: return CLIQFCodeSO.Level3CKey;
                case Types.General.CLIQFCode.Level2CKey: return CLIQFCodeSO.Level2CKey;
                case Types.General.CLIQFCode.Level1CKey: return CLIQFCodeSO.Level1CKey;
                case Types.General.CLIQFCode.Key: return CLIQFCodeSO.Key;
                case Types.General.CLIQFCode.NormalKey: return CLIQFCodeSO.NormalKey;
                case Types.General.CLIQFCode.IndustrialKey: return CLIQFCodeSO.IndustrialKey;
                case Types.General.CLIQFCode.DynamicKey: return CLIQFCodeSO.DynamicKey;
                case Types.General.CLIQFCode.Lock: return CLIQFCodeSO.Lock;
                case Types.General.CLIQFCode.NormalLock: return CLIQFCodeSO.NormalLock;
                case Types.General.CLIQFCode.InsdustrialLock: return CLIQFCodeSO.InsdustrialLock;
                case Types.General.CLIQFCode.ConstructionLockWithSaunaSchedule: return CLIQFCodeSO.ConstructionLockWithSaunaSchedule;
                case Types.General.CLIQFCode.IndustrialLockWithSaunaSchedule: return CLIQFCodeSO.IndustrialLockWithSaunaSchedule;
                case Types.General.CLIQFCode.AASoftware: return CLIQFCodeSO.AASoftware;
                case Types.General.CLIQFCode.DSoftware: return CLIQFCodeSO.DSoftware;
                case Types.General.CLIQFCode.CSoftware: return CLIQFCodeSO.CSoftware;
                case Types.General.CLIQFCode.ProgrammingDevice: return CLIQFCodeSO.ProgrammingDevice;
                case Types.General.CLIQFCode.LowCostProgrammingDevice: return CLIQFCodeSO.LowCostProgrammingDevice;
                case Types.General.CLIQFCode.EClockDefaultTimezone: return CLIQFCodeSO.EClockDefaultTimezone;
                case Types.General.CLIQFCode.DaylightSavingTime: return CLIQFCodeSO.DaylightSavingTime;
                case Types.General.CLIQFCode.CustomTimeSync: return CLIQFCodeSO.CustomTimeSync;
                case Types.General.CLIQFCode.EClockDSTProfile1: return CLIQFCodeSO.EClockDSTProfile1;
                case Types.General.CLIQFCode.AccessLiftSchedule: return CLIQFCodeSO.AccessLiftSchedule;
                case Types.General.CLIQFCode.CylinderIdentification: return CLIQFCodeSO.CylinderIdentification;
                case Types.General.CLIQFCode.EventLifeDays: return CLIQFCodeSO.EventLifeDays;
                case Types.General.CLIQFCode.MaximumEventsBulk: return CLIQFCodeSO.MaximumEventsBulk;
                case Types.General.CLIQFCode.MaximumOfflineKeyValidityTime: return CLIQFCodeSO.MaximumOfflineKeyValidityTime;
                case Types.General.CLIQFCode.MaximumEventsCollectedAtChange: return CLIQFCodeSO.MaximumEventsCollectedAtChange;
                case Types.General.CLIQFCode.MinimumEventsCollectedOncePerWeek: return CLIQFCodeSO.MinimumEventsCollectedOncePerWeek;
                case Types.General.CLIQFCode.EClockDSTProfile2: return CLIQFCodeSO.EClockDSTProfile2;
                case Types.General.CLIQFCode.CLIQConnectKeyValidationHours: return CLIQFCodeSO.CLIQConnectKeyValidationHours;
                case Types.General.CLIQFCode.OccasionalUserValidationHours: return CLIQFCodeSO.OccasionalUserValidationHours;
                case Types.General.CLIQFCode.EventCodeForKeyInProgrammer: return CLIQFCodeSO.EventCodeForKeyInProgrammer;
                case Types.General.CLIQFCode.ReplacementInterval: return CLIQFCodeSO.ReplacementInterval;
                case Types.General.CLIQFCode.OpenClosedLockMixedDoorSystem: return CLIQFCodeSO.OpenClosedLockMixedDoorSystem;
                case Types.General.CLIQFCode.EClockDSTProfile3: return CLIQFCodeSO.EClockDSTProfile3;
                case Types.General.CLIQFCode.ConfigurationDeviceReplaceInterval: return CLIQFCodeSO.ConfigurationDeviceReplaceInterval;
                case Types.General.CLIQFCode.CustomCalendar: return CLIQFCodeSO.CustomCalendar;
                case Types.General.CLIQFCode.SystemReactivationPeriodInSeconds: return CLIQFCodeSO.SystemReactivationPeriodInSeconds;
                // The exception gets the model value as an int, so the reported number is the
                // model enum's number, not a device byte.
                default: throw new CLIQFCodeNotValidException((int)fCode);
            }
        }

        /// <summary>
        /// Produces the byte sent to or read from the device; must stay the exact inverse of
        /// ByteValueToCLIQFCodeSO for every code except NoFValue.
        /// </summary>
        public static byte CLIQFCodeSOToByteValue(CLIQFCodeSO fCode)
        {
            // Only the parameter codes below plus NoFValue have a byte; element codes such as
            // None, SystemKey, Lock or AASoftware that CLIQFCodeToCLIQFCodeSO can produce are not
            // listed and reach the default throw.
            switch (fCode)
            {
                // Bytes fall into runs, 32 to 37, 49, 64 to 67, 96 to 100, 129 to 131 and 161 to
                // 162, and are listed by byte, not by enum order; a new code needs an entry here
                // and a matching one in ByteValueToCLIQFCodeSO.
                case CLIQFCodeSO.CLIQConnectKeyValidationHours: return 32;
                case CLIQFCodeSO.OccasionalUserValidationHours: return 33;
                case CLIQFCodeSO.EventCodeForKeyInProgrammer: return 34;
                case CLIQFCodeSO.ReplacementInterval: return 35;
                case CLIQFCodeSO.OpenClosedLockMixedDoorSystem: return 36;
                case CLIQFCodeSO.EClockDSTProfile3: return 37;
                case CLIQFCodeSO.ConfigurationDeviceReplaceInterval: return 49;
                case CLIQFCodeSO.CustomCalendar: return 64;
                case CLIQFCodeSO.SystemReactivationPeriodInSeconds: return 65;
                case CLIQFCodeSO.DaylightSavingTime: return 66;
                case CLIQFCodeSO.CustomTimeSync: return 67;
                case CLIQFCodeSO.AccessLiftSchedule: return 96;
                case CLIQFCodeSO.EClockDefaultTimezone: return 97;
                case CLIQFCodeSO.EClockDSTProfile1: return 98;
                case CLIQFCodeSO.EClockDSTProfile2: return 99;
                case CLIQFCodeSO.CylinderIdentification: return 100;
                case CLIQFCodeSO.EventLifeDays: return 129;
                case CLIQFCodeSO.MaximumEventsBulk: return 130;
                case CLIQFCodeSO.MaximumOfflineKeyValidityTime: return 131;
                case CLIQFCodeSO.MaximumEventsCollectedAtChange: return 161;
                case CLIQFCodeSO.MinimumEventsCollectedOncePerWeek: return 162;
                // NoFValue always encodes as 255, even though three bytes decode to it.
                case CLIQFCodeSO.NoFValue: return 255;
                // For example, CLIQFCodeSO.SystemKey lands here, because it has no device byte in
                // this table.
                default: throw new CLIQFCodeNotValidException((int)fCode);
            }
        }

        /// <summary>
        /// Decimal and hex forms match CLIQFCodeSOToByteValue, e.g. 0x20 is 32 and 0xA1 is 161.
        /// </summary>
        public static CLIQFCodeSO ByteValueToCLIQFCodeSO(byte fCode)
        {
            // Worked round trip: 0x31 decodes to ConfigurationDeviceReplaceInterval, and
            // CLIQFCodeSOToByteValue turns that back into 49, which is 0x31.
            switch (fCode)
            {
                // 0x00, 0xFE and 0xFF all read as "no value", so a round trip of 0x00 or 0xFE
                // comes back as 0xFF.
                case 0x00:
                case 0xFE:
                case 0xFF: return CLIQFCodeSO.NoFValue;
                case 0x20: return CLIQFCodeSO.CLIQConnectKeyValidationHours;
                case 0x21: return CLIQFCodeSO.OccasionalUserValidationHours;
                case 0x22: return CLIQFCodeSO.EventCodeForKeyInProgrammer;
                case 0x23: return CLIQFCodeSO.ReplacementInterval;
                case 0x24: return CLIQFCodeSO.OpenClosedLockMixedDoorSystem;
                case 0x25: return CLIQFCodeSO.EClockDSTProfile3;
                case 0x31: return CLIQFCodeSO.ConfigurationDeviceReplaceInterval;
                case 0x40: return CLIQFCodeSO.CustomCalendar;
                case 0x41: return CLIQFCodeSO.SystemReactivationPeriodInSeconds;
                case 0x42: return CLIQFCodeSO.DaylightSavingTime;
                case 0x43: return CLIQFCodeSO.CustomTimeSync;
                case 0x60: return CLIQFCodeSO.AccessLiftSchedule;
                case 0x61: return CLIQFCodeSO.EClockDefaultTimezone;
                case 0x62: return CLIQFCodeSO.EClockDSTProfile1;
                case 0x63: return CLIQFCodeSO.EClockDSTProfile2;
                case 0x64: return CLIQFCodeSO.CylinderIdentification;
                case 0x81: return CLIQFCodeSO.EventLifeDays;
                case 0x82: return CLIQFCodeSO.MaximumEventsBulk;
                case 0x83: return CLIQFCodeSO.MaximumOfflineKeyValidityTime;
                case 0xA1: return CLIQFCodeSO.MaximumEventsCollectedAtChange;
                case 0xA2: return CLIQFCodeSO.MinimumEventsCollectedOncePerWeek;
                // Any byte outside the listed values, such as 0x26 or 0x30, throws with the raw
                // byte, unlike ByteToAACompanyCodeSO, which has no fallback flag here.
                default: throw new CLIQFCodeNotValidException(fCode);
            }
        }

        /// <summary>
        /// Copies only the start and end of the period; the input must be non-null.
        /// </summary>
        public static IDaylightSavingTimeInformation DaylightSavingTimeInformationSOToDaylightSavingTimeInformation(DaylightSavingTimeInformationSO daylightSavingTimeInformationSO)
        {
            // Builds the concrete model class but returns it through the interface; only the two
            // properties below are set, so any other member keeps what the constructor gives it.
            IDaylightSavingTimeInformation result = new DataModel.Misc.CLIQ.DaylightSavingTimeInformation();
            // A null argument throws NullReferenceException here, before any result is returned.
            result.EndDateTime = daylightSavingTimeInformationSO.EndDateTime;
            result.StartDateTime = daylightSavingTimeInformationSO.StartDateTime;
            return result;
        }
    }
}
