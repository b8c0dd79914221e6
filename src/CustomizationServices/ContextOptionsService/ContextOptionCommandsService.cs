using Interfaces.UI.ContextOptions;
using System.Collections.Generic;
using Types.Views;

namespace CustomizationServices.ContextOptionsService
{
    /// <summary>
    /// The commands of the context options, one a option type. An option type without a command
    /// gives null, which the callers take as no command.
    /// </summary>
    public class ContextOptionCommandsService : IContextOptionCommandsService
    {
        private readonly Dictionary<ContextOptionType, IContextOptionCommand> _ContextOptionCommands = new Dictionary<ContextOptionType, IContextOptionCommand>();

        public IContextOptionCommand GetContextOptionCommand(ContextOptionType contextOptionType)
        {
            _ContextOptionCommands.TryGetValue(contextOptionType, out IContextOptionCommand contextOptionCommand);
            return contextOptionCommand;
        }

        public bool ExistsContextOptionCommand(ContextOptionType contextOptionType)
        {
            return _ContextOptionCommands.ContainsKey(contextOptionType);
        }

        /// <summary>
        /// A second command for the same option type takes the place of the first.
        /// </summary>
        public void AddContextOptionCommand(ContextOptionType contextOptionType, IContextOptionCommand contextOptionCommand)
        {
            _ContextOptionCommands[contextOptionType] = contextOptionCommand;
        }

        public void ClearContextOptionCommandContainer()
        {
            _ContextOptionCommands.Clear();
        }

        public bool DeleteContextOptionCommand(ContextOptionType contextOptionType)
        {
            return _ContextOptionCommands.Remove(contextOptionType);
        }
    }
}
