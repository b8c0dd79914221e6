using System;
using CLIQAPI.Exceptions.CLIQ;
using CLIQAPI.Exceptions.IDCards;
using CLIQAPI.Exceptions.LocalPD;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.General;
using CLIQAPI.Types.IDCards;
using CLIQAPI.Types.PD;

namespace CLIQAPI.Utils.Conversions
{
    /// <summary>
    /// Converts between the one-byte fields of the device protocol and the CLIQAPI types. The enum
    /// values are the byte codes themselves; a byte that names no value throws the matching
    /// "not valid" exception.
    /// </summary>
    public static class CLIQAPIConversions
    {
        /// <summary>
        /// The low four bits of the mode byte hold the programming mode (as the diagnostics parser
        /// reads it); bit 7 carries the authentication flag.
        /// </summary>
        private const byte ProgrammingModeMask = 0x0F;
        private const byte AuthenticatedFlag = 0x80;

        /// <summary>
        /// Baud rates selected by the local PD's one-byte setting, in code order: the speeds the
        /// port manager offers (ComPortManager.GetComPortSpeedList).
        /// </summary>
        private static readonly int[] LocalPDBaudRates = { 9600, 19200, 38400, 57600, 115200 };

        public static CLIQAPIFCode ByteToCLIQAPIFCode(byte fCode)
        {
            return ToDefined<CLIQAPIFCode>(fCode, () => new CLIQAPICLIQFCodeNotValidException());
        }

        public static byte CLIQAPIFCodeToByte(CLIQAPIFCode fCode)
        {
            return (byte)fCode;
        }

        public static CLIQAPIAACompany ByteToAACompanyCode(byte aaCompany)
        {
            return ToDefined<CLIQAPIAACompany>(aaCompany, () => new CLIQAPICLIQAACodeNotValidException());
        }

        public static byte AACompanyCodeToByte(CLIQAPIAACompany aaCompany)
        {
            return (byte)aaCompany;
        }

        public static CLIQAPIProgrammingMode ByteToProgrammingMode(byte mode)
        {
            return ToDefined<CLIQAPIProgrammingMode>((byte)(mode & ProgrammingModeMask), () => new CLIQAPICLIQProgrammingModeNotValidException());
        }

        public static byte ProgrammingModeToByte(CLIQAPIProgrammingMode programmingMode)
        {
            return (byte)programmingMode;
        }

        public static CLIQAPIAuthenticationStatus ByteToAuthenticationStatus(byte mode)
        {
            return (mode & AuthenticatedFlag) != 0 ? CLIQAPIAuthenticationStatus.Authenticated : CLIQAPIAuthenticationStatus.NotAuthenticated;
        }

        public static CLIQAPILocalPDLanguage ByteToLocalPDLanguage(byte language)
        {
            return ToDefined<CLIQAPILocalPDLanguage>(language, () => new CLIQAPILocalPDLanguageNotValidException(language));
        }

        public static byte LocalPDLanguageToByte(CLIQAPILocalPDLanguage language)
        {
            return (byte)language;
        }

        public static int ByteToLocalPDBaudRate(byte baudRate)
        {
            if (baudRate >= LocalPDBaudRates.Length)
            {
                throw new CLIQAPILocalPDBaudrateNotValidException(baudRate);
            }
            return LocalPDBaudRates[baudRate];
        }

        public static byte CLIQAPIPDPortToByte(CLIQAPIPDPort pdPort)
        {
            return (byte)pdPort;
        }

        public static CLIQAPIIDCardStatus ByteToCLIQAPIIDCardStatus(byte status)
        {
            return ToDefined<CLIQAPIIDCardStatus>(status, () => new CLIQAPIIDCardsIDCardStatusNotValidException());
        }

        public static byte CLIQAPIIDCardStatusToByte(CLIQAPIIDCardStatus status)
        {
            return (byte)status;
        }

        /// <summary>
        /// Board versions 1 to 26 are the letters 'a' to 'z'; any other value reads as '-'.
        /// </summary>
        public static char BoardVersionToCharacter(byte boardVersion)
        {
            return boardVersion > 0 && boardVersion <= 26 ? (char)('a' + boardVersion - 1) : '-';
        }

        private static T ToDefined<T>(byte value, Func<Exception> notValid)
        {
            var result = (T)Enum.ToObject(typeof(T), value);
            if (!Enum.IsDefined(typeof(T), result))
            {
                throw notValid();
            }
            return result;
        }
    }
}
