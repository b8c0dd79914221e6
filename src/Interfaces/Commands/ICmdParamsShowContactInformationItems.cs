/*
 * Items has a getter only, so the collection has to be supplied when the object is built. This
 * fits the resolver that takes the items as an argument.
 */
using System.Collections.ObjectModel;

namespace Interfaces.Commands
{
    using Entities.Misc.ContactInformation;

    public interface ICmdParamsShowContactInformationItems
    {
        ObservableCollection<IContactInformationItem> Items { get; }
    }
}
