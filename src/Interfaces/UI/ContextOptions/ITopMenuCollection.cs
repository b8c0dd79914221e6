/*
 * Holds a settable observable list of context option collections and a settable reference to the
 * active one.
 */
using System.Collections.ObjectModel;

namespace Interfaces.UI.ContextOptions
{
    public interface ITopMenuCollection
    {
        ObservableCollection<IContextOptionCollection> Items { get; set; }

        IContextOptionCollection ActiveTopMenu { get; set; }
    }
}
