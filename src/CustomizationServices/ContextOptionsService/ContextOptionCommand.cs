using Interfaces.UI.ContextOptions;
using System.Windows.Input;

namespace CustomizationServices.ContextOptionsService
{
    /// <summary>
    /// The command that runs a context option, with the parameter it runs with; the command
    /// registry holds one for each option type.
    /// </summary>
    public class ContextOptionCommand : IContextOptionCommand
    {
        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }
    }
}
