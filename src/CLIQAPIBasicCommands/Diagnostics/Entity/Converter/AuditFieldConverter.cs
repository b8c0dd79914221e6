/*
 * Turns the flag bits of a binary time value into an optional audit warning: the upper byte goes
 * to a shared validator, and a non-empty message it returns comes back prefixed with the header.
 */
using CLIQAPIBasicCommands.Diagnostics.Parser.Validator;
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public static class AuditFieldConverter
    {
        private static readonly CliqTimeResponseParserValidator CliqTimeResponseParserValidator =
            new CliqTimeResponseParserValidator();

        private const string WarningsHeader = "Warning(s)";

        public static Option<string> GetWarnings(CliqBinaryTimeDto binaryTimeDto)
        {
            byte GetUpperByte(ushort time)
            {
                // Shifting drops the low byte, so 0x1234 yields 0x12.
                return (byte) (time >> 8);
            }
            string warningMessages = CliqTimeResponseParserValidator.ValidateWithMessage(GetUpperByte(binaryTimeDto.TimeWithFlags));
            if (!string.IsNullOrEmpty(warningMessages))
                return $"{WarningsHeader}: {warningMessages}".Some();
            return Optional.Option.None<string>();
        }
    }
}
