/*
 * Categories that EventLogLogger uses to write each kind of failure only once.
 */
namespace CLIQAPIRemotePD
{
  public enum LogEntryType
  {
    CannotInstantiateComLibrary,
    CannotLocateLibrary,
    CannotDiscoverRemotePd,
    CannotRetrieveIdentity,
    CannotRetrieveVersion,
    CannotRetrieveBootloaderVersion,
  }
}
