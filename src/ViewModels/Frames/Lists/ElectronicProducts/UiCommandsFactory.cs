using System;
using System.Threading.Tasks;
using Commands;
using Interfaces.Commands;
using Interfaces.Managers;

namespace ViewModels.Frames.Lists.ElectronicProducts
{
    /// <summary>
    /// Commands whose work runs under the progress indicator.
    /// </summary>
    public class UiCommandsFactory
    {
        private readonly IUiProcessIndicator _uiProcessIndicator;

        public UiCommandsFactory(IUiProcessIndicator uiProcessIndicator)
        {
            _uiProcessIndicator = uiProcessIndicator;
        }

        public ICommandBase Create(Predicate<object> canExecute, Func<Task> action)
            => RelayCommand.CreateFromAsync(canExecute, _ => _uiProcessIndicator.ExecuteAsync(action));
    }
}
