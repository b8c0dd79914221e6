/*
 * Maps the byte code for a system cylinder type to SystemCylinderType and back; reading accepts
 * only codes 1 and 2.
 */
using CustomExceptions.Entities.System;
using Types.Entities.Systems;

namespace TransceiverUtils.Converters.Systems
{
    public static class SystemCylinderTypeConverter
    {
        public static SystemCylinderType ByteToSystemCylinderType(byte systemCylinderType)
        {
            switch (systemCylinderType)
            {
                case 1:
                    return SystemCylinderType.C4000;
                case 2:
                    return SystemCylinderType.C3000;
                default:
                    // Any other code, 0 included, throws.
                    throw new SystemCylinderTypeNotValidException(systemCylinderType);
            }
        }
        public static byte SystemCylinderTypeToByte(SystemCylinderType systemCylinderType)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return (byte)systemCylinderType;
        }
    }
}
