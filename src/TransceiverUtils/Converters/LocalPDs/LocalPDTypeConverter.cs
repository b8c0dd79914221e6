/*
 * Maps the byte code for a local PD type to LocalPDType and back; reading accepts only codes 1 and
 * 2.
 */
using CustomExceptions.Entities.LocalPDs;
using Types.Entities.CLIQ;

namespace TransceiverUtils.Converters.LocalPDs
{
    public static class LocalPDTypeConverter
    {
        public static LocalPDType ByteToLocalPDType(byte localPDType)
        {
            switch (localPDType)
            {
                case 1:
                    return LocalPDType.SmartRelay;
                case 2:
                    return LocalPDType.Standard;
                default:
                    // Any other code, 0 included, throws.
                    throw new LocalPDTypeNotValidException(localPDType);
            }
        }
        public static byte LocalPDTypeToByte(LocalPDType localPDType)
        {
            // Casts the enum's own numeric value.
            return (byte)localPDType;
        }
    }
}
