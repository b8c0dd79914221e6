/*
 * Declares one callback that receives the newly chosen general menu context option.
 */
using Interfaces.UI.ContextOptions;

namespace Interfaces.Actions
{
    public interface IMainActions
    {
        void GeneralMenuOptionChanged(IContextOption contextOption);
    }
}
