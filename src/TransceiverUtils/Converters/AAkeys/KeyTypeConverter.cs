/*
 * Maps a byte to KeyType and back. Decoding accepts only four listed key types and throws
 * AAKeyTypeNotValidException for any other byte.
 */
using CustomExceptions.Entities.AAKeys;
using Types.Entities.General;

namespace TransceiverUtils.Converters.AAkeys
{
    public static class KeyTypeConverter
    {
        public static KeyType ByteToKeyType(byte keyType)
        {
            switch (keyType)
            {
                case (byte)KeyType.Axessory: return KeyType.Axessory;
                case (byte)KeyType.Hotel: return KeyType.Hotel;
                // The byte 3 is matched as a literal rather than through KeyType.Key, so 3 decodes
                // to Key regardless of Key's own numeric value.
                case 3: return KeyType.Key;
                case (byte)KeyType.One: return KeyType.One;
                default: throw new AAKeyTypeNotValidException(keyType);
            }
        }

        public static byte KeyTypeToByte(KeyType keyType)
        {
            return (byte)keyType;
        }
    }
}
