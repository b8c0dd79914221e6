/*
 * Maps the byte code for a hand-out/in key type to DailyWorkKeyType and back; only code 1 is
 * accepted.
 */
using CustomExceptions.Entities.HandOutIn;
using Types.HandOutIn;

namespace TransceiverUtils.Converters.HandOutIn
{
    public static class HandOutInKeyTypeConverter
    {
        public static DailyWorkKeyType ByteToKeyType(byte keyType)
        {
            switch (keyType)
            {
                case 1:
                    return DailyWorkKeyType.CLIQGoKey;
                default:
                    // Every code other than 1 throws.
                    throw new HandOutInKeyTypeNotValidException(keyType);
            }
        }
        public static byte KeyTypeToByte(DailyWorkKeyType keyType)
        {
            // Casts the enum's own numeric value.
            return (byte)keyType;
        }
    }
}
