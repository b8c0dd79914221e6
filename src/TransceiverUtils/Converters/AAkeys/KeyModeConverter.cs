/*
 * Maps a byte to KeyMode and back. Decoding accepts only the Normal and Interface values and
 * throws AAKeyModeNotValidException for any other byte.
 */
using CustomExceptions.Entities.AAKeys;
using Types.Entities.General;

namespace TransceiverUtils.Converters.AAkeys
{
    public static class KeyModeConverter
    {
        public static KeyMode ByteToKeyMode(byte keyMode)
        {
            switch (keyMode)
            {
                case (byte)KeyMode.Normal: return KeyMode.Normal;
                case (byte)KeyMode.Interface: return KeyMode.Interface;
                default: throw new AAKeyModeNotValidException(keyMode);
            }
        }

        public static byte KeyModeToByte(KeyMode keyMode)
        {
            // Encoding is a plain cast with no check, so any KeyMode value becomes a byte.
            return (byte)keyMode;
        }
    }
}
