/*
 * Maps the byte code for a key accesses key type to its enum and back; reading accepts codes 1 to
 * 3.
 */
using CustomExceptions.Entities.KeyAccesses;
using Types.Accesses;

namespace TransceiverUtils.Converters.KeyAccesses
{
    public static class KeyAccessesKeyTypeConverter
    {
        public static KeyAccessesKeyType ByteToKeyAccessesKeyType(byte keyAccessesKeyType)
        {
            switch (keyAccessesKeyType)
            {
                case 1:
                    return KeyAccessesKeyType.SystemCard;
                case 2:
                    return KeyAccessesKeyType.Credential;
                case 3:
                    return KeyAccessesKeyType.IdentificationDevice;
                default:
                    // Codes outside 1 to 3 throw, carrying the rejected byte.
                    throw new KeyAccessesKeyTypeNotValidException(keyAccessesKeyType);
            }
        }
        public static byte KeyAccessesKeyTypeToByte(KeyAccessesKeyType keyAccessesKeyType)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return (byte)keyAccessesKeyType;
        }
    }
}
