/*
 * Formats a ushort as uppercase hex with a 0x prefix, e.g. 4096 gives 0x1000.
 */
namespace CLIQAPIBasicCommands.Extensions {
    public static class UShortExtension {
        public static string ToHex(this ushort value)
            => $"0x{value:X}";
    }
}
