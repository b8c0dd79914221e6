/*
 * Decodes and encodes the CLIQ programming mode byte, where only ConnectToProgram and
 * ConnectToReady are valid on decode.
 */
using CustomExceptions.Entities.CLIQ;
using Types.Entities.CLIQ;

namespace TransceiverUtils.Converters.CLIQ
{
    public static class CLIQProgrammingModeConverter
    {
        public static CLIQProgrammingMode ByteToProgrammingMode(byte programmingMode)
        {
            switch (programmingMode)
            {
                case (byte)CLIQProgrammingMode.ConnectToProgram: return CLIQProgrammingMode.ConnectToProgram;
                case (byte)CLIQProgrammingMode.ConnectToReady: return CLIQProgrammingMode.ConnectToReady;
                // Any other byte throws CLIQProgrammingModeTypeNotValidException carrying that
                // byte, so callers get no fallback mode.
                default: throw new CLIQProgrammingModeTypeNotValidException(programmingMode);
            }
        }
        
        public static byte ProgrammingModeToByte(CLIQProgrammingMode programmingMode)
        {
            return (byte)programmingMode;
        }
    }
}
