/*
 * Builds action panel options. It creates one option for a given type, generates a panel for a
 * collection type under UI restriction criteria, and returns the options for one column from a
 * column count and a column index.
 */
using System.Collections.ObjectModel;
using Types.Views;

namespace Interfaces.UI.ContextOptions
{
    public interface IActionPanelService
    {
        IContextOption NewActionPanel(ContextOptionType contextOptionType);

        ObservableCollection<IContextOption> GetActionPanelList(ContextOptionsCollectionType collectionType, int numCols, int col);

        void GenerateActionPanel(ContextOptionsCollectionType collectionType, Restrictions.IUIRestrictionCriteria restrictionCriteria);
    }
}
