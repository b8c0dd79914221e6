using System.Collections.ObjectModel;
using System.Linq;
using Interfaces.Entities.Systems;
using Interfaces.UI.PDList;
using Types.PDList;
using UIModel.Lists;

namespace UIModel.PDList
{
    /// <summary>
    /// The rows of the programming device list: each node is followed by its devices. Like the
    /// other list wrappers, positions start at 1; a row that is not there has position 0 and
    /// reads as null.
    /// </summary>
    public class PDListItems : BaseListItems, IPDListItems
    {
        public ObservableCollection<IPDListItem> Data { get; } = new ObservableCollection<IPDListItem>();

        public IPDListItem AddNode(IPDListItems list, PDListItemType pdListItemType)
        {
            var node = new PDListItem(pdListItemType, null);
            list.Data.Add(node);
            return node;
        }

        public IPDListItem InsertLocalPD(int position, ILocalPD localPD) => Insert(position, new PDListItem(PDListItemType.LocalPD, localPD));

        public IPDListItem InsertWallPD(int position, IRemotePD remotePD) => Insert(position, new PDListItem(PDListItemType.WallPD, remotePD));

        public IPDListItem InsertMobilePD(int position, IRemotePD remotePD) => Insert(position, new PDListItem(PDListItemType.MobilePD, remotePD));

        public int FindItemPosition(IPDListItem pdListItem) => Data.IndexOf(pdListItem) + 1;

        public int FindLocalNodePosition() => FindNodePosition(PDListItemType.LocalPDNode);

        public int FindWallNodePosition() => FindNodePosition(PDListItemType.WallPDNode);

        public int FindMobileNodePosition() => FindNodePosition(PDListItemType.MobilePDNode);

        /// <summary>
        /// After the node's last device: a local PD goes under the local node, a wall or mobile
        /// one under its own.
        /// </summary>
        public int GetPDInsertPosition(PDListItemType pdType)
        {
            int position = pdType == PDListItemType.LocalPD ? FindLocalNodePosition()
                : pdType == PDListItemType.WallPD ? FindWallNodePosition() : FindMobileNodePosition();
            while (Get(position + 1)?.ItemType == pdType)
            {
                position++;
            }

            return position + 1;
        }

        public IPDListItem Get(int index) => index < 1 || index > Data.Count ? null : Data[index - 1];

        public IPDListItem GetLocalPD(ILocalPD localPD) => Data.FirstOrDefault(i => i.ItemType == PDListItemType.LocalPD && i.ID == localPD.ID);

        public IPDListItem GetWallPD(IRemotePD remotePD) => Data.FirstOrDefault(i => i.ItemType == PDListItemType.WallPD && i.ID == remotePD.ID);

        public IPDListItem GetMobilePD(IRemotePD remotePD) => Data.FirstOrDefault(i => i.ItemType == PDListItemType.MobilePD && i.ID == remotePD.ID);

        public void RemoveItem(int index) => Data.RemoveAt(index - 1);

        public void RemoveItem(IPDListItem item) => Data.Remove(item);

        public void Clear() => Data.Clear();

        private int FindNodePosition(PDListItemType nodeType) => FindItemPosition(Data.FirstOrDefault(i => i.ItemType == nodeType));

        private IPDListItem Insert(int position, IPDListItem item)
        {
            Data.Insert(System.Math.Min(position - 1, Data.Count), item);
            return item;
        }
    }
}
