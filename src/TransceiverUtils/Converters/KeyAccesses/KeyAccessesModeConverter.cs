/*
 * Maps the byte code for a key accesses mode to its enum and back; only code 1 is accepted.
 */
using System;
using CustomExceptions.Entities.KeyAccesses;
using Types.Accesses;

namespace TransceiverUtils.Converters.KeyAccesses
{
    public static class KeyAccessesModeConverter
    {
        public static KeyAccessesMode ByteToKeyAccessesMode(Byte keyAccessesMode)
        {
            switch (keyAccessesMode)
            {
                case 1:
                    return KeyAccessesMode.AddableAccesses;
            }

            // The switch has no default case, so every code other than 1 falls through to this
            // throw.
            throw new KeyAccessesModeNotValidException(keyAccessesMode);
        }
        public static Byte KeyAccessesModeToByte(KeyAccessesMode keyAccessesMode)
        {
            // Casts the enum's own numeric value.
            return (Byte)keyAccessesMode;
        }
    }
}
