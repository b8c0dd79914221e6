/*
 * Converts cylinder side bytes to CylinderSideType and back. Decoding accepts the four front/rear,
 * left/right combinations and throws CylinderSideTypeNotValidException for anything else.
 */
using CustomExceptions.Entities.Cylinders;
using Types.Entities.Systems;

namespace TransceiverUtils.Converters.Cylinders
{
    public static class CylinderSideTypeConverter
    {       
        public static CylinderSideType ByteToSideType(byte sideType)
        {
            // Each case compares against the member's own byte value, so a byte produced by
            // SideTypeToByte from a listed side decodes back to that side.
            switch (sideType)
            {
                case (byte)CylinderSideType.FrontLeft: return CylinderSideType.FrontLeft;
                case (byte)CylinderSideType.FrontRight: return CylinderSideType.FrontRight;
                case (byte)CylinderSideType.RearLeft: return CylinderSideType.RearLeft;
                case (byte)CylinderSideType.RearRight: return CylinderSideType.RearRight;
                default: throw new CylinderSideTypeNotValidException(sideType);
            }
        }
        
        /// <summary>
        /// This is a plain cast without any range check.
        /// </summary>
        public static byte SideTypeToByte(CylinderSideType sideType)
        {
            return (byte)sideType;
        }
    }
}
