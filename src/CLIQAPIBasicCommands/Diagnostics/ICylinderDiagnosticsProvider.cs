/*
 * Adds LOAK and LOUK reads to the shared key and cylinder diagnostics contract.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity;

namespace CLIQAPIBasicCommands.Diagnostics
{
    public interface ICylinderDiagnosticsProvider : IKeyCylinderDiagnosticsProvider
    {
        ReadLoakEntities GetLoakEntity();
        ReadLoukEntities GetLoukEntity();
    }
}
