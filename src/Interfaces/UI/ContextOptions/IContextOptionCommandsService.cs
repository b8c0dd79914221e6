/*
 * Container of command-and-parameter pairs keyed by option type, with get, an existence check,
 * add, delete and clear. Delete reports a bool while add returns nothing.
 */
using Types.Views;

namespace Interfaces.UI.ContextOptions
{
    public interface IContextOptionCommandsService
    {
        IContextOptionCommand GetContextOptionCommand(ContextOptionType contextOptionType);

        bool ExistsContextOptionCommand(ContextOptionType contextOptionType);

        void AddContextOptionCommand(ContextOptionType contextOptionType, IContextOptionCommand contextOptionCommand);

        void ClearContextOptionCommandContainer();

        bool DeleteContextOptionCommand(ContextOptionType contextOptionType);
    }
}
