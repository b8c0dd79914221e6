using CustomExceptions.Entities.System;
using Types.Entities.Systems;

namespace TransceiverUtils.Converters.Systems
{
    /// <summary>
    /// Maps the byte code for a system type to SystemType and back; reading accepts codes 1 to 4.
    /// </summary>
    public static class SystemTypeConverter
    {
        public static SystemType ByteToSystemType(byte systemType)
        {
            switch (systemType)
            {
                case 1:
                    return SystemType.AX;
                case 2:
                    return SystemType.CX;
                case 3:
                    return SystemType.MX;
                case 4:
                    return SystemType.MXL;
                default:
                    // Codes outside 1 to 4 throw, carrying the rejected byte.
                    throw new SystemTypeNotValidException(systemType);
            }
        }
        public static byte SystemTypeToByte(SystemType systemType)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return (byte)systemType;
        }
    }
}
