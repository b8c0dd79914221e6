/*
 * Maps the cylinder creation place between its byte form and CylinderCreationPlace, accepting
 * Manufacturer or Lab on decode.
 */
using CustomExceptions.Entities.Cylinders;
using Types.Entities.Systems;

namespace TransceiverUtils.Converters.Cylinders
{
    public static class CylinderCreationPlaceConverter
    {
        public static CylinderCreationPlace ByteToCreationPlace(byte creationPlace)
        {
            switch (creationPlace)
            {
                case (byte)CylinderCreationPlace.Manufacturer: return CylinderCreationPlace.Manufacturer;
                case (byte)CylinderCreationPlace.Lab: return CylinderCreationPlace.Lab;
                // A byte matching neither throws CylinderCreationPlaceNotValidException, so an
                // unknown origin never comes back from this method as an enum value.
                default: throw new CylinderCreationPlaceNotValidException(creationPlace);
            }
        }

        public static byte CreationPlaceToByte(CylinderCreationPlace creationPlace)
        {
            return (byte)creationPlace;
        }
    }
}
