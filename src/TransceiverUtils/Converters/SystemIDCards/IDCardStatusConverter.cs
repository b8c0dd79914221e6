/*
 * Maps the byte code for an ID card status to IDCardStatus and back, without ever throwing.
 */
using Types.Entities.Systems;

namespace TransceiverUtils.Converters.SystemIDCards
{
    public static class IDCardStatusConverter
    {
        public static IDCardStatus ByteToIDCardStatus(byte status)
        {
            switch (status)
            {
                case 1:
                    return IDCardStatus.Active;
                case 2:
                    return IDCardStatus.Inactive;
                default:
                    // Any code other than 1 or 2, 0 included, gives None instead of an exception.
                    return IDCardStatus.None;
            }
        }
        public static byte IDCardStatusToByte(IDCardStatus status)
        {
            // Casts the enum's own numeric value, None included.
            return (byte)status;
        }
    }
}
