/*
 * Translates the magnetic card reader type between an integer code and MagneticCardReaderTypeSO.
 * Only codes 1 (MPR35) and 2 (Postnet) are accepted. Both directions throw
 * MagneticCardReaderTypeNotValidException for anything else, for example 0 or 3.
 */
using CustomExceptions.MagneticCard;
using OnlineSOs.Misc.SetupOptions;

namespace OnlineSOUtils.Conversions
{
    public static class MagneticCardReaderTypeConversions
    {
        public static MagneticCardReaderTypeSO IntToMagneticCardType(int magneticCardReaderType)
        {
            switch (magneticCardReaderType)
            {
                case 1: return MagneticCardReaderTypeSO.MPR35;
                case 2: return MagneticCardReaderTypeSO.Postnet;
                default: throw new MagneticCardReaderTypeNotValidException();
            }
        }

        /// <summary>
        /// Must remain the exact inverse of IntToMagneticCardType, so that MPR35 becomes 1 and then
        /// MPR35 again.
        /// </summary>
        public static int MagneticCardReaderTypeToInt(MagneticCardReaderTypeSO magneticCardReaderType)
        {
            switch (magneticCardReaderType)
            {
                case MagneticCardReaderTypeSO.MPR35: return 1;
                case MagneticCardReaderTypeSO.Postnet: return 2;
                default: throw new MagneticCardReaderTypeNotValidException();
            }
        }
    }
}
