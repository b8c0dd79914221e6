/*
 * Turns a lock's version data into a display value: the raw flavour code as the value, and a
 * comment built from a lock type prefix, the two-digit AaCode and flag letters. GetLockType reads
 * bit 3 for the prefix, and FlagsFormatter walks the static table in FlagFormatOrder to add a
 * letter for each listed bit.
 */
using System.Collections.Generic;
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    /// <summary>
    /// Builds the lock flavour string: "IL" or "NL", then the two-digit AaCode, then flag letters.
    /// </summary>
    public class LockFlavorCodeEntityConverter : IEntityConverter<RequestVersionEntity>
    {
        /// <summary>
        /// Each member's number is the bit index that IsSet and FlagsFormatter shift by, so
        /// renumbering a member changes which bit it reads.
        /// </summary>
        private enum FlavorCodes
        {
            ElectricalOrNot = 0,
            Analog = 1,
            ListsInFlashOrListsInExternal = 2,
            NormalLockOrIndustrialLock = 3,
            ReleasedOrUnreleased = 4,
            Level1 = 5,
            ASICBOrD = 6,
            NormalMotorPulseOrStaticReaderForRenvetec = 7,
            NormalEncryptionOrDisabled = 8,
        }

        /// <summary>
        /// Bit 0 prints "N" when set and "E" when clear, and bit 8 also prints "N". Bit 3 is not in
        /// the format order because it sets the lock type prefix.
        /// </summary>
        private static readonly FlagsFormatterData<FlavorCodes> FormatterData = new FlagsFormatterData
            <FlavorCodes>
            {
                UnsetFlagStrings = new Dictionary<FlavorCodes, string>
                {
                    [FlavorCodes.ElectricalOrNot] = "E"
                },
                SetFlagStrings = new Dictionary<FlavorCodes, string>
                {
                    [FlavorCodes.Level1] = "L1",
                    [FlavorCodes.ElectricalOrNot] = "N",
                    [FlavorCodes.Analog] = "S",
                    [FlavorCodes.ListsInFlashOrListsInExternal] = "X",
                    [FlavorCodes.NormalMotorPulseOrStaticReaderForRenvetec] = "R",
                    [FlavorCodes.ASICBOrD] = "A",
                    [FlavorCodes.ReleasedOrUnreleased] = "U",
                    [FlavorCodes.NormalEncryptionOrDisabled] = "N"
                },
                FlagFormatOrder = new[]
                {
                    FlavorCodes.Level1,
                    FlavorCodes.ElectricalOrNot,
                    FlavorCodes.Analog,
                    FlavorCodes.ListsInFlashOrListsInExternal,
                    FlavorCodes.NormalMotorPulseOrStaticReaderForRenvetec,
                    FlavorCodes.ASICBOrD,
                    FlavorCodes.ReleasedOrUnreleased,
                    FlavorCodes.NormalEncryptionOrDisabled
                }
            };

        /// <summary>
        /// Example: flavour 0 with AaCode 12 gives "NL12E".
        /// </summary>
        public ValueEntityWithOptionalComment Convert(RequestVersionEntity entity)
        {
            // Example: flavour 0b1001 with AaCode 3 sets bit 3, giving "IL", and sets bit 0,
            // giving "N", so the comment is "IL03N".
            var lockType = GetLockType(entity);
            var formatter = new FlagsFormatter<FlavorCodes>(FormatterData);
            // No separator is passed, so the letters run together, and bits 5 and 0 both set read
            // as "L1N".
            var key = formatter.Format(entity.FlavorCode);
            // The value is the flavour code as signed decimal text, and the comment is always
            // Some, because the interpolated string is never null.
            return new ValueEntityWithOptionalComment(
                entity.FlavorCode.ToString(),
                $"{lockType}{entity.AaCode:D2}{key}".SomeNotNull());
        }

        private static string GetLockType(RequestVersionEntity entity)
        {
            return IsSet(entity.FlavorCode, FlavorCodes.NormalLockOrIndustrialLock)
                ? "IL"
                : "NL";
        }

        private static bool IsSet(short flavorCodesValue, FlavorCodes code)
        {
            // Shifting a short first widens it to int with sign extension, but every index here is
            // at most 8, so only the stored 16 bits are read.
            return ((flavorCodesValue >> (int)code) & 1) == 1;
        }
    }
}
