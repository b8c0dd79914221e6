/*
 * Element groupings a programming job covers, numbered 0–7 in source order; Unknown is the
 * default.
 */
namespace Types.Programming
{
    public enum ProgrammingJobElementType
    {
        Unknown,
        CLIQExpress_AAKeys,
        CLIQGo_ElectronicKeys,
        CLIQGo_Cylinders,
        CLIQGo_SystemCombined,
        ReplacementAAKey,
        CLIQ_SystemCombined,
        CKeys
    }
}
