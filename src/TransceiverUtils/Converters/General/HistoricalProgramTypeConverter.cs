/*
 * Maps the byte code for a historical program type to its enum and back; reading accepts only
 * codes 1, 7 and 8.
 */
using CustomExceptions.Entities.General;
using Types.General;

namespace TransceiverUtils.Converters.General
{
    public static class HistoricalProgramTypeConverter
    {
        public static HistoricalProgramType ByteToHistoricalProgramType(byte programType)
        {
            switch (programType)
            {
                case 1:
                    return HistoricalProgramType.CreateKeyProgramType;
                case 7:
                    return HistoricalProgramType.ExtendExpiryDateProgramType;
                case 8:
                    return HistoricalProgramType.AdditionalInformationProgramType;
                default:
                    // Codes 2 to 6, 0 and any other unlisted value throw an exception.
                    throw new HistoricalProgramTypeNotValidException(programType);
            }
        }
        public static byte HistoricalProgramTypeToByte(HistoricalProgramType programType)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return (byte)programType;
        }
    }
}
