/*
 * A PD list on IBaseListItems whose rows sit in one observable collection with local, wall and
 * mobile node positions. Each kind has its own insert, node-find and lookup methods, and wall and
 * mobile PDs are both passed as IRemotePD. GetPDInsertPosition picks the position by PD type.
 */
using Interfaces.Entities.Systems;
using Interfaces.UI.Lists;
using System.Collections.ObjectModel;
using Types.PDList;

namespace Interfaces.UI.PDList
{
    public interface IPDListItems : IBaseListItems
    {
        ObservableCollection<IPDListItem> Data { get; }

        /// <summary>
        /// Takes a list instance as a parameter as well as the node type.
        /// </summary>
        IPDListItem AddNode(IPDListItems list, PDListItemType pdListItemType);

        IPDListItem InsertLocalPD(int position, ILocalPD localPD);

        IPDListItem InsertWallPD(int position, IRemotePD remotePD);

        IPDListItem InsertMobilePD(int position, IRemotePD remotePD);

        int FindItemPosition(IPDListItem pdListItem);

        int FindLocalNodePosition();

        int FindWallNodePosition();

        int FindMobileNodePosition();

        int GetPDInsertPosition(PDListItemType pdType);

        IPDListItem Get(int index);

        IPDListItem GetLocalPD(ILocalPD localPD);

        IPDListItem GetWallPD(IRemotePD remotePD);

        IPDListItem GetMobilePD(IRemotePD remotePD);

        void RemoveItem(int index);

        void RemoveItem(IPDListItem item);

        void Clear();
    }
}
