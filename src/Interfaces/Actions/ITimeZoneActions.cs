/*
 * Declares time zone actions: opening a selection, and assigning a chosen zone together with its
 * GMT string.
 */
namespace Interfaces.Actions
{
    public interface ITimeZoneActions
    {
        void SelectTimeZone();
        void AssignTimeZone(string timeZone, string gmt);
    }
}
