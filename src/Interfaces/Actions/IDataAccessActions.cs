/*
 * Declares a single action that starts the online connection and returns nothing to the caller.
 */
namespace Interfaces.Actions
{
    public interface IDataAccessActions
    {
        void LaunchOnlineConnection();
    }
}
