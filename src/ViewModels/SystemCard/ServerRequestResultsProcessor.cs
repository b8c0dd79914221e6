using System.Windows.Input;
using Interfaces.Entities.Systems;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// Runs a command on the system after a request: only when it succeeded, or whenever it finished.
    /// </summary>
    public class ServerRequestResultsProcessor : IServerRequestResultsProcessor
    {
        private readonly ICommand _command;
        private readonly bool _onFailureToo;

        private ServerRequestResultsProcessor(ICommand command, bool onFailureToo)
        {
            _command = command;
            _onFailureToo = onFailureToo;
        }

        public static IServerRequestResultsProcessor WithSuccessCommand(ICommand command) => new ServerRequestResultsProcessor(command, false);

        public static IServerRequestResultsProcessor WithFinishedCommand(ICommand command) => new ServerRequestResultsProcessor(command, true);

        public void Succeeded(ISystem system) => _command.Execute(system);

        public void Failed(ISystem system)
        {
            if (_onFailureToo)
            {
                _command.Execute(system);
            }
        }
    }
}
