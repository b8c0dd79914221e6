/*
 * Translates CLIQ function codes between the CLIQFCode enum, the short wire numbers, hexadecimal
 * text and localized display text. CLIQFCodeToInt and TryConvertIntToCLIQFCode are two hand-kept
 * tables that must agree value for value. CLIQFCodeToHexadecimal builds on the first, and
 * IntToCLIQFCode wraps the second into a throwing call. Display text is looked up separately from
 * the language's string groups and never throws, whereas the numeric paths throw
 * CLIQFCodeNotValidException for anything unmapped. No state is shared, so calls can come in any
 * order.
 */
using Strings;
using CustomExceptions.CLIQ.General;
using System.Diagnostics.CodeAnalysis;
using Types.General;
using Conversions.Hexadecimal;

namespace Conversions.BRISANIA.General
{
    [ExcludeFromCodeCoverage]
    public static class CLIQFCodeConversions
    {
        /// <summary>
        /// Goes through CLIQFCodeToInt, so an unmapped code throws here as well. For example,
        /// SystemKey gives the hex of 0x20.
        /// </summary>
        public static string CLIQFCodeToHexadecimal(CLIQFCode CLIQFCode)
        {
            // The short from CLIQFCodeToInt is passed on unchanged, so the hexadecimal text
            // depends only on that table, while padding and letter case are up to
            // IntToHexadecimal.
            return HexadecimalConversions.IntToHexadecimal(CLIQFCodeToInt(CLIQFCode));
        }

        /// <summary>
        /// Never throws: unmapped codes fall back to the localized Unknown text. The default
        /// language is NorwayEnglish.
        /// </summary>
        public static string CLIQFCodeToString(CLIQFCode CLIQFCode, CliqUserLanguageProfile lang = CliqUserLanguageProfile.NorwayEnglish)
        {
            // The groups are fetched before the switch so that the Unknown fallback is also in the
            // requested language.
            StringGroups groups = StringHelper.GetStringGroups(lang);
            // Unlike CLIQFCodeToInt, a number cast into the enum with no case here still yields
            // text, so display code can call this on unchecked input.
            switch (CLIQFCode)
            {
                case CLIQFCode.SystemKey: return groups.StringGroup_FCodes.SystemKey;
                case CLIQFCode.AAKeyDES: return groups.StringGroup_FCodes.AAKeyDES;
                case CLIQFCode.DKey: return groups.StringGroup_FCodes.DKey;
                case CLIQFCode.Level1CKey: return groups.StringGroup_FCodes.Level1CKey;
                case CLIQFCode.Level2CKey: return groups.StringGroup_FCodes.Level2CKey;
                case CLIQFCode.Level3CKey: return groups.StringGroup_FCodes.Level3CKey;
                case CLIQFCode.AAKeyAES: return groups.StringGroup_FCodes.AAKeyAES;
                case CLIQFCode.Key: return groups.StringGroup_FCodes.Key;
                case CLIQFCode.NormalKey: return groups.StringGroup_FCodes.NormalKey;
                case CLIQFCode.IndustrialKey: return groups.StringGroup_FCodes.IndustrialKey;
                case CLIQFCode.TemporaryKey: return groups.StringGroup_FCodes.TemporaryKey;
                case CLIQFCode.Lock: return groups.StringGroup_FCodes.Lock;
                case CLIQFCode.NormalLock: return groups.StringGroup_FCodes.NormalLock;
                case CLIQFCode.IndustrialLock: return groups.StringGroup_FCodes.IndustrialLock;
                case CLIQFCode.ConstructionLockWithSaunaSchedule: return groups.StringGroup_FCodes.ConstructionLockWithSaunaSchedule;
                case CLIQFCode.IndustrialLockWithSaunaSchedule: return groups.StringGroup_FCodes.IndustrialLockWithSaunaSchedule;
                case CLIQFCode.AASoftware: return groups.StringGroup_FCodes.AASoftware;
                case CLIQFCode.DSoftware: return groups.StringGroup_FCodes.DSoftware;
                case CLIQFCode.CSoftware: return groups.StringGroup_FCodes.CSoftware;
                case CLIQFCode.ProgrammingDevice: return groups.StringGroup_FCodes.ProgrammingDevice;
                case CLIQFCode.LowCostProgrammingDevice: return groups.StringGroup_FCodes.LowCostProgrammingDevice;
                case CLIQFCode.WallPD: return groups.StringGroup_FCodes.WallPD;
                case CLIQFCode.MobilePD: return groups.StringGroup_FCodes.MobilePD;
                case CLIQFCode.None: return groups.StringGroup_FCodes.None;
                default: return groups.StringGroup_FCodes.Unknown;
            }
        }

