using System.Collections.ObjectModel;
using Interfaces.Entities.Misc.ContactInformation;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.PersonInfo
{
    /// <summary>
    /// The contact information items the items card shows.
    /// </summary>
    public class ShowContactInformationItemsCardParameter : BaseParameter
    {
        public ShowContactInformationItemsCardParameter(ObservableCollection<IContactInformationItem> items)
        {
            Items = items;
        }

        public ObservableCollection<IContactInformationItem> Items { get; }
    }
}
