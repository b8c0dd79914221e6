using CLIQAPIBasicCommands.Diagnostics.Entity;
using CustomExceptions.General.Others;

namespace Actions.DiagnosticsReport
{
    public class CliqElementActionExceptionsHandler : ICliqElementActionExceptionsHandler
    {
        /// <summary>
        /// Names the command by its code, e.g. "Command 0x2A failed with error 10052".
        /// </summary>
        public ErrorEntity Handle(ExecuteCommandBaseException exception)
        {
            return new ErrorEntity($"Command 0x{exception.CommandCode:X2} failed with error {exception.ErrorCode}");
        }
    }
}
