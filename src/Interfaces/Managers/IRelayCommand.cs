using System.Windows.Input;

namespace Interfaces.Managers
{
    /// <summary>
    /// A command built from a pair of delegates: a predicate for enablement and an action to run.
    /// </summary>
    public interface IRelayCommand : ICommand
    {
    }
}
