/*
 * Contract for turning magnetic card text into card info or a format error.
 */
using OnlineSOs;
using Types;

namespace Utilities.SystemIdCardParsing
{
    public interface ISystemIdCardParser
    {
        Either<SystemIdCardParseError, SystemIdCardInfo> Parse(string idCardText);
    }

    public enum SystemIdCardParseError
    {
        IncorrectMagneticCardStringFormat
    }
}
