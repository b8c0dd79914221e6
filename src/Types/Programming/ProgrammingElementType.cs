/*
 * Kinds of programmable element, numbered 0–16 without repeats; RemotePD (10) and RPD (16) are
 * separate values and never compare equal.
 */
namespace Types.Programming
{
    public enum ProgrammingElementType
    { 
        Unknown,
        CLIQExpressKey,
        AAKey,
        ReplacementAAKey,
        CLIQGoKey,
        CLIQGoCylinder,
        CKey,
        DynamicKey,
        NormalKey,
        Cylinder,
        RemotePD,
        // Other names the callers use.
        CPD = 11,
        Key = 12,
        MobileCompact = 13,
        MobileCylinder = 14,
        PORCHCardKey = 15,
        RPD = 16,
    }
}
