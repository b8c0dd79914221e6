/*
 * Maps the byte code for a remote PD type to RemotePDType and back; reading accepts only codes 1
 * and 2.
 */
using CustomExceptions.Entities.RemotePDs;
using Types.Entities.CLIQ;

namespace TransceiverUtils.Converters.RemotePDs
{
    public static class RemotePDTypeConverter
    {
        public static RemotePDType ByteToRemotePDType(byte remotePDType)
        {
            switch (remotePDType)
            {
                case 1:
                    return RemotePDType.SmartRelay;
                case 2:
                    return RemotePDType.Standard;
                default:
                    // Any other code, 0 included, throws.
                    throw new RemotePDTypeNotValidException(remotePDType);
            }
        }
        public static byte RemotePDTypeToByte(RemotePDType remotePDType)
        {
            // Casts the enum's own numeric value.
            return (byte)remotePDType;
        }
    }
}
