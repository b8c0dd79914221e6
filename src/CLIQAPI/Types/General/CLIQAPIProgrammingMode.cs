namespace CLIQAPI.Types.General
{
    /// <summary>
    /// Byte-backed, so a cast from a raw mode byte maps straight onto these values.
    /// </summary>
    public enum CLIQAPIProgrammingMode : byte
    {
        Unprogrammed = 0,
        AAProtected = 1,
        DProtected = 2,
        CProtected = 3,
        Functional = 4,
        /// <summary>
        /// Modes named by the remote PD and token key callers, numbered on from 5.
        /// </summary>
        ProgrammingModeMKSFCodeGroup = 5,
        CLIQCLIPPrimitive = 6,
        CLIQCLIPMKS = 7,
        EngineeringMode = 8
    }
}
