using CustomExceptions.Entities.AAKeys;
using Types.Entities.General;

namespace Conversions.Entities.TokenKey
{
    /// <summary>
    /// Token key conversions
    /// </summary>
    public static class TokenKeyConversions
    {
        #region Public methods

        /// <summary>
        /// Method to convert a byte to a key mode
        /// </summary>
        /// <param name="keyMode">Key mode</param>
        public static KeyMode ByteToKeyMode(byte keyMode)
        {            
            // Only 1 and 2 are valid key mode bytes; anything else, including 0, throws instead of
            // picking a default mode.
            switch (keyMode)
            {
                case 1:
                    {
                        return KeyMode.ReadOnly;
                    }
                case 2:
                    {
                        return KeyMode.Edit;
                    }
                default:
                    {
                        throw new AAKeyModeNotValidException(keyMode);
                    }
            }
        }

        /// <summary>
        /// Method to convert a key mode to a byte
        /// </summary>
        /// <param name="keyMode">Key mode</param>
        public static byte KeyModeToByte(KeyMode keyMode)
        {
            // Round-trips with ByteToKeyMode only while the enum values stay 1 and 2.
            return (byte)keyMode; 
        }

        #endregion
    }
}
