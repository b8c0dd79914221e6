/*
 * A list of contact items exposed as an ObservableCollection, so bound code sees CollectionChanged
 * events; items are added, removed by index or instance, counted and fetched through methods.
 */
using System.Collections.ObjectModel;

namespace Interfaces.Entities.Misc.ContactInformation
{
    public interface IContactInformation
    {
        ObservableCollection<IContactInformationItem> Items { get; }

        void AddItem(IContactInformationItem item);
        void AddMainEmail(IContactInformationItem item);
        void RemoveItem(int index);
        void RemoveItem(IContactInformationItem item);

        int Count();

        IContactInformationItem GetItem(int index);

        IContactInformation Clone();
        void CopyTo(IContactInformation target);
    }
}
