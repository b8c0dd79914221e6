using CLIQAPIBasicCommands.Diagnostics.Entity;
using CustomExceptions.General.Others;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Turns a command the element refused into the report entry that stands in for its data.
    /// </summary>
    public interface ICliqElementActionExceptionsHandler
    {
        ErrorEntity Handle(ExecuteCommandBaseException exception);
    }
}