        /// <summary>
        /// These wire values are fixed and must match TryConvertIntToCLIQFCode. The C-key levels
        /// run in reverse: Level1 is 0x25 and Level3 is 0x23. None is written as 0xFF.
        /// </summary>
        public static short CLIQFCodeToInt(CLIQFCode CLIQFCode)
        {
            switch (CLIQFCode)
            {
                // Each case is explicit so that the wire value does not depend on the enum's own
                // numbering.
                case CLIQFCode.SystemKey: return 0x20; // = 32
                case CLIQFCode.AAKeyDES: return 0x21; // = 33
                case CLIQFCode.DKey: return 0x22; // = 34
                // Level1CKey writes 0x25, and TryConvertIntToCLIQFCode reads 0x25 back as
                // Level1CKey, so the reversed C-key order survives a round trip only while both
                // tables keep it.
                case CLIQFCode.Level1CKey: return 0x25; // = 37
                // WallPD and MobilePD take 0x26 and 0x27, right after the C-key block, even though
                // they are listed ahead of the other two C-key levels. Case order has no effect on
                // the values.
                case CLIQFCode.WallPD: return 0x26; // = 38
                case CLIQFCode.MobilePD: return 0x27; // = 39
                case CLIQFCode.Level2CKey: return 0x24; // = 36
                case CLIQFCode.Level3CKey: return 0x23; // = 35
                case CLIQFCode.AAKeyAES: return 0x31; // = 49
                case CLIQFCode.Key: return 0x40; // = 64
                case CLIQFCode.NormalKey: return 0x41; // = 65
                case CLIQFCode.IndustrialKey: return 0x42; // = 66
                case CLIQFCode.TemporaryKey: return 0x43; // = 67
                case CLIQFCode.Lock: return 0x60; // = 96
                case CLIQFCode.NormalLock: return 0x61; // = 97
                case CLIQFCode.IndustrialLock: return 0x62; // = 98
                case CLIQFCode.ConstructionLockWithSaunaSchedule: return 0x63; // = 99
                case CLIQFCode.IndustrialLockWithSaunaSchedule: return 0x64; // = 100
                case CLIQFCode.AASoftware: return 0x81; // = 129
                case CLIQFCode.DSoftware: return 0x82; // = 130
                case CLIQFCode.CSoftware: return 0x83; // = 131
                case CLIQFCode.ProgrammingDevice: return 0xA1; // = 161
                case CLIQFCode.LowCostProgrammingDevice: return 0xA2; // = 162
                // 0xFF is the only number written for None, and the other numbers that read as
                // None are never produced here.
                case CLIQFCode.None: return 0xFF; // = 255
                // Any number cast into CLIQFCode without a case reaches this line, and the
                // exception receives that number as an int.
                default: throw new CLIQFCodeNotValidException((int)CLIQFCode);
            }
        }

