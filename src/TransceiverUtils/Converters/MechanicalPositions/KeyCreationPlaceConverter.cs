/*
 * Maps the byte code for a key creation place to KeyCreationPlace and back; reading accepts only
 * codes 1 and 2.
 */
using CustomExceptions.Entities.MechanicalPositions;
using Types.Entities.Systems;

namespace TransceiverUtils.Converters.MechanicalPositions
{
    public static class KeyCreationPlaceConverter
    {
        public static KeyCreationPlace ByteToCreationPlace(byte creationPlace)
        {
            switch (creationPlace)
            {
                case 1:
                    return KeyCreationPlace.ES;
                case 2:
                    return KeyCreationPlace.DK;
                default:
                    // Any other code, 0 included, throws.
                    throw new KeyCreationPlaceNotValidException(creationPlace);
            }
        }
        public static byte CreationPlaceToByte(KeyCreationPlace creationPlace)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return (byte)creationPlace;
        }
    }
}
