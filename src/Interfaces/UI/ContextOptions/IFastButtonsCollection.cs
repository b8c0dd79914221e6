/*
 * Holds fast buttons as an observable list in which each element is a whole option collection.
 */
using System.Collections.ObjectModel;

namespace Interfaces.UI.ContextOptions
{
    public interface IFastButtonsCollection
    {
        ObservableCollection<IContextOptionCollection> Items { get; set; }
    }
}
