using CLIQAPI.Types.General;
using CLIQAPIBasicCommands.Diagnostics.Entity;

namespace CLIQAPIBasicCommands.Diagnostics
{
    /// <summary>
    /// Diagnostics provider for key commands
    /// </summary>
    public interface IKeyDiagnosticsProvider: IKeyCylinderDiagnosticsProvider
    {
        /// <summary>
        /// The element function code is passed on so entries can be decoded for that kind of
        /// element.
        /// </summary>
        ReadLoalEntities GetLoalEntity(CLIQAPIFCode elementFCode);
    }
}
