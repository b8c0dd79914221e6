/*
 * A remote PD list on IBaseListItems whose rows are Interfaces.UI.RemotePD.IRemotePDListItem,
 * reached through the RemotePD prefix and held in an observable collection. Rows are inserted at
 * an explicit position, located by row, node type or remote PD, and removed by index or by row. A
 * settable predicate over object governs marking elements to program.
 */
using Interfaces.Entities.Systems;
using Interfaces.UI.Lists;
using System;
using System.Collections.ObjectModel;
using Types.ElectronicProducts.RemotePDList;

namespace Interfaces.UI.ElectronicProducts.RemotePDs
{
    public interface IRemotePDListItems : IBaseListItems
    {
        ObservableCollection<RemotePD.IRemotePDListItem> Data { get; }

        RemotePD.IRemotePDListItem Get(int index);

        RemotePD.IRemotePDListItem InsertRemotePD(int position, IRemotePD remotePD);

        int FindItemPosition(RemotePD.IRemotePDListItem remotePDListItem);

        int GetRemotePDInsertPosition(RemotePD.IRemotePDListItem selectedItem);

        void RemoveItem(int index);

        void RemoveItem(RemotePD.IRemotePDListItem item);

        int FindNodePosition(RemotePDListItemType nodeType);

        RemotePD.IRemotePDListItem GetRemotePDListItem(IRemotePD remotePD);

        Predicate<object> CanMarkToProgramElements { get; set; }
    }
}
