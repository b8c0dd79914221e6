/*
 * CLIQ programming mode in a byte, with Unknown at zero; Unprogrammed is one here but zero in
 * ComSecProgrammingMode, so a value cannot be cast from one enum to the other.
 */
namespace Types.Entities.CLIQ
{
    public enum CLIQProgrammingMode : byte
    {
        Unknown = 0x00,
        Unprogrammed = 0x01,
        Functional = 0x02,
        Produced = 0x03,
        NotProduced = 0x04,
        // Other names the callers use.
        By_Key = 5,
        ConnectToProgram = 6,
        ConnectToReady = 7,
        DynamicProgramming = 8,
        LocalPDSROn = 9,
        LocalPDSetup = 10,
        NormalProgramming = 11,
        NotProgrammed = 12,
        Programmed = 13,
        Remote = 14,
        RescueProgramming = 15,
        RescueProgrammingWithContinuation = 16,
        SmartConnect = 17,
    }
}
