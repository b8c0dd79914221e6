/*
 * Declares one action that opens a card showing the given observable collection of contact
 * information items.
 */
using System.Collections.ObjectModel;
using Interfaces.Entities.Misc.ContactInformation;

namespace Interfaces.Actions
{
    public interface IContactInformationActions
    {
        void ShowContactInformationItemsCard(ObservableCollection<IContactInformationItem> items);
    }
}
