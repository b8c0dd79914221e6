/*
 * Declares key reads for daylight saving time, expiration time and the task list, each returned as
 * an entity.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity;

namespace CLIQAPIBasicCommands.Diagnostics
{
    /// <summary>
    /// Diagnostics provider for keys
    /// </summary>
    public interface IKeysDiagnosticsProvider
    {
        ReadDaylightSavingTimeEntity GetDaylightSavingTimeEntity();
        ReadExpirationTimeEntity GetExpirationTimeEntity();
        ReadTaskEntities GetTaskEntities();
    }
}
