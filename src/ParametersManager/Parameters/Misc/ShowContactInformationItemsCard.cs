/*
 * Hands a contact information view the ObservableCollection itself. Because the collection is not
 * copied, items added or removed there also change the caller's collection.
 */
namespace ParametersManager.Parameters.Misc
{
    using System.Collections.ObjectModel;
    using Interfaces.Entities.Misc.ContactInformation;
    using ParametersManager.Parameters.Base;

    public class ShowContactInformationItemsCard: BaseParameter
    {
        private ObservableCollection<IContactInformationItem> _Items;

        public ShowContactInformationItemsCard(ObservableCollection<IContactInformationItem> items)
        {
            _Items = items;
        }

        public ObservableCollection<IContactInformationItem> Items => _Items;
    }
}