        /// <summary>
        /// This is the reverse of CLIQFCodeToInt but is not one-to-one. 0x00, 0xFE and 0xFF all
        /// read as None, so reading then writing None always produces 0xFF. An unknown value
        /// returns false with fcode set to the enum default.
        /// </summary>
        public static bool TryConvertIntToCLIQFCode(short intCLIQFCode, out CLIQFCode fcode)
        {
            // The input is a short, so values outside the byte range, such as 0x100 (256) or a
            // negative number, are accepted by the signature and simply fall to the default case.
            switch (intCLIQFCode)
            {
                case 0x00: // older HW might return 0x00 to indicate 0xFF (None)
                    // Mapping 0x00 to None means a zeroed field is read as a valid code rather
                    // than as an error.
                    fcode = CLIQFCode.None;
                    return true;
                case 0x20: // 32
                    fcode = CLIQFCode.SystemKey;
                    return true;
                case 0x21: // 33
                    fcode = CLIQFCode.AAKeyDES;
                    return true;
                case 0x22: // 34
                    fcode = CLIQFCode.DKey;
                    return true;
                // 0x23 reads as Level3CKey, the mirror of the reversed C-key numbers written by
                // CLIQFCodeToInt.
                case 0x23: // 35
                    fcode = CLIQFCode.Level3CKey;
                    return true;
                case 0x24: // 36
                    fcode = CLIQFCode.Level2CKey;
                    return true;
                case 0x25: // 37
                    fcode = CLIQFCode.Level1CKey;
                    return true;
                case 0x26: // 38
                    fcode = CLIQFCode.WallPD;
                    return true;
                case 0x27: // 39
                    fcode = CLIQFCode.MobilePD;
                    return true;
                case 0x31: // 49
                    fcode = CLIQFCode.AAKeyAES;
                    return true;
                case 0x40: // 64
                    fcode = CLIQFCode.Key;
                    return true;
                case 0x41: // 65
                    fcode = CLIQFCode.NormalKey;
                    return true;
                case 0x42: // 66
                    fcode = CLIQFCode.IndustrialKey;
                    return true;
                case 0x43: // 67
                    fcode = CLIQFCode.TemporaryKey;
                    return true;
                case 0x60: // 96
                    fcode = CLIQFCode.Lock;
                    return true;
                case 0x61: // 97
                    fcode = CLIQFCode.NormalLock;
                    return true;
                case 0x62: // 98
                    fcode = CLIQFCode.IndustrialLock;
                    return true;
                case 0x63: // 99
                    fcode = CLIQFCode.ConstructionLockWithSaunaSchedule;
                    return true;
                case 0x64: // 100
                    fcode = CLIQFCode.IndustrialLockWithSaunaSchedule;
                    return true;
                case 0x81: // 129
                    fcode = CLIQFCode.AASoftware;
                    return true;
                case 0x82: // 130
                    fcode = CLIQFCode.DSoftware;
                    return true;
                case 0x83: // 131
                    fcode = CLIQFCode.CSoftware;
                    return true;
                case 0xA1: // 161
                    fcode = CLIQFCode.ProgrammingDevice;
                    return true;
                case 0xA2: // 162
                    fcode = CLIQFCode.LowCostProgrammingDevice;
                    return true;
                case 0xFE: // 254 - backwards compatibility with CLIQ 1
                    fcode = CLIQFCode.None;
                    return true;
                case 0xFF: // 255
                    fcode = CLIQFCode.None;
                    return true;
                // Callers must check the returned flag, because the default fcode is not a
                // meaningful code.
                default:
                    // default(CLIQFCode) holds numeric zero. An out parameter must be assigned on
                    // every path, so this value is set even though it carries no result.
                    fcode = default(CLIQFCode);
                    return false;
            }
        }

        /// <summary>
        /// This is the throwing form of TryConvertIntToCLIQFCode. It accepts the same inputs,
        /// including the None aliases.
        /// </summary>
        public static CLIQFCode IntToCLIQFCode(short intCLIQFCode)
        {
            // On a false return the exception receives the original short, so an input such as
            // 0x50 is reported as 80. The out variable, named like the enum type as C# allows, is
            // read only after a true return.
            if(!TryConvertIntToCLIQFCode(intCLIQFCode, out CLIQFCode CLIQFCode))
                throw new CLIQFCodeNotValidException(intCLIQFCode);

            // Every successful read lands here, including the three None aliases, which all return
            // CLIQFCode.None.
            return CLIQFCode;
        }
    }
}
