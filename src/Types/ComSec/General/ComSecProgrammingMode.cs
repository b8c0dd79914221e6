/*
 * Stored as a short: Unknown is minus one, the modes run from zero to four in hex, and the
 * callers' extra names follow from five.
 */
namespace Types.ComSec.General
{
    public enum ComSecProgrammingMode : short
    {
        Unknown = -1,
        Unprogrammed = 0x000,
        AAProtected = 0x001,
        DProtected = 0x002,
        CProtected = 0x003,
        Functional = 0x004,
        // Other names the callers use.
        DiagnosticAndRelearn = 5,
        NoMode = 6,
        PrivateCommandMode = 7,
        ProgramA4SmartPromb = 8,
        ProgrammingAndAuthorization = 9,
    }
}
