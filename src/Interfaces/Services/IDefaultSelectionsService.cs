/*
 * Stores, tests for and reads string paths under a default path name.
 */
namespace Interfaces.Services
{
    public interface IDefaultSelectionsService
    {
        void SetPath(string defaultPathName, string value);

        bool ExistsPath(string defaultPathName);

        string GetPath(string defaultPathName);
    }
}
