/*
 * Explains a key's flavor code: the comment joins a key-type prefix, the two-digit AaCode and flag
 * letters from FlagsFormatter.
 */
using Optional;
using System.Collections.Generic;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class KeyFlavorCodeEntityConverter : IEntityConverter<RequestVersionEntity>
    {
        /// <summary>
        /// Each value is a bit index into FlavorCode, not a mask.
        /// </summary>
        private enum FlavorCodes
        {
            LcdOrBuzzer = 0,
            Quartz = 1,
            Led = 2,
            NormalKeyOrIndustrialKey = 3,
            Unreleased = 4,
            MultipleLEDs = 5,
            ASIC = 6,
            KSILL = 7,
            EncryptionDisabled = 8,
            TemporaryKey = 9,
            DualCapTiming = 16,
            NKAuditsInExternalEEPROM = 17
        }

        /// <summary>
        /// Shared static data read by each formatter; only LcdOrBuzzer and KSILL print a letter
        /// when their bit is clear, and only flags listed in FlagFormatOrder print at all.
        /// </summary>
        private static readonly FlagsFormatterData<FlavorCodes> FormatterData = new FlagsFormatterData
            <FlavorCodes>
            {
                UnsetFlagStrings = new Dictionary<FlavorCodes, string>
                {
                    [FlavorCodes.KSILL] = "K",
                    [FlavorCodes.LcdOrBuzzer] = "D"
                },
                SetFlagStrings = new Dictionary<FlavorCodes, string>
                {
                    [FlavorCodes.LcdOrBuzzer] = "B",
                    [FlavorCodes.Quartz] = "Q",
                    [FlavorCodes.Led] = "L",
                    [FlavorCodes.Unreleased] = "U",
                    [FlavorCodes.MultipleLEDs] = "M",
                    [FlavorCodes.ASIC] = "A",
                    [FlavorCodes.EncryptionDisabled] = "N",
                    [FlavorCodes.DualCapTiming] = "D",
                    [FlavorCodes.NKAuditsInExternalEEPROM] = "X",
                },
                FlagFormatOrder = new[]
                {
                    FlavorCodes.MultipleLEDs,
                    FlavorCodes.LcdOrBuzzer,
                    FlavorCodes.Quartz,
                    FlavorCodes.NKAuditsInExternalEEPROM,
                    FlavorCodes.DualCapTiming,
                    FlavorCodes.KSILL,
                    FlavorCodes.ASIC,
                    FlavorCodes.Unreleased,
                    FlavorCodes.EncryptionDisabled
                }
            };

        /// <summary>
        /// Example: FlavorCode 10 (bits 1 and 3) with AaCode 5 gives key type "NK" and letters
        /// "DQK" (LcdOrBuzzer clear, Quartz set, KSILL clear), so the comment is "NK05DQK" and the
        /// value "10".
        /// </summary>
        public ValueEntityWithOptionalComment Convert(RequestVersionEntity entity)
        {
            var keyType = GetKeyType(entity);
            var formatter = new FlagsFormatter<FlavorCodes>(FormatterData);
            var key = formatter.Format(entity.FlavorCode);
            return new ValueEntityWithOptionalComment(
                entity.FlavorCode.ToString(),
                $"{keyType}{entity.AaCode:D2}{key}".SomeNotNull());
        }

        private static string GetKeyType(RequestVersionEntity entity)
        {
            // TemporaryKey wins over the NormalKeyOrIndustrialKey bit; with neither set the key is
            // "SK".
            if (IsSet(entity.FlavorCode, FlavorCodes.TemporaryKey))
            {
                return "TK";
            }

            return IsSet(entity.FlavorCode, FlavorCodes.NormalKeyOrIndustrialKey)
                ? "NK"
                : "SK";
        }

        private static bool IsSet(short flavorCodesValue, FlavorCodes code)
        {
            // Same bit read as in FlagsFormatter, e.g. code 3 on 0b1000 gives 1.
            return ((flavorCodesValue >> (int) code) & 1) == 1;
        }
    }
}
