/*
 * Checks a time zone given as a string and returns a bool.
 */
namespace Interfaces.Utils
{
    public interface ITimeZoneChecker
    {
        bool CheckTimeZone(string timeZone);
    }
}
