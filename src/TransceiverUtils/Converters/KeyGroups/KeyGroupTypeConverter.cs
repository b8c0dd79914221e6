/*
 * Maps the byte code for a key group type to KeyGroupType and back; reading accepts only codes 1
 * and 2.
 */
using System;
using CustomExceptions.Entities.KeyGroups;
using Types.Entities.Systems;

namespace TransceiverUtils.Converters.KeyGroups
{
    public static class KeyGroupTypeConverter
    {
        public static KeyGroupType ByteToKeyGroupType(Byte keyGroupType)
        {
            switch (keyGroupType)
            {
                case 1:
                    return KeyGroupType.SystemCardKeyGroup;
                case 2:
                    return KeyGroupType.CredentialKeyGroup;
                default:
                    // Any other code, 0 included, throws.
                    throw new KeyGroupTypeNotValidException(keyGroupType);
            }
        }

        public static Byte KeyGroupTypeToByte(KeyGroupType keyGroupType)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return ((Byte)keyGroupType);
        }
    }
}
