/*
 * Formats an int as uppercase hex with a 0x prefix, e.g. 255 gives 0xFF.
 */
namespace CLIQAPIBasicCommands.Extensions {
    public static class IntegerExtension {
        public static string ToHex(this int value) 
            => $"0x{value:X}";
    }
}
