/*
 * Converts bytes to CKeyType and back. Decoding recognises five key types, including Pincode, and
 * throws CKeyTypeNotValidException for every other byte.
 */
using CustomExceptions.Entities.CKeys;
using Types.Entities.Systems;

namespace TransceiverUtils.Converters.CKeys
{
    public static class CKeyTypeConverter
    {
        public static CKeyType ByteToCKeyType(byte cKeyType)
        {
            switch (cKeyType)
            {
                case (byte)CKeyType.Axessory: return CKeyType.Axessory;
                case (byte)CKeyType.Hotel: return CKeyType.Hotel;
                // As in KeyTypeConverter, 3 is matched as a literal and mapped to Key.
                case 3: return CKeyType.Key;
                case (byte)CKeyType.One: return CKeyType.One;
                case (byte)CKeyType.Pincode: return CKeyType.Pincode;
                default: throw new CKeyTypeNotValidException(cKeyType);
            }
        }

        /// <summary>
        /// Encoding casts directly with no validation.
        /// </summary>
        public static byte CKeyTypeToByte(CKeyType cKeyType)
        {
            return (byte)cKeyType;
        }
    }
}
