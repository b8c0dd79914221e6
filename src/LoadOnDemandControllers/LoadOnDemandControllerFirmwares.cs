/*
 * Drives a two-level, load-on-demand firmware list: five top-level type nodes, each of which can
 * be opened to show its firmwares, which the firmwares service returns in ranges. The top level
 * lives in BufferItems and each opened node keeps a window of its children in SubBufferItems. A
 * matching entry in BasicInfoItems records each node's child count, state and buffer window
 * (BufferTop, BufferBottom, Position, thresholds), and LoadOnDemandControllerNodeManager holds a
 * parallel status and sub-item count keyed by node ID. VisibleItems is the flattened slice of rows
 * on screen, at most NumVisibleItems long; the scroll hooks pick the row to add at either end and
 * keep each node's VisibleFrom and VisibleTo in step. Opening and closing arrive as a
 * status-change message, while AddItemToNode and RemoveItemFromNode update all these stores
 * together and reposition the list.
 */
namespace LoadOnDemandControllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Threading;
    using CustomExceptions.UIModel.Fields;
    using ExceptionUtils;
    using Interfaces.ClassFactory;
    using Interfaces.Collections;
    using Interfaces.Commands;
    using Interfaces.Entities.ElectronicProducts;
    using Interfaces.Entities.ElectronicProducts.Summaries;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.LoadOnDemanController;
    using Interfaces.LoadOnDemanController.UIModel;
    using Interfaces.Services;
    using Interfaces.Services.ApplicationContext;
    using Interfaces.UI.ElectronicProducts.Firmwares;
    using Messages.ElectronicProducts.Firmwares;
    using Types.ElectronicProducts.Firmwares;
    using Types.General;
    using Types.List;
    using Types.UI;
    using global::UIModel.ElectronicProducts.Firmwares;

    /// <summary>
    /// Defines the <see cref="LoadOnDemandControllerFirmwares" />
    /// </summary>
    public class LoadOnDemandControllerFirmwares : LoadOnDemandControllerMultiLevels<IFirmwareListItemMultiLevel>
    {
        /// <summary>
        /// Defines the _FirmwaresService
        /// </summary>
        private IFirmwaresService _FirmwaresService;

        /// <summary>
        /// Defines the _ApplicationContextService
        /// </summary>
        private IApplicationContextService _ApplicationContextService;

        /// <summary>
        /// Defines the _ReopenNodesList
        /// </summary>
        private List<IFirmwareListItemMultiLevel> _ReopenNodesList;

        /// <summary>
        /// Defines the _CmdChangeNodeState
        /// </summary>
        private ICommandBase _CmdChangeNodeState;

        /// <summary>
        /// Defines the _CmdCreateFirmware
        /// </summary>
        private ICommandBase _CmdCreateFirmware;

        /// <summary>
        /// Defines the _isAuthorizedToCreate
        /// </summary>
        private readonly bool _isAuthorizedToCreate;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoadOnDemandControllerFirmwares"/> class.
        /// </summary>
        /// <param name="classfactory">The classfactory<see cref="IClassFactory"/></param>
        /// <param name="isAuthorizedToCreate">The isAuthorizedToCreate<see cref="bool"/></param>
        public LoadOnDemandControllerFirmwares(IClassFactory classfactory, bool isAuthorizedToCreate) : base(classfactory, null, false)
        {
            // The flag is stored before any node row is built, because SetExtraDataToFirmwareNode
            // copies it into every node's create-firmware command parameters.
            _isAuthorizedToCreate = isAuthorizedToCreate;
            // The subscription is paired with the unsubscription in Dispose; until then every
            // StatusChangedForNodeInFirmwareListMessage reaches this instance.
            SubscribeToMessages();
            // Commands must be resolved before node rows are generated: SetExtraDataToFirmwareNode
            // assigns these shared command instances to each node and immediately calls Refresh on
            // them, so a null command at that point would throw.
            SetupCommands();
            // BasicInfoItems starts empty; InitializeBasicInfoItems and the Add branch of
            // OperationNodeInList fill it with one entry per type node.
            BasicInfoItems = new UIModel.FirmwareList.BasicInfoFirmwareListItems();
        }

        /// <summary>
        /// The Dispose
        /// </summary>
        public override void Dispose()
        {
            // Only the message subscription is released here; cached services, buffers and
            // basic-info entries are left as they are.
            UnsubscribeFromMessages();
        }

        /// <summary>
        /// Gets the FirmwaresService
        /// </summary>
        private IFirmwaresService FirmwaresService
        {
            get
            {
                // The service is resolved from the service manager on first access and cached in
                // the backing field for every later call.
                if (_FirmwaresService == null)
                {
                    _FirmwaresService = ClassFactory.Managers.ServiceManager().GetService<IFirmwaresService>();
                }

                return _FirmwaresService;
            }
        }

        /// <summary>
        /// Gets the ApplicationContextService
        /// </summary>
        private IApplicationContextService ApplicationContextService
        {
            get
            {
                // Resolved lazily in the same way as FirmwaresService and cached after the first
                // lookup.
                if (_ApplicationContextService == null)
                {
                    _ApplicationContextService = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
                }

                return _ApplicationContextService;
            }
        }

        /// <summary>
        /// Gets the ReopenNodesList
        /// </summary>
        private List<IFirmwareListItemMultiLevel> ReopenNodesList
        {
            get
            {
                // The list is created empty on first access, so the property never returns null.
                if (_ReopenNodesList == null)
                {
                    _ReopenNodesList = new List<IFirmwareListItemMultiLevel>();
                }

                return _ReopenNodesList;
            }
        }

        /// <summary>
        /// The LoadData
        /// </summary>
        /// <param name="fromRange">The fromRange<see cref="int"/></param>
        /// <param name="toRange">The toRange<see cref="int"/></param>
        /// <param name="item">The item<see cref="object"/></param>
        /// <returns>The <see cref="ILoadOnDemandDataReadInformation{IFirmwareListItemMultiLevel}"/></returns>
        public override ILoadOnDemandDataReadInformation<IFirmwareListItemMultiLevel> LoadData(int fromRange, int toRange, object item)
        {
            // A non-null item is the type node being expanded, so the request is for a range of
            // its firmwares; null asks for the top level.
            if (item != null)
            {
                return LoadDataChildren(fromRange, toRange, (IFirmwareListItemMultiLevel)item);
            }
            else
            {
                try
                {
                    LoadOnDemandDataReadInformation<IFirmwareListItemMultiLevel> residenceList = new LoadOnDemandDataReadInformation<IFirmwareListItemMultiLevel>();
                    residenceList.Data = GenerateFirmwareNodeListItems();
                    // The top level is always the five type nodes built from one summary call, so
                    // the total is the fixed count of those nodes rather than a value read from
                    // the service.
                    residenceList.TotalRecords = (double)5;
                    return residenceList;
                }
                catch (Exception)
                {
                    // The Error flag makes the error dialog and the switch back to the workspace
                    // frame happen only once, even when several loads fail in a row; the
                    // initialization flags are cleared so the list is not treated as ready.
                    if (!Error)
                    {
                        Error = true;
                        Initializating = false;
                        Initialized = false;
                        SettingUXList = false;
                        ClassFactory.Dialogs.GenerateMessageDialog().ShowError(Strings.StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingFirmwaresList);
                        ClassFactory.Managers.MessageManager().Send(new MessagesManager.Messages.FrameManager.ShowFrameMessage(Types.Views.FrameType.Workspace));
                    }
                }

                // Reached only after a failure; callers receive null instead of a data set.
                return null;
            }
        }

        /// <summary>
        /// The OperationNodeInList
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <param name="op">The op<see cref="OperationType"/></param>
        /// <param name="goDown">The goDown<see cref="bool"/></param>
        /// <param name="position">The position<see cref="int"/></param>
        /// <param name="executeStatusNode">The executeStatusNode<see cref="bool"/></param>
        public override void OperationNodeInList(IFirmwareListItemMultiLevel item, OperationType op, bool goDown, int position, bool executeStatusNode)
        {
            // Only the five type nodes are tracked here; firmware rows pass through without any
            // change.
            if (!ItIsFirmwareNode(item))
            {
                return;
            }

            switch (op)
            {
                case OperationType.Add:
                    {
                        // Stays null when BasicInfoItems is empty, which also skips the reopen
                        // step further down because that step needs a basic-info entry.
                        IBasicInfoFirmwareListItemMultiLevel itemBasicInfo = null;
                        if (BasicInfoItems.GetNumItems() > 0)
                        {
                            // Entries are looked up by node type and ID; an entry that already
                            // exists is kept exactly as it is.
                            itemBasicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(item.FirmwareListItem.ItemType, item.FirmwareListItem.ID);
                            if (itemBasicInfo == null)
                            {
                                // A non-negative position reuses the entry already stored at that
                                // 1-based slot: its ID and firmware count are overwritten and its
                                // window is reset to the top, so no second entry is added for the
                                // slot.
                                if (position >= 0)
                                {
                                    itemBasicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.GetItem(position);
                                    itemBasicInfo.ID = item.FirmwareListItem.ID;
                                    itemBasicInfo.NumFirmwares = item.NumFirmwares;
                                    ResetBasicInfo(itemBasicInfo);
                                }
                                else
                                {
                                    // A new entry starts Collapsed with a window covering children
                                    // 1 to BufferSize, the same setup InitializeBasicInfoItems
                                    // uses. For example, with BufferSize 50 and 120 firmwares the
                                    // window is 1..50 with TotalRecords 120, and thresholds are
                                    // computed for position 1.
                                    itemBasicInfo = new UIModel.FirmwareList.BasicInfoFirmwareListItemMultiLevel(item.FirmwareListItem.ItemType, item.FirmwareListItem.ID, ListNodeState.Collapsed, item.NumFirmwares, BufferInfo.BufferSize);
                                    itemBasicInfo.BufferInfo.Position = 1;
                                    itemBasicInfo.BufferInfo.BufferSize = BufferInfo.BufferSize;
                                    itemBasicInfo.BufferInfo.BufferTop = 1;
                                    itemBasicInfo.BufferInfo.BufferBottom = BufferInfo.BufferSize;
                                    itemBasicInfo.BufferInfo.TotalRecords = (double)itemBasicInfo.NumFirmwares;
                                    var thresholds = CalculateBufferThresholds(itemBasicInfo.BufferInfo.Position, itemBasicInfo.BufferInfo.BufferSize, (int)itemBasicInfo.BufferInfo.TotalRecords, 0);
                                    itemBasicInfo.BufferInfo.BufferTopThreshold = thresholds.Item1;
                                    itemBasicInfo.BufferInfo.BufferBottomThreshold = thresholds.Item2;
                                    BasicInfoItems.AddItem(itemBasicInfo);
                                }
                            }
                        }

                        // The node manager keeps state across reloads; a node seen for the first
                        // time simply takes the state the incoming item was built with.
                        ILoadOnDemandControllerNodeStatus itemNodeStatus = LoadOnDemandControllerNodeManager.FindNode(item.FirmwareListItem.ID);
                        if (itemNodeStatus == null)
                        {
                            itemNodeStatus = new LoadOnDemandControllerNodeStatus();
                            itemNodeStatus.Status = item.FirmwareListItem.NodeState;
                            LoadOnDemandControllerNodeManager.AddNode(item.FirmwareListItem.ID, itemNodeStatus);
                        }
                        else
                        {
                            // An existing status is reconciled with the new child count: an Opened
                            // node with no firmwares becomes Closed, and a Closed node that now
                            // has firmwares becomes Collapsed, so the remembered state always fits
                            // the count.
                            if (item.NumFirmwares <= 0 && itemNodeStatus.Status == ListNodeState.Opened)
                            {
                                itemNodeStatus.Status = ListNodeState.Closed;
                            }

                            if (item.NumFirmwares > 0 && itemNodeStatus.Status == ListNodeState.Closed)
                            {
                                itemNodeStatus.Status = ListNodeState.Collapsed;
                            }

                            // The reconciled state is copied onto the item so the row shows the
                            // remembered state rather than the one it was created with.
                            item.FirmwareListItem.NodeState = itemNodeStatus.Status;

                            // A node that was open before the reload is opened again, which
                            // fetches its children from the service anew.
                            if (itemBasicInfo != null && itemNodeStatus.Status == ListNodeState.Opened)
                            {
                                // Going down shows the first children, going up the last ones.
                                // With 120 firmwares and BufferSize 50, going down gives window
                                // 1..50 at position 1; going up gives position 120 and window
                                // max(1, 120 - 50 + 1) = 71..120.
                                if (goDown)
                                {
                                    itemBasicInfo.BufferInfo.Position = 1;
                                    itemBasicInfo.BufferInfo.BufferTop = 1;
                                    itemBasicInfo.BufferInfo.BufferBottom = Math.Min(itemBasicInfo.BufferInfo.BufferSize, itemBasicInfo.NumFirmwares);
                                }
                                else
                                {
                                    itemBasicInfo.BufferInfo.Position = itemBasicInfo.NumFirmwares;
                                    itemBasicInfo.BufferInfo.BufferTop = Math.Max(1, itemBasicInfo.NumFirmwares - itemBasicInfo.BufferInfo.BufferSize + 1);
                                    itemBasicInfo.BufferInfo.BufferBottom = itemBasicInfo.NumFirmwares;
                                }

                                // Visible bounds are cleared before OpenNode so stale values from
                                // the previous load are not reused; passing true for reopenNode
                                // keeps OpenNode from adding the children to TotalRecords a second
                                // time.
                                item.VisibleFrom = 0;
                                item.VisibleTo = 0;
                                OpenNode(itemBasicInfo.BufferInfo.BufferTop, itemBasicInfo.BufferInfo.BufferBottom, item, itemBasicInfo.BufferInfo.Position, true);
                            }
                        }

                        // Set in both branches so the manager's sub-item count always follows the
                        // latest item.
                        itemNodeStatus.NumSubItems = item.NumFirmwares;
                    }

                    break;

                case OperationType.Update:
                    // Update only pushes the item's current node state to the manager, keyed by
                    // the ID derived from its item type.
                    LoadOnDemandControllerNodeManager.UpdateNode(NodeTypeToID(item.FirmwareListItem.ItemType), item.FirmwareListItem.NodeState);
                    break;
            }
        }

        /// <summary>
        /// The SetupFirmwareList
        /// </summary>
        public void SetupFirmwareList()
        {
            // SettingUXList is raised before the row is queued; the placeholder firmware
            // (installation 1, cylinder type) is wrapped in the same two row layers as real
            // firmwares.
            SettingUXList = true;
            IFirmware addFirmware = new global::DataModel.ElectronicProducts.Firmware();
            addFirmware.Ref_IDInstallation = 1;
            addFirmware.FirmwareType = FirmwareType.CaptureSmartKeyASIC2Cylinder;
            IFirmwareListItem addFirmwareListItem = new global::UIModel.ElectronicProducts.Firmwares.FirmwareListItem(ClassFactory, addFirmware);
            IFirmwareListItemMultiLevel addFirmwareListItemMultiLevel = new UIModel.FirmwareList.FirmwareListItemMultiLevel(ClassFactory, addFirmwareListItem);
            Action addItemToVisibleItemsList = () => { VisibleItems.Add(addFirmwareListItemMultiLevel); };
            // The add is posted at Background priority on the dispatcher of the calling thread, so
            // VisibleItems changes later on that thread, after pending higher-priority work, and
            // not inside this call.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, addItemToVisibleItemsList);
        }

        /// <summary>
        /// The UpdateRecord
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <param name="onlyStatusNode">The onlyStatusNode<see cref="bool"/></param>
        public void UpdateRecord(IFirmwareListItemMultiLevel item, bool onlyStatusNode = false)
        {
            // Rows are matched on item type and ID together. With onlyStatusNode only the node
            // state of the existing row is changed; otherwise the row object is replaced. Only the
            // first visible match is handled.
            int index;
            for (index = 0; index < VisibleItems.Count; index++)
            {
                IFirmwareListItemMultiLevel vItem = VisibleItems[index];
                if (vItem != null)
                {
                    if (vItem.FirmwareListItem.ItemType == item.FirmwareListItem.ItemType && vItem.FirmwareListItem.ID == item.FirmwareListItem.ID)
                    {
                        if (onlyStatusNode)
                        {
                            VisibleItems[index].FirmwareListItem.NodeState = item.FirmwareListItem.NodeState;
                        }
                        else
                        {
                            VisibleItems[index] = item;
                        }

                        break;
                    }
                }
            }

            // The buffer pass stops at the first change it makes, whether that is at top level or
            // inside a node's sub-buffer.
            for (int pos = 0; pos < BufferItems.Count; pos++)
            {
                IFirmwareListItemMultiLevel bufferItem = BufferItems[pos];
                if (bufferItem.FirmwareListItem.ID == item.FirmwareListItem.ID && bufferItem.FirmwareListItem.ItemType == item.FirmwareListItem.ItemType)
                {
                    if (onlyStatusNode)
                    {
                        BufferItems[pos].FirmwareListItem.NodeState = item.FirmwareListItem.NodeState;
                    }
                    else
                    {
                        BufferItems[pos] = item;
                    }

                    return;
                }
                else
                {
                    // A firmware row is searched for only inside the sub-buffer of its own type
                    // node, only when replacing, and only when that node has loaded children
                    // (IsNodeItem).
                    if (!onlyStatusNode && IsNodeItem(bufferItem) && !IsNodeItem(item) && bufferItem.FirmwareListItem.ID == NodeTypeToID(item.FirmwareListItem.ItemType))
                    {
                        // GetItem is 1-based while Items is 0-based, hence the posSub - 1 when the
                        // replacement is written back.
                        for (int posSub = 1; posSub <= bufferItem.SubBufferItems.Count(); posSub++)
                        {
                            IFirmwareListItemMultiLevel bufferSubItem = bufferItem.SubBufferItems.GetItem(posSub);
                            if (bufferSubItem.FirmwareListItem.ID == item.FirmwareListItem.ID && bufferSubItem.FirmwareListItem.ItemType == item.FirmwareListItem.ItemType)
                            {
                                bufferItem.SubBufferItems.Items[posSub - 1] = item;
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The FindSelectedItem
        /// </summary>
        /// <param name="selectedItem">The selectedItem<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        public IFirmwareListItemMultiLevel FindSelectedItem(IFirmwareListItemMultiLevel selectedItem)
        {
            // The position before the search is kept so IncPosition can report how far the list
            // moved forward.
            int posBeforeAction = (int)Position;
            int accItems = 0;
            bool found = false;

            // Without a top-level buffer nothing can be found and Position is left untouched.
            if (BufferItems == null)
            {
                return null;
            }

            // IncPosition is reset first so a failed search, or one that moves the list back,
            // reports no movement.
            IncPosition = 0;
            IFirmwareListItemMultiLevel itemFirmware = null;
            for (int pos = 0; pos < BufferItems.Count; pos++)
            {
                if (found == true)
                {
                    break;
                }

                // accItems counts flattened rows up to and including the match: one per top-level
                // row, plus all loaded children of other nodes passed over, plus the children
                // walked inside the selected item's own node.
                accItems++;
                if (BufferItems[pos].FirmwareListItem.ID == selectedItem.FirmwareListItem.ID && BufferItems[pos].FirmwareListItem.ItemType == selectedItem.FirmwareListItem.ItemType)
                {
                    found = true;
                    itemFirmware = BufferItems[pos];
                    break;
                }
                else
                {
                    IFirmwareListItemMultiLevel item = BufferItems[pos];
                    // The selected item's node ID is derived from its type; a firmware row is
                    // searched for only in the sub-buffer of that node.
                    int idNode = NodeTypeToID(selectedItem.FirmwareListItem.ItemType);
                    if (IsNodeItem(selectedItem) == false && item.FirmwareListItem.ID == idNode)
                    {
                        for (int posSub = 1; posSub <= BufferItems[pos].SubBufferItems.Count(); posSub++)
                        {
                            accItems++;
                            IFirmwareListItemMultiLevel itemSub = BufferItems[pos].SubBufferItems.GetItem(posSub);
                            if (itemSub.FirmwareListItem.ID == selectedItem.FirmwareListItem.ID && itemSub.FirmwareListItem.ItemType == selectedItem.FirmwareListItem.ItemType)
                            {
                                found = true;
                                itemFirmware = itemSub;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Every other node contributes all of its loaded children to the row
                        // count, so accItems tracks rows from the top of the buffer to the match.
                        if (item.SubBufferItems != null)
                        {
                            accItems += item.SubBufferItems.Count();
                        }
                    }
                }
            }

            // Position is chosen so the found row becomes the last visible row. For example, a
            // match at row 25 with 20 visible rows gives Position 6, showing rows 6..25; a match
            // at row 5 gives max(1, -14) = 1.
            if (found)
            {
                Position = Math.Max(1, 1 + (accItems - NumVisibleItems));
                // Only a forward move is reported; IncPosition then holds the new Position minus
                // one.
                if (Position - posBeforeAction > 0)
                {
                    IncPosition = (int)Position - 1;
                }

                return itemFirmware;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The GetItemToInsertAtTheEndOfVisibleItems
        /// </summary>
        /// <param name="lastItem">The lastItem<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        public override IFirmwareListItemMultiLevel GetItemToInsertAtTheEndOfVisibleItems(IFirmwareListItemMultiLevel lastItem)
        {
            // Returns the row that should follow lastItem when scrolling down, moving the owning
            // node's VisibleTo forward as children come into view.
            if (lastItem == null)
            {
                return null;
            }

            IFirmwareListItemMultiLevel itemParent = null;

            // Both tests failing means lastItem is a type node without loaded children, so nothing
            // sits below it inside the node and the next row is the next top-level item.
            if (IsNodeItem(lastItem) == false && HasParent(lastItem) == false)
            {
                return GetNextItemFromBufferItems(lastItem);
            }

            IBasicInfoFirmwareListItemMultiLevel itemBasicInfo = null;

            // A node with loaded children is followed by its first child; its visible bounds
            // become 1..1 and its child position is reset to 1. The node's basic-info entry is
            // dereferenced without a null check.
            if (IsNodeItem(lastItem))
            {
                lastItem.VisibleFrom = 1;
                lastItem.VisibleTo = 1;
                itemBasicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(lastItem.FirmwareListItem.ItemType, lastItem.FirmwareListItem.ID);
                itemBasicInfo.BufferInfo.Position = 1;
                return FindChild(lastItem, 1);
            }
            else
            {
                // Otherwise lastItem is a child; its parent's visible bounds are recomputed from
                // VisibleItems before choosing the next child.
                itemParent = FindParent(lastItem);
                if (itemParent == null)
                {
                    return null;
                }

                itemBasicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(itemParent.FirmwareListItem.ItemType, itemParent.FirmwareListItem.ID);
                GetVisibleBoundsForNode(itemBasicInfo, itemParent);

                // When the last visible child is the last child in the sub-buffer, the scroll
                // leaves the node and continues with the next top-level row. For example, with
                // BufferTop 51 and 50 loaded children, VisibleTo 100 gives 100 - 51 + 1 = 50,
                // equal to the count.
                if (itemParent.VisibleTo - itemBasicInfo.BufferInfo.BufferTop + 1 == itemParent.SubBufferItems.Count())
                {
                    return GetNextItemFromBufferItems(itemParent);
                }

                // The next child's sub-buffer index is VisibleTo - BufferTop + 2: with BufferTop
                // 51 and VisibleTo 60 that is index 11, the child at absolute position 61.
                // VisibleTo grows only when that child exists.
                IFirmwareListItemMultiLevel child = FindChild(itemParent, itemParent.VisibleTo + 1 - itemBasicInfo.BufferInfo.BufferTop + 1);
                if (child != null)
                {
                    itemParent.VisibleTo++;
                }

                return child;
            }
        }

        /// <summary>
        /// The GetVisibleBoundsForNode
        /// </summary>
        /// <param name="basicInfo">The basicInfo<see cref="IBasicInfoFirmwareListItemMultiLevel"/></param>
        /// <param name="node">The node<see cref="IFirmwareListItemMultiLevel"/></param>
        private void GetVisibleBoundsForNode(IBasicInfoFirmwareListItemMultiLevel basicInfo, IFirmwareListItemMultiLevel node)
        {
            // Recomputes node.VisibleFrom and VisibleTo as absolute child positions by finding the
            // first run of the node's loaded children present in VisibleItems, starting at the
            // node's current child Position.
            IDispatchingObservableCollection<IFirmwareListItemMultiLevel> items = node.SubBufferItems.Items;

            int beginItem = -1;
            int endItem = -1;
            // posItem is a 0-based index into the sub-buffer; the scan covers Position - BufferTop
            // up to BufferBottom - BufferTop and stops early at the end of the loaded items.
            for (int posItem = basicInfo.BufferInfo.Position - basicInfo.BufferInfo.BufferTop; posItem <= basicInfo.BufferInfo.BufferBottom - basicInfo.BufferInfo.BufferTop; posItem++)
            {
                if (posItem >= items.Count())
                {
                    break;
                }

                if (beginItem == -1 && VisibleItems.IndexOf(items[posItem]) != -1)
                {
                    beginItem = posItem;
                }

                if (beginItem != -1 && VisibleItems.IndexOf(items[posItem]) != -1)
                {
                    endItem = posItem;
                }

                // The scan ends at the first child missing after the run began, so only one
                // contiguous run is measured.
                if (endItem != -1 && VisibleItems.IndexOf(items[posItem]) == -1)
                {
                    break;
                }
            }

            // Converting back to absolute positions adds BufferTop: with BufferTop 51, sub-buffer
            // indexes 0 and 9 become 51 and 60. A bound that was never found stays -1.
            if (beginItem != -1)
            {
                beginItem = beginItem + basicInfo.BufferInfo.BufferTop;
            }

            if (endItem != -1)
            {
                endItem = endItem + basicInfo.BufferInfo.BufferTop;
            }

            node.VisibleFrom = beginItem;
            node.VisibleTo = endItem;
        }

        /// <summary>
        /// The GetItemToInsertAtTheBeginningOfVisibleItems
        /// </summary>
        /// <param name="firstItem">The firstItem<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        public override IFirmwareListItemMultiLevel GetItemToInsertAtTheBeginningOfVisibleItems(IFirmwareListItemMultiLevel firstItem)
        {
            // Returns the row to place above firstItem when scrolling up, moving the top-level
            // BufferInfo.Position or the parent's VisibleFrom back as it goes.
            if (firstItem == null)
            {
                return null;
            }

            // firstItem is a type node, so the row above it is either the previous top-level item
            // or, when that item has loaded children, its last loaded child.
            if (HasParent(firstItem) == false)
            {
                IFirmwareListItemMultiLevel itemPrevious = GetPreviousItemFromBufferItems(firstItem);
                if (HasChildren(itemPrevious))
                {
                    // The previous node's bounds collapse onto its buffer bottom, the absolute
                    // position of its last loaded child, since that is the only child now shown.
                    IFirmwareListItemMultiLevel itemChild = FindChild(itemPrevious, itemPrevious.SubBufferItems.Count());
                    if (itemChild != null)
                    {
                        IBasicInfoFirmwareListItemMultiLevel itemBasicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(itemPrevious.FirmwareListItem.ItemType, itemPrevious.FirmwareListItem.ID);
                        itemPrevious.VisibleTo = itemBasicInfo.BufferInfo.BufferBottom;
                        itemPrevious.VisibleFrom = itemPrevious.VisibleTo;
                    }

                    return itemChild;
                }
                else
                {
                    // Stepping onto a top-level row moves the top-level position back by one.
                    BufferInfo.Position--;
                    return itemPrevious;
                }
            }
            else
            {
                // firstItem is a child; its parent decides whether the row above is another child
                // or the parent row itself.
                IFirmwareListItemMultiLevel itemParent = FindParent(firstItem);
                if (itemParent == null)
                {
                    return null;
                }

                IBasicInfoFirmwareListItemMultiLevel itemBasicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(itemParent.FirmwareListItem.ItemType, itemParent.FirmwareListItem.ID);

                // VisibleFrom equal to BufferTop means the first loaded child is already the top
                // row, so the parent row comes next and the top-level position steps back, never
                // below 1.
                if (itemParent.VisibleFrom - itemBasicInfo.BufferInfo.BufferTop + 1 == 1)
                {
                    BufferInfo.Position = Math.Max(BufferInfo.Position - 1, 1);
                    return itemParent;
                }

                // The previous child's sub-buffer index is VisibleFrom - BufferTop: with BufferTop
                // 1 and VisibleFrom 5 that is index 4, and VisibleFrom drops to 4 only when that
                // child exists.
                IFirmwareListItemMultiLevel child = FindChild(itemParent, itemParent.VisibleFrom - 1 - itemBasicInfo.BufferInfo.BufferTop + 1);
                if (child != null)
                {
                    itemParent.VisibleFrom--;
                }

                return child;
            }
        }

        /// <summary>
        /// The UpdateItemRemovedInfo
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <param name="forwardItemsToMove">The forwardItemsToMove<see cref="int"/></param>
        public override void UpdateItemRemovedInfo(IFirmwareListItemMultiLevel item, int forwardItemsToMove)
        {
            // Called as a row leaves VisibleItems during scrolling; a positive forwardItemsToMove
            // means the list moved down, so the row left from the top.
            if (item == null)
            {
                return;
            }

            // A type node leaving from the top advances the top-level position; leaving from the
            // bottom changes nothing.
            if (ItIsFirmwareNode(item))
            {
                if (forwardItemsToMove > 0)
                {
                    BufferInfo.Position++;
                }

                return;
            }

            // For a firmware row the basic-info entry is found through the node type of the row's
            // item type and that type's ID.
            FirmwareListItemType nodeType = GetFirmwareNodeType(item.FirmwareListItem.ItemType);
            IBasicInfoFirmwareListItemMultiLevel itemBasicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(nodeType, NodeTypeToID(nodeType));
            IFirmwareListItemMultiLevel parent = FindParent(item);

            // Moving down drops the node's first visible child, so VisibleFrom advances, and once
            // it passes VisibleTo no child is shown and both bounds reset to 0. Moving up drops
            // the last visible child, so VisibleTo shrinks. The node's child Position moves the
            // same way.
            if (forwardItemsToMove > 0)
            {
                itemBasicInfo.BufferInfo.Position++;
                if (parent != null)
                {
                    parent.VisibleFrom++;
                    if (parent.VisibleFrom > parent.VisibleTo)
                    {
                        parent.VisibleFrom = 0;
                        parent.VisibleTo = 0;
                    }
                }
            }
            else
            {
                itemBasicInfo.BufferInfo.Position--;
                if (parent != null)
                {
                    parent.VisibleTo--;
                }
            }
        }

        /// <summary>
        /// The GetFirsItemToShow
        /// </summary>
        /// <param name="posItem">The posItem<see cref="int"/></param>
        /// <param name="goDown">The goDown<see cref="bool"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        public override IFirmwareListItemMultiLevel GetFirsItemToShow(int posItem, bool goDown)
        {
            // Maps a flattened row number to the item at that row, walking nodes in BasicInfoItems
            // order. posBasicInfo is the current node's row and jumps past the children of opened
            // nodes; posBufferItems is the node's 1-based top-level index.
            int posBasicInfo = 0;
            int posBufferItems = 0;
            int numItems = BasicInfoItems.GetNumItems();
            for (int i = 1; i <= numItems; i++)
            {
                posBasicInfo++;
                IBasicInfoFirmwareListItemMultiLevel basicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.GetItem(i);
                posBufferItems++;
                // The row is the node itself: the top-level position becomes the node's index and
                // the node row is returned from BufferItems.
                if (posBasicInfo == posItem)
                {
                    if (posBufferItems > 0)
                    {
                        BufferInfo.Position = Math.Max(posBufferItems, 1);
                    }

                    return FindItemInBufferItems(IDToNodeFirmwareListItemType(basicInfo.ID), basicInfo.ID);
                }

                if (basicInfo.NodeState == ListNodeState.Opened)
                {
                    // An opened node covers rows posBasicInfo + 1 through posBasicInfo +
                    // NumFirmwares. For example, with A closed, B opened with 10 firmwares and row
                    // 5 requested, B sits at row 2 and row 5 is its child 3 (5 - 2).
                    if (posBasicInfo + basicInfo.NumFirmwares >= posItem)
                    {
                        int posChildren;
                        // The equality case picks the last child, which equals posItem -
                        // posBasicInfo as well.
                        if (posBasicInfo + basicInfo.NumFirmwares == posItem)
                        {
                            posChildren = basicInfo.NumFirmwares;
                        }
                        else
                        {
                            posChildren = posItem - posBasicInfo;
                        }

                        // Here the top-level position becomes the requested row itself, unlike the
                        // node case above, which uses the node's index.
                        if (posBufferItems > 0)
                        {
                            BufferInfo.Position = Math.Max(posItem, 1);
                        }

                        // The child buffer is checked before it is read, so a child outside the
                        // loaded window is fetched first; the node's visible bounds are then
                        // pinned to that single child.
                        basicInfo.BufferInfo.Position = posChildren;
                        CheckIfItIsNeededPopulateChildren(basicInfo, posChildren, goDown, posBufferItems, 0);
                        IFirmwareListItemMultiLevel item = FindItemInBufferItems(IDToNodeFirmwareListItemType(basicInfo.ID), basicInfo.ID);

                        item.VisibleFrom = basicInfo.BufferInfo.Position;
                        item.VisibleTo = item.VisibleFrom;
                        // The absolute child position becomes a 1-based sub-buffer index by
                        // subtracting BufferTop - 1: child 60 with BufferTop 51 is index 10.
                        return item.SubBufferItems.GetItem(posChildren - basicInfo.BufferInfo.BufferTop + 1);
                    }
                    else
                    {
                        posBasicInfo = posBasicInfo + basicInfo.NumFirmwares;
                    }
                }
            }

            // Null when the requested row lies past the last node or any of its children.
            return null;
        }

        /// <summary>
        /// The InitializeBasicInfoItems
        /// </summary>
        /// <param name="dataInfo">The dataInfo<see cref="ILoadOnDemandDataReadInformation{IFirmwareListItemMultiLevel}"/></param>
        public override void InitializeBasicInfoItems(ILoadOnDemandDataReadInformation<IFirmwareListItemMultiLevel> dataInfo)
        {
            // One basic-info entry per loaded top-level item, in load order, each Collapsed with
            // its child window 1..BufferSize and TotalRecords set to the item's firmware count.
            // Data is 0-based while the loop counter is 1-based.
            for (int i = 1; i <= dataInfo.Data.Count; i++)
            {
                IFirmwareListItemMultiLevel item = dataInfo.Data[i - 1];
                IBasicInfoFirmwareListItemMultiLevel basicInfo = new UIModel.FirmwareList.BasicInfoFirmwareListItemMultiLevel(item.FirmwareListItem.ItemType, item.FirmwareListItem.ID, ListNodeState.Collapsed, item.NumFirmwares, BufferInfo.BufferSize);
                basicInfo.BufferInfo.Position = 1;
                basicInfo.BufferInfo.BufferSize = BufferInfo.BufferSize;
                basicInfo.BufferInfo.BufferTop = 1;
                basicInfo.BufferInfo.BufferBottom = BufferInfo.BufferSize;
                basicInfo.BufferInfo.TotalRecords = (double)basicInfo.NumFirmwares;
                // Thresholds are computed for position 1 with no offset, just as OpenNode and
                // OperationNodeInList do for fresh windows.
                var thresholds = CalculateBufferThresholds(basicInfo.BufferInfo.Position, basicInfo.BufferInfo.BufferSize, (int)basicInfo.BufferInfo.TotalRecords, 0);
                basicInfo.BufferInfo.BufferTopThreshold = thresholds.Item1;
                basicInfo.BufferInfo.BufferBottomThreshold = thresholds.Item2;
                BasicInfoItems.AddItem(basicInfo);
            }
        }

        /// <summary>
        /// The CheckIfItIsNeededPopulate
        /// </summary>
        /// <param name="forwardItemsToMove">The forwardItemsToMove<see cref="int"/></param>
        /// <param name="position">The position<see cref="int"/></param>
        public override void CheckIfItIsNeededPopulate(int forwardItemsToMove, int position)
        {
            // Decides after a scroll whether the top-level buffer or any open node's child buffer
            // must be refilled, walking nodes in the same flattened numbering as
            // GetFirsItemToShow: posBasicInfo is the current node's row, posBufferItems its
            // 1-based top-level index.
            int posBasicInfo = 0;
            int posBufferItems = 0;
            // Ends as the smallest top-level index whose node row or children fall inside the
            // window of NumVisibleItems rows starting at position; it stays int.MaxValue when none
            // does.
            int maxPosBufferItems = int.MaxValue;
            bool continueChecking = true;
            int numItems = BasicInfoItems.GetNumItems();
            IBasicInfoFirmwareListItemMultiLevel itemBasicInfo = null;

            int currentPositionForChildren = -1;
            int i = 1;
            while (continueChecking)
            {
                posBasicInfo++;

                posBufferItems++;
                // Past the last entry itemBasicInfo is null and rows count as plain top-level
                // rows, so the walk keeps advancing.
                if (i <= numItems)
                {
                    itemBasicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.GetItem(i);
                }
                else
                {
                    itemBasicInfo = null;
                }

                if (itemBasicInfo != null && itemBasicInfo.NodeState == ListNodeState.Opened)
                {
                    // An opened node counts when position falls among its children or when the
                    // node row lies in the window. For example, with position 5, 20 visible rows
                    // and a node at row 2 with 10 children, 2 <= 5 and 2 + 10 - 1 = 11 >= 5, so it
                    // counts.
                    if ((posBasicInfo <= position && posBasicInfo + itemBasicInfo.NumFirmwares - 1 >= position) ||
                        (posBasicInfo >= position && posBasicInfo <= position + NumVisibleItems - 1))
                    {
                        maxPosBufferItems = Math.Min(posBufferItems, maxPosBufferItems);
                    }
                }
                else
                {
                    if (posBasicInfo >= position && posBasicInfo <= position + NumVisibleItems - 1)
                    {
                        maxPosBufferItems = Math.Min(posBufferItems, maxPosBufferItems);
                    }
                }

                if (itemBasicInfo != null && itemBasicInfo.NodeState == ListNodeState.Opened)
                {
                    // Here the upper bound posBasicInfo + NumFirmwares is the row of the last
                    // child itself, one row further than in the test above.
                    if ((posBasicInfo <= position && posBasicInfo + itemBasicInfo.NumFirmwares >= position) ||
                        (posBasicInfo >= position && posBasicInfo <= position + NumVisibleItems - 1))
                    {
                        // The child position is the requested row minus the node row, at least 1;
                        // the direction handed on is down when it lies past the node's previous
                        // child position.
                        currentPositionForChildren = Math.Max(position - posBasicInfo, 1);
                        int childPos = itemBasicInfo.BufferInfo.Position;
                        itemBasicInfo.BufferInfo.Position = currentPositionForChildren;
                        CheckIfItIsNeededPopulateChildren(itemBasicInfo, currentPositionForChildren, childPos < currentPositionForChildren, posBufferItems, forwardItemsToMove);
                        // A concurrency error raised while refilling aborts the whole check,
                        // leaving the top-level buffer and its position as they are.
                        if (ConcurrencyErrorDetected)
                        {
                            return;
                        }
                    }

                    // The walk skips past the node's children so posBasicInfo stays aligned with
                    // flattened rows.
                    posBasicInfo = posBasicInfo + itemBasicInfo.NumFirmwares;
                }

                // The walk ends on reaching the bottom of the window measured from the Position
                // property, not the position argument; posBasicInfo grows on every pass, so the
                // loop always ends.
                if (posBasicInfo >= Position + NumVisibleItems - 1)
                {
                    continueChecking = false;
                }

                i++;
            }

            // check current items in bufferItem
            int count = BufferItems.Count;
            // The top-level check uses the bottom threshold when moving down and the top threshold
            // when moving up, with maxPosBufferItems as the position.
            int size = BufferInfo.BufferSize;
            int total = (int)BufferInfo.TotalRecords;
            bool crossed = forwardItemsToMove > 0 ? BottomBufferThresholdCrossed(maxPosBufferItems, BufferInfo.BufferBottomThreshold, count, size, total) : TopBufferThresholdCrossed(maxPosBufferItems, BufferInfo.BufferTopThreshold, count, size, total);
            // The top-level position is set to maxPosBufferItems whether or not a refill follows.
            BufferInfo.Position = maxPosBufferItems;
            if (crossed)
            {
                PopulateBuffer(forwardItemsToMove > 0, maxPosBufferItems, BasicInfoItems.GetNumItems(), BufferItems, null, BufferInfo, forwardItemsToMove);
            }
        }

        /// <summary>
        /// The CheckIfItIsNeededPopulateChildren
        /// </summary>
        /// <param name="basicInfoItem">The basicInfoItem<see cref="IBasicInfoFirmwareListItemMultiLevel"/></param>
        /// <param name="position">The position<see cref="int"/></param>
        /// <param name="goDown">The goDown<see cref="bool"/></param>
        /// <param name="parentPosition">The parentPosition<see cref="int"/></param>
        /// <param name="forwardItemsToMove">The forwardItemsToMove<see cref="int"/></param>
        private void CheckIfItIsNeededPopulateChildren(IBasicInfoFirmwareListItemMultiLevel basicInfoItem, int position, bool goDown, int parentPosition, int forwardItemsToMove)
        {
            // get item from bufferItems
            IFirmwareListItemMultiLevel itemChildren = FindItemInBufferItems(IDToNodeFirmwareListItemType(basicInfoItem.ID), basicInfoItem.ID);
            // A node missing from the top-level buffer forces a refill of that buffer around
            // parentPosition first; if a concurrency error occurs or the node is still missing
            // afterwards, the check stops.
            if (itemChildren == null)
            {
                PopulateBuffer(goDown, parentPosition, BasicInfoItems.GetNumItems(), BufferItems, null, BufferInfo, forwardItemsToMove);
                if (ConcurrencyErrorDetected)
                {
                    return;
                }

                itemChildren = FindItemInBufferItems(IDToNodeFirmwareListItemType(basicInfoItem.ID), basicInfoItem.ID);
                if (itemChildren == null)
                {
                    return;
                }
            }

            // The child buffer is tested against its own thresholds, with the node's firmware
            // count as the total and the loaded child count as the current size.
            int count = itemChildren.SubBufferItems.Items.Count;
            int size = basicInfoItem.BufferInfo.BufferSize;
            int total = basicInfoItem.NumFirmwares;
            bool crossed = goDown == true ? BottomBufferThresholdCrossed(position, basicInfoItem.BufferInfo.BufferBottomThreshold, count, size, total) : TopBufferThresholdCrossed(position, basicInfoItem.BufferInfo.BufferTopThreshold, count, size, total);

            if (crossed)
            {
                // The refill targets the node's SubBufferItems and its own BufferInfo rather than
                // the top-level ones.
                PopulateBuffer(goDown, position, basicInfoItem.NumFirmwares, itemChildren.SubBufferItems.Items, itemChildren, basicInfoItem.BufferInfo, forwardItemsToMove);
            }
        }

        /// <summary>
        /// The RecalculateFromToVisible
        /// </summary>
        /// <param name="item">The item<see cref="object"/></param>
        /// <param name="goDown">The goDown<see cref="bool"/></param>
        /// <param name="inc">The inc<see cref="int"/></param>
        /// <param name="lastGroupingId">The lastGroupingId<see cref="int"/></param>
        /// <returns>The <see cref="int"/></returns>
        public override int RecalculateFromToVisible(object item, bool goDown, int inc, int lastGroupingId)
        {
            // Recomputes the visible child bounds of the node owning item and returns that node's
            // ID, so a caller walking many rows can pass the result back as lastGroupingId and
            // skip a node already handled. Null and type-node rows return 0.
            if (item == null)
            {
                return 0;
            }

            if (ItIsFirmwareNode((IFirmwareListItemMultiLevel)item))
            {
                return 0;
            }

            IFirmwareListItemMultiLevel itemNode = FindParent((IFirmwareListItemMultiLevel)item);
            // Same node as in the previous call, so nothing is recomputed.
            if (itemNode.FirmwareListItem.ID == lastGroupingId)
            {
                return lastGroupingId;
            }

            IBasicInfoFirmwareListItemMultiLevel itemBasicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(itemNode.FirmwareListItem.ItemType, itemNode.FirmwareListItem.ID);
            // Without a basic-info entry, or with a child position below 1, the bounds are left
            // alone but the node ID is still returned.
            if (itemBasicInfo == null || itemBasicInfo.BufferInfo.Position <= 0)
            {
                return itemNode.FirmwareListItem.ID;
            }

            int beginItem = -1;
            int endItem = -1;
            if (itemNode != null && itemNode.SubBufferItems.Items != null && itemNode.SubBufferItems.Items.Count > 0)
            {
                // Same scan as GetVisibleBoundsForNode, except the start index is clamped to 0 so
                // a Position below BufferTop cannot produce a negative index.
                for (int posItem = Math.Max(0, itemBasicInfo.BufferInfo.Position - itemBasicInfo.BufferInfo.BufferTop); posItem <= itemBasicInfo.BufferInfo.BufferBottom - itemBasicInfo.BufferInfo.BufferTop; posItem++)
                {
                    if (posItem >= itemNode.SubBufferItems.Items.Count)
                    {
                        break;
                    }

                    if (beginItem == -1 && VisibleItems.IndexOf(itemNode.SubBufferItems.Items[posItem]) != -1)
                    {
                        beginItem = posItem;
                    }

                    if (beginItem != -1 && VisibleItems.IndexOf(itemNode.SubBufferItems.Items[posItem]) != -1)
                    {
                        endItem = posItem;
                    }

                    if (endItem != -1 && VisibleItems.IndexOf(itemNode.SubBufferItems.Items[posItem]) == -1)
                    {
                        break;
                    }
                }

                if (beginItem != -1)
                {
                    beginItem = beginItem + itemBasicInfo.BufferInfo.BufferTop;
                }

                if (endItem != -1)
                {
                    endItem = endItem + itemBasicInfo.BufferInfo.BufferTop;
                }

                // A node with no children on screen ends with both bounds at -1.
                itemNode.VisibleFrom = beginItem;
                itemNode.VisibleTo = endItem;
            }

            return itemNode.FirmwareListItem.ID;
        }

        /// <summary>
        /// The AddItemToNode
        /// </summary>
        /// <param name="item">The item<see cref="object"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        public IFirmwareListItemMultiLevel AddItemToNode(object item)
        {
            // Registers a newly created firmware under its type node, reloads that node on its
            // last children and scrolls so they show. The count grows in the node manager and the
            // basic-info entry, and on the node row unless the node was Closed.
            IFirmware firmware = (IFirmware)item;

            // Locate node
            FirmwareListItemType nodeType = GetFirmwareNodeType(firmware.FirmwareType);
            // Node IDs come from the node type, so one ID keys the manager, BasicInfoItems and
            // BufferItems alike.
            int nodeID = NodeTypeToID(nodeType);

            ILoadOnDemandControllerNodeStatus nodeStatus = LoadOnDemandControllerNodeManager.FindNode(nodeID);
            // A node unknown to the manager stops the call with null before anything is counted.
            if (nodeStatus == null)
            {
                return null;
            }

            // Add item to node
            nodeStatus.NumSubItems = nodeStatus.NumSubItems + 1;

            // Add item to basic info item
            IBasicInfoFirmwareListItemMultiLevel basicInfo;
            basicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(nodeType, nodeID);
            if (basicInfo == null)
            {
                return null;
            }

            basicInfo.NumFirmwares = basicInfo.NumFirmwares + 1;
            // The child window's TotalRecords grows with the count, so later threshold checks see
            // the new total.
            basicInfo.BufferInfo.TotalRecords = basicInfo.BufferInfo.TotalRecords + 1;

            // Locate the node in bufferItems
            IFirmwareListItemMultiLevel nodeItem;
            nodeItem = FindItemInBufferItems(nodeType, nodeID);
            if (nodeItem == null)
            {
                return null;
            }

            // Closed and Collapsed nodes get their commands attached again; a Closed node's row is
            // first rebuilt from a fresh service summary and swapped into the lists by
            // UpdateRecord.
            if (nodeStatus.Status == ListNodeState.Closed || nodeStatus.Status == ListNodeState.Collapsed)
            {
                if (nodeStatus.Status == ListNodeState.Closed)
                {
                    // update node with quantity of items
                    IFirmwaresSummaryByType infoByType = FirmwaresService.GetFirmwaresSummaryByType();
                    IFirmwareListItemMultiLevel itemFolder = GenerateFirmwareNodeListItem(nodeType, infoByType);

                    // Update bufferItem node type
                    UpdateRecord(itemFolder);

                    nodeItem = itemFolder;
                }

                SetExtraDataToFirmwareNode(nodeItem);
            }

            // A Closed node's row was just rebuilt with the count from the summary, so only other
            // states are incremented by hand.
            if (nodeStatus.Status != ListNodeState.Closed)
            {
                nodeItem.NumFirmwares = nodeItem.NumFirmwares + 1;
            }

            // Only an opened node shows its children as rows, so only then does the list total
            // grow here.
            if (nodeStatus.Status == ListNodeState.Opened)
            {
                TotalRecords = TotalRecords + 1;
            }

            // Update buffer with the node open.
            int posNode = FindPosNode(nodeItem);

            // Not Visible. Update position
            if (posNode < Position || posNode >= Position + NumVisibleItems)
            {
                // posNode is the node's flattened row; when it is outside the current window the
                // list jumps to start at that row, capped at TotalRecords - NumVisibleItems.
                Position = Math.Min(TotalRecords - NumVisibleItems, Math.Max(1, posNode));
            }

            // An open node is closed first so its sub-buffer is cleared before OpenNode appends
            // the reloaded children.
            if (nodeStatus.Status == ListNodeState.Opened)
            {
                this.CloseNode(nodeItem);
            }

            // The node is reopened on its last children. For example, with 121 firmwares,
            // BufferSize 50 and 20 visible rows, the range is 71..121 and the child position is
            // 101.
            OpenNode(Math.Max(1, nodeStatus.NumSubItems - BufferInfo.BufferSize), nodeStatus.NumSubItems, nodeItem, Math.Max(nodeStatus.NumSubItems - NumVisibleItems, 1), false);
            // The returned row is the last child of the freshly loaded range.
            IFirmwareListItemMultiLevel lastItem = GetLastItem(nodeItem.SubBufferItems.Items);

            // Update position so the node's items are shown
            int posItem = FindPosItemInVisibleItems(nodeType, nodeID);
            // When the node and its children run past the bottom of the screen, the list scrolls
            // by the overflow: the node at visible index 3 with 30 children and 20 visible rows
            // moves Position forward by 3 + 30 + 1 - 20 = 14, and a trailing ghost row adds one
            // more.
            if (posItem >= 0 && posItem + nodeStatus.NumSubItems >= NumVisibleItems)
            {
                if (LastItemIsGhostItem() == true)
                {
                    Position = Math.Max(1, Position + (posItem + nodeStatus.NumSubItems + 2 - NumVisibleItems));
                }
                else
                {
                    Position = Math.Max(1, Position + (posItem + nodeStatus.NumSubItems + 1 - NumVisibleItems));
                }
            }
            else
            {
                // Otherwise Position comes from the row of the node's last child (FindPosNode with
                // its children counted), placing that row at the bottom of the screen, or one row
                // higher when a ghost row trails the list.
                int posAbsoluteNode = FindPosNode(nodeItem, true);
                if (LastItemIsGhostItem() == true)
                {
                    Position = Math.Max(1, posAbsoluteNode - NumVisibleItems + 2);
                }
                else
                {
                    Position = Math.Max(1, posAbsoluteNode - NumVisibleItems + 1);
                }
            }

            TotalRecords++;
            TotalRecords--;
            // The operation is marked as a position change only after all counts and positions
            // have been settled.
            this.Operation = ListOperation.Position;

            return lastItem;
        }

        /// <summary>
        /// The FindPosNode
        /// </summary>
        /// <param name="nodeItem">The nodeItem<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <param name="addSubItems">The addSubItems<see cref="bool"/></param>
        /// <returns>The <see cref="int"/></returns>
        public int FindPosNode(IFirmwareListItemMultiLevel nodeItem, bool addSubItems = false)
        {
            // Returns the 1-based flattened row of nodeItem: every opened node before it adds its
            // firmware count, and with addSubItems the node's own count is added too, giving its
            // last child's row. With A closed, B opened with 10 and C, C is row 13; B with
            // addSubItems is 12. The node must be in BufferItems, since the loop stops only on
            // reaching its index.
            int posNodeBufferItems = FindPosInBufferItems(nodeItem);
            int posAbsoluteNode = 1;
            for (int pos = 1; true; pos++)
            {
                IFirmwareListItemMultiLevel item = FindItemInBufferItems(pos);
                if (item.FirmwareListItem.NodeState == ListNodeState.Opened)
                {
                    if (addSubItems == true || pos < posNodeBufferItems)
                    {
                        posAbsoluteNode = posAbsoluteNode + item.NumFirmwares;
                    }
                }

                posAbsoluteNode++;
                if (posNodeBufferItems == pos)
                {
                    break;
                }
            }

            return posAbsoluteNode - 1;
        }

        /// <summary>
        /// The FindItemInVisibleItems
        /// </summary>
        /// <param name="selectedItem">The selectedItem<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        public IFirmwareListItemMultiLevel FindItemInVisibleItems(IFirmwareListItemMultiLevel selectedItem)
        {
            // Matches on item type and ID, not on object identity.
            return FindItemInVisibleItems(selectedItem.FirmwareListItem.ItemType, selectedItem.FirmwareListItem.ID);
        }

        /// <summary>
        /// The FindPosItemInVisibleItems
        /// </summary>
        /// <param name="selectedItem">The selectedItem<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="int"/></returns>
        public int FindPosItemInVisibleItems(IFirmwareListItemMultiLevel selectedItem)
        {
            return FindPosItemInVisibleItems(selectedItem.FirmwareListItem.ItemType, selectedItem.FirmwareListItem.ID);
        }

        /// <summary>
        /// The FindPosItemInVisibleItems
        /// </summary>
        /// <param name="itemType">The itemType<see cref="FirmwareListItemType"/></param>
        /// <param name="id">The id<see cref="int"/></param>
        /// <returns>The <see cref="int"/></returns>
        public int FindPosItemInVisibleItems(FirmwareListItemType itemType, int id)
        {
            // Returns the 0-based index in VisibleItems, or -1 when the row is absent or there is
            // no visible list.
            if (VisibleItems == null)
            {
                return -1;
            }

            for (int i = 0; i < VisibleItems.Count; i++)
            {
                if (VisibleItems[i].FirmwareListItem.ItemType == itemType && VisibleItems[i].FirmwareListItem.ID == id)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// The IsLastVisibleItemFromNodeGreaterThanOne
        /// </summary>
        /// <param name="item">The item<see cref="IFirmware"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool IsLastVisibleItemFromNodeGreaterThanOne(IFirmware item)
        {
            // True when the node's last visible child lies beyond the first and equals the 1-based
            // sub-buffer index of the firmware with this ID.
            FirmwareListItemType nodeType = GetFirmwareNodeType(item.FirmwareType);
            int nodeID = NodeTypeToID(nodeType);

            IFirmwareListItemMultiLevel nodeItem = FindItemInBufferItems(nodeType, nodeID);
            return nodeItem.VisibleTo > 1 && nodeItem.VisibleTo == FindItemInnode(nodeItem, item.ID);
        }

        /// <summary>
        /// The RemoveItemFromNode
        /// </summary>
        /// <param name="item">The item<see cref="object"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        public IFirmwareListItemMultiLevel RemoveItemFromNode(object item)
        {
            // Removes a deleted firmware from its node and returns the row to select next, or
            // null. The manager and basic-info counts drop first; what else changes depends on
            // whether the node is in the top-level buffer and whether it is open.
            try
            {
                // Locate node
                IFirmwareListItemMultiLevel removedObject = null;

                // item is a list row wrapping an IFirmware; either cast throws for other types,
                // and the exception ends in the catch below.
                IFirmwareListItem firmwareItem = (IFirmwareListItem)item;
                FirmwareListItemType nodeType = GetFirmwareNodeType(((IFirmware)firmwareItem.Item).FirmwareType);
                int nodeID = NodeTypeToID(nodeType);

                ILoadOnDemandControllerNodeStatus nodeStatus = LoadOnDemandControllerNodeManager.FindNode(nodeID);
                if (nodeStatus == null)
                {
                    return null;
                }

                nodeStatus.NumSubItems = nodeStatus.NumSubItems - 1;

                // Remove item from basic info item
                IBasicInfoFirmwareListItemMultiLevel basicInfo;
                basicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(nodeType, nodeID);
                if (basicInfo == null)
                {
                    return null;
                }

                basicInfo.NumFirmwares = basicInfo.NumFirmwares - 1;

                // Update node folder
                IFirmwareListItemMultiLevel nodeItem;

                nodeItem = FindItemInBufferItems(nodeType, nodeID);

                // For a node outside the top-level buffer, states become Closed when the count
                // reaches zero, the list total drops by one, and when the last selection is at or
                // above the current position, Position is stepped back by one through
                // SetPositionWithoutChanged.
                if (nodeItem == null)
                {
                    if (nodeStatus.NumSubItems == 0 && nodeStatus.Status == ListNodeState.Opened)
                    {
                        nodeStatus.Status = ListNodeState.Closed;
                    }

                    if (basicInfo.NumFirmwares == 0 && basicInfo.NodeState == ListNodeState.Opened)
                    {
                        basicInfo.NodeState = ListNodeState.Closed;
                    }

                    TotalRecords--;
                    if (LastSelectedPosition <= Position)
                    {
                        SetPositionWithoutChanged = Position - 1;
                    }

                    return null;
                }

                nodeItem.NumFirmwares = nodeItem.NumFirmwares - 1;

                // Only an opened node holds child rows to remove; a Closed or Collapsed node
                // returns null once the counts are lowered.
                if (nodeStatus.Status != ListNodeState.Closed && nodeStatus.Status != ListNodeState.Collapsed)
                {
                    // A fresh row is built only to supply the item type and ID for the lookup; the
                    // row actually removed is the instance found in VisibleItems.
                    IFirmwareListItem itemResult = new global::UIModel.ElectronicProducts.Firmwares.FirmwareListItem(ClassFactory, (IFirmware)firmwareItem.Item);
                    removedObject = new UIModel.FirmwareList.FirmwareListItemMultiLevel(ClassFactory, itemResult);

                    removedObject = FindItemInVisibleItems(removedObject.FirmwareListItem.ItemType, removedObject.FirmwareListItem.ID);

                    int removedItemPos = -1;
                    bool removedInVisibleItems = false;
                    if (removedObject != null)
                    {
                        removedItemPos = FindPosItemInVisibleItems(removedObject);
                        VisibleItems.RemoveAt(removedItemPos);
                        removedInVisibleItems = true;
                    }

                    // FindItemInnode is 1-based, so the 0-based Items index is one less.
                    int nodeItemPos = FindItemInnode(nodeItem, ((IFirmware)firmwareItem.Item).ID);
                    if (nodeItemPos >= 0)
                    {
                        nodeItem.SubBufferItems.Items.RemoveAt(nodeItemPos - 1);
                    }

                    // The node stays Opened while any loaded child remains and becomes Closed when
                    // no loaded child is left.
                    if (nodeItem.SubBufferItems.Count() > 0)
                    {
                        nodeStatus.Status = ListNodeState.Opened;
                    }
                    else
                    {
                        nodeStatus.Status = ListNodeState.Closed;
                    }

                    LoadOnDemandControllerNodeManager.UpdateNode(nodeID, nodeStatus);

                    // A new node row holding the remaining loaded count carries the state;
                    // UpdateRecord with onlyStatusNode copies only that state onto the existing
                    // rows.
                    IFirmwareListItemMultiLevel itemNodeToAdd = GenerateFirmwareNodeListItem(nodeType, nodeItem.SubBufferItems.Count());
                    itemNodeToAdd.FirmwareListItem.NodeState = nodeStatus.Status;
                    UpdateRecord(itemNodeToAdd, true);

                    // One fewer child is visible only when the removed row was actually on screen.
                    if (removedInVisibleItems)
                    {
                        nodeItem.VisibleTo--;
                    }

                    // The child window loses one row at the bottom, matching the shorter
                    // sub-buffer.
                    basicInfo.BufferInfo.TotalRecords--;
                    basicInfo.BufferInfo.BufferBottom--;

                    RefreshRemoveItemFromNode(removedInVisibleItems);

                    // Next selection: the node if the firmware was not among the loaded children;
                    // else the child now at the removed index (removing child 3 of 5 selects
                    // former child 4); else the new last child; else the node, scrolling to its
                    // top-level index when it is off screen.
                    if (nodeItemPos < 0)
                    {
                        return nodeItem;
                    }
                    else
                    {
                        if (nodeItemPos <= nodeItem.SubBufferItems.Count() && nodeItemPos > 0)
                        {
                            return nodeItem.SubBufferItems.Items[nodeItemPos - 1];
                        }
                        else
                        {
                            if (nodeItem.SubBufferItems.Count() > 0)
                            {
                                return nodeItem.SubBufferItems.Items[nodeItem.SubBufferItems.Count() - 1];
                            }
                            else
                            {
                                if (FindItemInVisibleItems(nodeItem) == null)
                                {
                                    int posInBufferItems = FindPosInBufferItems(nodeItem);
                                    if (posInBufferItems > 0)
                                    {
                                        Position = posInBufferItems;
                                        Operation = ListOperation.Position;
                                    }
                                }

                                return nodeItem;
                            }
                        }
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                // Any failure is shown and logged, and the method then returns null.
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                GeneralExceptionUtilsFacade.LogException(e);
            }

            return null;
        }

        /// <summary>
        /// The FindItemInnode
        /// </summary>
        /// <param name="nodeItem">The nodeItem<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <param name="id">The id<see cref="int"/></param>
        /// <returns>The <see cref="int"/></returns>
        private int FindItemInnode(IFirmwareListItemMultiLevel nodeItem, int id)
        {
            // Returns the 1-based index of the loaded child with this ID, or -1; only the ID is
            // compared.
            for (int i = 1; i <= nodeItem.SubBufferItems.Count(); i++)
            {
                if (nodeItem.SubBufferItems.GetItem(i).FirmwareListItem.ID == id)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// The SubscribeToMessages
        /// </summary>
        private void SubscribeToMessages()
        {
            // Open and close requests coming from node rows arrive through this message.
            MessageManager.Subscribe<StatusChangedForNodeInFirmwareListMessage>(OnStatusChangedForNodeInFirmwareList);
        }

        /// <summary>
        /// The UnsubscribeFromMessages
        /// </summary>
        private void UnsubscribeFromMessages()
        {
            MessageManager.Unsubscribe<StatusChangedForNodeInFirmwareListMessage>(OnStatusChangedForNodeInFirmwareList);
        }

        /// <summary>
        /// The GenerateFirmwareNodeListItems
        /// </summary>
        /// <returns>The <see cref="List{IFirmwareListItemMultiLevel}"/></returns>
        private List<IFirmwareListItemMultiLevel> GenerateFirmwareNodeListItems()
        {
            // One summary call supplies the counts for all five nodes; the order of this list sets
            // the top-level order of the list.
            IFirmwaresSummaryByType summaryByType = FirmwaresService.GetFirmwaresSummaryByType();
            List<IFirmwareListItemMultiLevel> items = new List<IFirmwareListItemMultiLevel>()
            {
                GenerateFirmwareNodeListItem(FirmwareListItemType.UserSmartKeyASIC1Type, summaryByType),
                GenerateFirmwareNodeListItem(FirmwareListItemType.CaptureSmartKeyASIC2Type, summaryByType),
                GenerateFirmwareNodeListItem(FirmwareListItemType.CaptureSmartKeyASIC2CylinderType, summaryByType),
                GenerateFirmwareNodeListItem(FirmwareListItemType.WallReaderPDType, summaryByType),
                GenerateFirmwareNodeListItem(FirmwareListItemType.MobileReaderPDType, summaryByType)
            };
            return items;
        }

        /// <summary>
        /// The GenerateFirmwareNodeListItem
        /// </summary>
        /// <param name="nodeType">The nodeType<see cref="FirmwareListItemType"/></param>
        /// <param name="summaryInfo">The summaryInfo<see cref="IFirmwaresSummaryByType"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        private IFirmwareListItemMultiLevel GenerateFirmwareNodeListItem(FirmwareListItemType nodeType, IFirmwaresSummaryByType summaryInfo)
        {
            int numNodeItems = 0;
            // Each node type takes one field of the summary; any other type gets 0 firmwares.
            switch (nodeType)
            {
                case FirmwareListItemType.UserSmartKeyASIC1Type:
                    numNodeItems = summaryInfo.ASIC2_SystemKeys;
                    break;
                case FirmwareListItemType.CaptureSmartKeyASIC2CylinderType:
                    numNodeItems = summaryInfo.ASIC2_Cylinders;
                    break;
                case FirmwareListItemType.CaptureSmartKeyASIC2Type:
                    numNodeItems = summaryInfo.ASIC2_Keys;
                    break;
                case FirmwareListItemType.MobileReaderPDType:
                    numNodeItems = summaryInfo.MobilePD;
                    break;
                case FirmwareListItemType.WallReaderPDType:
                    numNodeItems = summaryInfo.WallPD;
                    break;
            }

            return GenerateFirmwareNodeListItem(nodeType, numNodeItems);
        }

        /// <summary>
        /// The GenerateFirmwareNodeListItem
        /// </summary>
        /// <param name="nodeType">The nodeType<see cref="FirmwareListItemType"/></param>
        /// <param name="numFirmwares">The numFirmwares<see cref="int"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        private IFirmwareListItemMultiLevel GenerateFirmwareNodeListItem(FirmwareListItemType nodeType, int numFirmwares)
        {
            // The node's ID is the fixed number for its type, the same one used by the node
            // manager and BasicInfoItems.
            FirmwareListItemNode nodeItem = new global::UIModel.ElectronicProducts.Firmwares.FirmwareListItemNode(ClassFactory, nodeType, NodeTypeToID(nodeType));
            IFirmwareListItemMultiLevel firmwareItem = new UIModel.FirmwareList.FirmwareListItemMultiLevel(ClassFactory, nodeItem);
            firmwareItem.NumFirmwares = numFirmwares;
            // Only a node with firmwares is set Collapsed; an empty node keeps whatever state the
            // node item is created with.
            if (firmwareItem.NumFirmwares > 0)
            {
                nodeItem.NodeState = ListNodeState.Collapsed;
            }

            // Commands and reset visible bounds are applied to every generated node row, including
            // ones rebuilt later.
            SetExtraDataToFirmwareNode(firmwareItem);
            return firmwareItem;
        }

        /// <summary>
        /// The GenerateFirwmareListSubItems
        /// </summary>
        /// <param name="rangeInfo">The rangeInfo<see cref="IFirmwaresRangeInformation"/></param>
        /// <returns>The <see cref="List{IFirmwareListItemMultiLevel}"/></returns>
        private List<IFirmwareListItemMultiLevel> GenerateFirwmareListSubItems(IFirmwaresRangeInformation rangeInfo)
        {
            // Wraps each firmware of the fetched range in a list row and then a multi-level row,
            // keeping service order.
            List<IFirmwareListItemMultiLevel> groupListItems = new List<IFirmwareListItemMultiLevel>();
            for (int i = 0; i < rangeInfo.Firmwares.Count; i++)
            {
                IFirmwareListItem fglItemResult = new global::UIModel.ElectronicProducts.Firmwares.FirmwareListItem(ClassFactory, rangeInfo.Firmwares[i]);
                IFirmwareListItemMultiLevel fglItem = new UIModel.FirmwareList.FirmwareListItemMultiLevel(ClassFactory, fglItemResult);
                groupListItems.Add(fglItem);
            }

            return groupListItems;
        }

        /// <summary>
        /// The GenerateFirwmareListSubItems
        /// </summary>
        /// <param name="rangeInfo">The rangeInfo<see cref="IFirmwaresRangeInformation"/></param>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        private void GenerateFirwmareListSubItems(IFirmwaresRangeInformation rangeInfo, IFirmwareListItemMultiLevel item)
        {
            // Appends to the existing sub-buffer without clearing it, so a reload has to start
            // from an empty sub-buffer, as CloseNode leaves it.
            for (int i = 0; i < rangeInfo.Firmwares.Count; i++)
            {
                IFirmwareListItem fglItemResult = new global::UIModel.ElectronicProducts.Firmwares.FirmwareListItem(ClassFactory, rangeInfo.Firmwares[i]);
                IFirmwareListItemMultiLevel fglItem = new UIModel.FirmwareList.FirmwareListItemMultiLevel(ClassFactory, fglItemResult);
                item.SubBufferItems.AddItem(fglItem);
            }
        }

        /// <summary>
        /// The SetupCommands
        /// </summary>
        private void SetupCommands()
        {
            // Two command instances are shared by every node row; only the parameter objects
            // differ per row.
            _CmdChangeNodeState = ClassFactoryCommands.ResolveCommandFirmwareListChangeNodeState();
            _CmdCreateFirmware = ClassFactoryCommands.ResolveCommandFirmwareListCreateFirmware();
        }

        /// <summary>
        /// The SetExtraDataToFirmwareNode
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        private void SetExtraDataToFirmwareNode(IFirmwareListItemMultiLevel item)
        {
            // Fresh parameter objects bind each shared command to this row, and the create command
            // also carries the authorization flag; Refresh runs after each assignment and the
            // row's visible bounds are reset to 0.
            ICmdParamsFirmwareListChangeNodeState cmdChangeNodeStateParams = ClassFactoryCommands.ResolveCommandParameterFirmwareListChangeNodeState();
            ICmdParamsFirmwareListCreateFirmware cmdCreateFirmwareParams = ClassFactoryCommands.ResolveCommandParameterFirmwareListCreateFirmware();
            cmdChangeNodeStateParams.FirmwareListItemMultiLevel = item;
            cmdCreateFirmwareParams.SelectedItem = item;
            cmdCreateFirmwareParams.IsAuthorized = _isAuthorizedToCreate;
            item.FirmwareListItem.CmdChangeNodeState = _CmdChangeNodeState;
            item.FirmwareListItem.CmdParamsChangeNodeState = cmdChangeNodeStateParams;
            item.FirmwareListItem.CmdChangeNodeState.Refresh();
            item.FirmwareListItem.CmdCreateFirmware = _CmdCreateFirmware;
            item.FirmwareListItem.CmdParamsCreateFirmware = cmdCreateFirmwareParams;
            item.FirmwareListItem.CmdCreateFirmware.Refresh();
            item.VisibleFrom = 0;
            item.VisibleTo = 0;
            item.NumFirmwares = item.NumFirmwares;
        }

        /// <summary>
        /// The OnStatusChangedForNodeInFirmwareList
        /// </summary>
        /// <param name="msg">The msg<see cref="StatusChangedForNodeInFirmwareListMessage"/></param>
        private void OnStatusChangedForNodeInFirmwareList(StatusChangedForNodeInFirmwareListMessage msg)
        {
            // The message is handled only when the node manager knows the row's ID; otherwise it
            // is ignored entirely.
            ILoadOnDemandControllerNodeStatus loadOnDemandControllerNodeStatus = LoadOnDemandControllerNodeManager.FindNode(msg.ItemMultiLevel.FirmwareListItem.ID);
            if (loadOnDemandControllerNodeStatus != null)
            {
                loadOnDemandControllerNodeStatus.Status = msg.NewStatus;
                // For a type node the new state opens or closes it before the row is written back.
                if (ItIsFirmwareNode(msg.ItemMultiLevel) == true)
                {
                    FirmwareNodeStatusChanged(msg);
                }

                // The new state is set on the message's row, that row replaces the matching rows,
                // and a FirmwareNodeSelectedMessage then selects it.
                msg.ItemMultiLevel.FirmwareListItem.NodeState = msg.NewStatus;
                UpdateRecord(msg.ItemMultiLevel);

                // Select Item In Firmware List.
                ClassFactory.Managers.MessageManager().Send(new FirmwareNodeSelectedMessage(msg.ItemMultiLevel));
            }
        }

        /// <summary>
        /// The FirmwareNodeStatusChanged
        /// </summary>
        /// <param name="msg">The msg<see cref="StatusChangedForNodeInFirmwareListMessage"/></param>
        private void FirmwareNodeStatusChanged(StatusChangedForNodeInFirmwareListMessage msg)
        {
            msg.ItemMultiLevel.FirmwareListItem.NodeState = msg.NewStatus;

            // Collapsed closes the node; any other new state opens it on children 1..BufferSize at
            // child position 1, adding them to the total.
            if (msg.NewStatus == ListNodeState.Collapsed)
            {
                this.CloseNode(msg.ItemMultiLevel);
                return;
            }

            this.OpenNode(1, BufferInfo.BufferSize, msg.ItemMultiLevel, 1);
        }

        /// <summary>
        /// The CloseNode
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        private void CloseNode(IFirmwareListItemMultiLevel item)
        {
            try
            {
                // Closes a node: removes its children from VisibleItems, clears its sub-buffer,
                // lowers TotalRecords by its firmware count and refills the freed rows from the
                // top-level buffer, scrolling back when the list would end early.
                item.FirmwareListItem.NodeState = ListNodeState.Collapsed;
                int pos = FindPosItemInVisibleItems(item);
                // The basic-info entry gets a fresh window and becomes Collapsed or Closed by its
                // count.
                IBasicInfoFirmwareListItemMultiLevel basicInfo = ResetBasicInfo(item.FirmwareListItem.ItemType, item.FirmwareListItem.ID);

                int numItems = 0;

                // Search for the children of this item (FirmwareListItemType) in visibleItems
                if (pos < 0)
                {
                    // The node row is off screen, so any of its children shown head VisibleItems;
                    // matching rows are removed from index 0 and counted.
                    int iCount = VisibleItems.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        if (VisibleItems[0] != null)
                        {
                            if (!ItIsFirmwareNode(VisibleItems[0]) && NodeTypeToID(VisibleItems[0].FirmwareListItem.ItemType) == item.FirmwareListItem.ID)
                            {
                                numItems++;
                                VisibleItems.RemoveAt(0);
                            }
                        }
                    }
                }
                else
                {
                    // The children follow the node row, and only the rows below it can hold them.
                    // For example, the node at index 3 with 40 children and 20 visible rows
                    // removes min(40, 16) = 16 rows, each at index 4.
                    numItems = Math.Min(item.SubBufferItems.Count(), NumVisibleItems - pos - 1);

                    // delete items from visibleItems
                    for (int i = 1; i <= numItems; i++)
                    {
                        int posLast = VisibleItems.Count - 1;
                        if (pos + 1 <= posLast)
                        {
                            VisibleItems.RemoveAt(pos + 1);
                        }
                    }
                }

                item.SubBufferItems.Clear();
                item.VisibleFrom = 0;
                item.VisibleTo = 0;

                // Adjust buffer
                if (numItems == 0)
                {
                    // Nothing was removed, so no rows need refilling and only the total changes.
                    TotalRecords = Math.Max(0, TotalRecords - basicInfo.NumFirmwares);
                    return;
                }

                int posFromBuffer = -1;
                int posNode = -1;
                // Refilling continues from what is now the last row: if it is a child, more
                // children of its node are appended after those still shown; if it is a node with
                // loaded children, its children are appended from the first. posFromBuffer becomes
                // that node's top-level index.
                if (VisibleItems.Count() > 0 && numItems > 0)
                {
                    IFirmwareListItemMultiLevel itemLastVisibleItem = VisibleItems[VisibleItems.Count() - 1];
                    if (!ItIsFirmwareNode(itemLastVisibleItem))
                    {
                        int idLastNode = NodeTypeToID(itemLastVisibleItem.FirmwareListItem.ItemType);
                        posNode = FindPosItemInVisibleItems(IDToNodeFirmwareListItemType(idLastNode), idLastNode);
                        int countNode = this.GetNumVisibleFirmwareForNode(posNode);
                        IFirmwareListItemMultiLevel itemNode = VisibleItems[posNode];
                        this.InsertSubItemsInVisibleItems(VisibleItems.Count() + 1, itemNode, countNode + 1);
                        posFromBuffer = BufferItems.IndexOf(VisibleItems[posNode]);
                    }
                    else
                    {
                        posFromBuffer = BufferItems.IndexOf(VisibleItems[VisibleItems.Count() - 1]);
                        if (GetNumSubItems(itemLastVisibleItem) > 0)
                        {
                            this.InsertSubItemsInVisibleItems(VisibleItems.Count() + 1, itemLastVisibleItem, 1);
                        }
                    }
                }
                else
                {
                    // FindPosInBufferItems is 1-based, so subtracting one gives the closed node's
                    // 0-based index; the increment below then moves past it.
                    posFromBuffer = FindPosInBufferItems(item) - 1;
                }

                if (IsThereFreeSpaceInVisibleItems() == false)
                {
                    // Each early exit still lowers TotalRecords by the node's firmware count,
                    // never below 0.
                    TotalRecords = Math.Max(0, TotalRecords - basicInfo.NumFirmwares);
                    return;
                }

                if (posFromBuffer < 0)
                {
                    TotalRecords = Math.Max(0, TotalRecords - basicInfo.NumFirmwares);
                    return;
                }

                // posFromBuffer now points at the first top-level row not yet shown.
                posFromBuffer++;
                if (posFromBuffer >= BufferItems.Count())
                {
                    // With no further top-level rows the list is at its end; if it is scrolled, it
                    // moves back by the removed rows, limited by the remaining total, using the
                    // WithoutChanged setters and MoveList, and both changes are then raised by
                    // name.
                    if (Position <= 1)
                    {
                        TotalRecords = Math.Max(0, TotalRecords - basicInfo.NumFirmwares);
                        return;
                    }
                    else
                    {
                        int movePosition = (int)Math.Min(numItems, TotalRecords + basicInfo.NumFirmwares - posFromBuffer) * -1;
                        SetTotalRecordsWithoutChanged = Math.Max(0, TotalRecords - basicInfo.NumFirmwares);
                        SetPositionWithoutChanged = Position + movePosition;
                        MoveList(movePosition, true, true, false);
                        BufferInfo.Position = (int)Position;
                        Changed("Position");
                        Changed("TotalRecords");
                    }
                }
                else
                {
                    TotalRecords = Math.Max(0, TotalRecords - basicInfo.NumFirmwares);
                }

                // fill visibleItems with items from bufferItems
                bool continueWhile = true;
                // Top-level rows are appended, each followed by its loaded children, until the
                // screen is full or the buffer runs out.
                while (continueWhile)
                {
                    if (IsThereFreeSpaceInVisibleItems() == false)
                    {
                        continueWhile = false;
                    }

                    if (posFromBuffer >= BufferItems.Count())
                    {
                        continueWhile = false;
                    }

                    if (continueWhile)
                    {
                        this.InsertItemInVisibleItems(VisibleItems.Count() + 1, BufferItems[posFromBuffer]);
                    }

                    posFromBuffer++;
                }

                // At the end of the list
                if (IsThereFreeSpaceInVisibleItems() && Position > 1)
                {
                    // Rows still free with the list scrolled: it moves back by the free rows, at
                    // most Position - 1; Position 8 with 5 free rows moves by -5.
                    int movePosition = (int)Math.Min(Position - 1, NumVisibleItems - VisibleItems.Count()) * -1;
                    SetPositionWithoutChanged = Position + movePosition;
                    MoveList(movePosition, true, false, false);
                }
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                GeneralExceptionUtilsFacade.LogException(e);
            }
        }

        /// <summary>
        /// The OpenNode
        /// </summary>
        /// <param name="fromRange">The fromRange<see cref="int"/></param>
        /// <param name="toRange">The toRange<see cref="int"/></param>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <param name="position">The position<see cref="int"/></param>
        /// <param name="reopenNode">The reopenNode<see cref="bool"/></param>
        private void OpenNode(int fromRange, int toRange, IFirmwareListItemMultiLevel item, int position, bool reopenNode = false)
        {
            // Fetches children fromRange..toRange of the node from the service and installs them
            // as its sub-buffer, updating manager, basic info and visible rows.
            try
            {
                IBasicInfoFirmwareListItemMultiLevel basicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(item.FirmwareListItem.ItemType, item.FirmwareListItem.ID);
                IFirmwaresRangeInformation rangeInfo = FirmwaresService.GetFirmwaresRangeByType(FirmwareListItemTypeToFirmwareType(item.FirmwareListItem.ItemType), fromRange, toRange);

                // The service total must equal the cached firmware count; otherwise the list is
                // out of date, ConcurrencyErrorDetected is set, a ConcurrencyListException is
                // shown and logged, and nothing else changes.
                if (rangeInfo.TotalFirmwares != basicInfo.NumFirmwares)
                {
                    this.ConcurrencyErrorDetected = true;
                    ConcurrencyListException ex = new ConcurrencyListException(null);
                    GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
                    GeneralExceptionUtilsFacade.LogException(ex);
                    return;
                }

                // A reopen leaves TotalRecords alone because those children were already counted.
                if (!reopenNode)
                {
                    TotalRecords = TotalRecords + rangeInfo.TotalFirmwares;
                    TotalRecords = TotalRecords + 1;
                    TotalRecords = TotalRecords - 1;
                }

                GenerateFirwmareListSubItems(rangeInfo, item);

                // The node manager must already know the node; its status becomes Opened with the
                // service count.
                ILoadOnDemandControllerNodeStatus nodeStatus = LoadOnDemandControllerNodeManager.FindNode(item.FirmwareListItem.ID);
                nodeStatus.NumSubItems = rangeInfo.TotalFirmwares;
                nodeStatus.Status = ListNodeState.Opened;
                LoadOnDemandControllerNodeManager.UpdateNode(item.FirmwareListItem.ID, nodeStatus);
                basicInfo.NodeState = ListNodeState.Opened;
                // The window records the loaded range: BufferTop is fromRange and BufferBottom is
                // toRange capped by the count, so a request for 1..50 with 30 firmwares gives
                // 1..30.
                basicInfo.NumFirmwares = rangeInfo.TotalFirmwares;
                basicInfo.BufferInfo.Position = position;
                basicInfo.BufferInfo.BufferTop = fromRange;
                basicInfo.BufferInfo.BufferBottom = Math.Min(toRange, basicInfo.NumFirmwares);
                basicInfo.BufferInfo.TotalRecords = (double)basicInfo.NumFirmwares;
                var thresholds = CalculateBufferThresholds(basicInfo.BufferInfo.Position, basicInfo.BufferInfo.BufferSize, (int)basicInfo.BufferInfo.TotalRecords, 0);
                basicInfo.BufferInfo.BufferTopThreshold = thresholds.Item1;
                basicInfo.BufferInfo.BufferBottomThreshold = thresholds.Item2;

                // Children are put on screen only when the node row itself is visible.
                int posOfDetail = FindPosItemInVisibleItems(item);
                if (posOfDetail >= 0 && posOfDetail < NumVisibleItems)
                {
                    // Children shown are the room below the node row, capped by the count, and the
                    // tail of VisibleItems is trimmed to make that room. For example, the node at
                    // index 4, 20 visible rows and 100 firmwares shows 15 children at indexes
                    // 5..19.
                    int numItems = Math.Min(NumVisibleItems - (posOfDetail + 1), rangeInfo.TotalFirmwares);

                    // Make space for the new item in with From = 1 and To = NumFirmwaresToPopulate
                    while (VisibleItems.Count() + numItems > NumVisibleItems)
                    {
                        VisibleItems.RemoveAt(VisibleItems.Count() - 1);
                    }

                    // Visible From = 1 and To = NumFirmwaresToPopulate
                    for (int posItem = 1; posItem <= numItems; posItem++)
                    {
                        // The inserted children are the first ones of the loaded sub-buffer, and
                        // the node's bounds become 1..numItems.
                        IFirmwareListItemMultiLevel itemChild = item.SubBufferItems.GetItem(posItem);
                        VisibleItems.Insert(posOfDetail + posItem, itemChild);
                    }

                    item.VisibleFrom = 1;
                    item.VisibleTo = numItems;
                }

                item.FirmwareListItem.NodeState = ListNodeState.Opened;
            }
            catch (Exception)
            {
                // Failures are reported once through the shared Error flag, as in LoadData, and
                // the node stays as it was before the failing step.
                if (!Error)
                {
                    Error = true;
                    Initializating = false;
                    Initialized = false;
                    SettingUXList = false;
                    ClassFactory.Dialogs.GenerateMessageDialog().ShowError(Strings.StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingFirmwaresList);
                    ClassFactory.Managers.MessageManager().Send(new MessagesManager.Messages.FrameManager.ShowFrameMessage(Types.Views.FrameType.Workspace));
                }
            }
        }

        /// <summary>
        /// The FindItemInVisibleItems
        /// </summary>
        /// <param name="itemType">The itemType<see cref="FirmwareListItemType"/></param>
        /// <param name="id">The id<see cref="int"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        private IFirmwareListItemMultiLevel FindItemInVisibleItems(FirmwareListItemType itemType, int id)
        {
            // Returns the first row with this type and ID, or null.
            if (VisibleItems == null)
            {
                return null;
            }

            for (int i = 0; i < VisibleItems.Count; i++)
            {
                if (VisibleItems[i].FirmwareListItem.ItemType == itemType && VisibleItems[i].FirmwareListItem.ID == id)
                {
                    return VisibleItems[i];
                }
            }

            return null;
        }

        /// <summary>
        /// The InsertItemInVisibleItems
        /// </summary>
        /// <param name="pos">The pos<see cref="int"/></param>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        private void InsertItemInVisibleItems(int pos, IFirmwareListItemMultiLevel item)
        {
            // A pos beyond the current count appends the row instead of inserting it.
            if (pos > VisibleItems.Count())
            {
                VisibleItems.Add(item);
            }
            else
            {
                VisibleItems.Insert(pos, item);
            }

            // Loaded children of the inserted row follow it only while rows are still free.
            if (this.IsThereFreeSpaceInVisibleItems() == false)
            {
                return;
            }

            this.InsertSubItemsInVisibleItems(pos, item, 1);
        }

        /// <summary>
        /// The InsertSubItemsInVisibleItems
        /// </summary>
        /// <param name="posNode">The posNode<see cref="int"/></param>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <param name="fromFirmwarePos">The fromFirmwarePos<see cref="int"/></param>
        private void InsertSubItemsInVisibleItems(int posNode, IFirmwareListItemMultiLevel item, int fromFirmwarePos)
        {
            // numItems is the count of children from fromFirmwarePos on, so 10 children from
            // position 4 gives 7. Insertion stops once the screen is full, and the node's bounds
            // become 1 to the number inserted.
            int numItems = this.GetNumSubItems(item) - fromFirmwarePos + 1;
            if (numItems <= 0)
            {
                return;
            }

            bool continueWhile = true;
            int posBufferItems = 0;
            while (continueWhile && posBufferItems < numItems)
            {
                // Past the end of VisibleItems children are appended in sub-buffer order.
                if (posNode + fromFirmwarePos + posBufferItems > this.VisibleItems.Count)
                {
                    this.VisibleItems.Add(item.SubBufferItems.GetItem(fromFirmwarePos + posBufferItems));
                }
                else
                {
                    this.VisibleItems.Insert(posNode + fromFirmwarePos + posBufferItems, item.SubBufferItems.GetItem(posBufferItems));
                }

                if (this.IsThereFreeSpaceInVisibleItems() == false)
                {
                    continueWhile = false;
                }

                posBufferItems++;
            }

            item.VisibleFrom = 1;
            item.VisibleTo = posBufferItems;
        }

        /// <summary>
        /// The GetNumSubItems
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="int"/></returns>
        private int GetNumSubItems(IFirmwareListItemMultiLevel item)
        {
            // Loaded children count, 0 for a null row or one without a sub-buffer.
            if (item == null)
            {
                return 0;
            }

            if (item.SubBufferItems == null)
            {
                return 0;
            }

            return item.SubBufferItems.Count();
        }

        /// <summary>
        /// The GetNumVisibleFirmwareForNode
        /// </summary>
        /// <param name="posNodeInVisibleItems">The posNodeInVisibleItems<see cref="int"/></param>
        /// <returns>The <see cref="int"/></returns>
        private int GetNumVisibleFirmwareForNode(int posNodeInVisibleItems)
        {
            // Counts the non-node rows directly after the given index, stopping at the next type
            // node or the end; an index past the end gives 0.
            if (posNodeInVisibleItems >= VisibleItems.Count())
            {
                return 0;
            }

            int numSubItems = 0;
            IFirmwareListItemMultiLevel item = VisibleItems[posNodeInVisibleItems];
            bool continueWhile = true;
            for (int posItem = posNodeInVisibleItems + 1; continueWhile && posItem < VisibleItems.Count(); posItem++)
            {
                if (ItIsFirmwareNode(VisibleItems[posItem]) == false)
                {
                    numSubItems++;
                }
                else
                {
                    continueWhile = false;
                }
            }

            return numSubItems;
        }

        /// <summary>
        /// The IsThereFreeSpaceInVisibleItems
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        private bool IsThereFreeSpaceInVisibleItems()
        {
            // True while VisibleItems is shorter than NumVisibleItems; every fill loop stops on
            // this.
            return VisibleItems.Count() < NumVisibleItems;
        }

        /// <summary>
        /// The HasChildren
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool HasChildren(IFirmwareListItemMultiLevel item)
        {
            // True only when children are loaded, not merely when the node has firmwares.
            if (item == null)
            {
                return false;
            }

            if (item.SubBufferItems == null)
            {
                return false;
            }

            return item.SubBufferItems.Count() > 0;
        }

        /// <summary>
        /// The HasParent
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool HasParent(IFirmwareListItemMultiLevel item)
        {
            // Decided by item type alone: any row that is not one of the five type nodes has a
            // parent.
            if (item == null)
            {
                return false;
            }

            return ItIsFirmwareNode(item) == false;
        }

        /// <summary>
        /// The IsNodeItem
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool IsNodeItem(IFirmwareListItemMultiLevel item)
        {
            // Unlike ItIsFirmwareNode, this tests for loaded children, so a collapsed type node
            // does not count here.
            if (item == null)
            {
                return false;
            }

            if (item.SubBufferItems == null)
            {
                return false;
            }

            return item.SubBufferItems.Count() > 0;
        }

        /// <summary>
        /// The GetItemTypeFromParent
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="FirmwareListItemType"/></returns>
        private FirmwareListItemType GetItemTypeFromParent(IFirmwareListItemMultiLevel item)
        {
            // Maps each firmware item type to its type node; anything else gives None, whose node
            // ID is 0.
            switch (item.FirmwareListItem.ItemType)
            {
                case FirmwareListItemType.CaptureSmartKeyASIC2Item:
                    return FirmwareListItemType.CaptureSmartKeyASIC2Type;
                case FirmwareListItemType.CaptureSmartKeyASIC2CylinderItem:
                    return FirmwareListItemType.CaptureSmartKeyASIC2CylinderType;
                case FirmwareListItemType.CaptureSmartKeyASIC1Item:
                    return FirmwareListItemType.UserSmartKeyASIC1Type;
                case FirmwareListItemType.WallReaderPDItem:
                    return FirmwareListItemType.WallReaderPDType;
                case FirmwareListItemType.MobileReaderPDItem:
                    return FirmwareListItemType.MobileReaderPDType;
            }

            return FirmwareListItemType.None;
        }

        /// <summary>
        /// The FindItemInBufferItems
        /// </summary>
        /// <param name="itemType">The itemType<see cref="FirmwareListItemType"/></param>
        /// <param name="itemID">The itemID<see cref="int"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        private IFirmwareListItemMultiLevel FindItemInBufferItems(FirmwareListItemType itemType, int itemID)
        {
            // Linear search of the top level by type and ID; null when absent.
            foreach (IFirmwareListItemMultiLevel item in BufferItems)
            {
                if (item.FirmwareListItem.ItemType == itemType && item.FirmwareListItem.ID == itemID)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// The FindItemInBufferItems
        /// </summary>
        /// <param name="pos">The pos<see cref="int"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        private IFirmwareListItemMultiLevel FindItemInBufferItems(int pos)
        {
            // pos is 1-based; null when the buffer is missing or empty or pos is past its end.
            if (BufferItems == null)
            {
                return null;
            }

            if (BufferItems.Count() <= 0)
            {
                return null;
            }

            if (pos > BufferItems.Count())
            {
                return null;
            }

            return BufferItems[pos - 1];
        }

        /// <summary>
        /// The FindChild
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <param name="pos">The pos<see cref="int"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        private IFirmwareListItemMultiLevel FindChild(IFirmwareListItemMultiLevel item, int pos)
        {
            // pos is a 1-based index into the loaded children, not an absolute child position.
            if (HasChildren(item) == false)
            {
                return null;
            }

            if (pos > item.SubBufferItems.Count())
            {
                return null;
            }

            return item.SubBufferItems.GetItem(pos);
        }

        /// <summary>
        /// The GetNextItemFromBufferItems
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        private IFirmwareListItemMultiLevel GetNextItemFromBufferItems(IFirmwareListItemMultiLevel item)
        {
            // The row after the match in the top level, or null at the end or when absent.
            if (BufferItems == null)
            {
                return null;
            }

            for (int i = 1; i <= BufferItems.Count(); i++)
            {
                if (BufferItems[i - 1].FirmwareListItem.ID == item.FirmwareListItem.ID && BufferItems[i - 1].FirmwareListItem.ItemType == item.FirmwareListItem.ItemType)
                {
                    if (i < BufferItems.Count())
                    {
                        return BufferItems[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The GetPreviousItemFromBufferItems
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        private IFirmwareListItemMultiLevel GetPreviousItemFromBufferItems(IFirmwareListItemMultiLevel item)
        {
            // The row before the match, or null for the first row or when absent.
            if (BufferItems == null)
            {
                return null;
            }

            for (int i = 1; i <= BufferItems.Count(); i++)
            {
                if (BufferItems[i - 1].FirmwareListItem.ID == item.FirmwareListItem.ID && BufferItems[i - 1].FirmwareListItem.ItemType == item.FirmwareListItem.ItemType)
                {
                    if (i > 1)
                    {
                        return BufferItems[i - 2];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The FindParent
        /// </summary>
        /// <param name="child">The child<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        private IFirmwareListItemMultiLevel FindParent(IFirmwareListItemMultiLevel child)
        {
            // The parent is found through the node type derived from the child's type, in
            // VisibleItems first and then in BufferItems, so the on-screen instance is preferred.
            FirmwareListItemType nodeType = GetItemTypeFromParent(child);
            int nodeID = NodeTypeToID(nodeType);

            IFirmwareListItemMultiLevel itemParent = FindItemInVisibleItems(nodeType, nodeID);
            if (itemParent == null)
            {
                itemParent = FindItemInBufferItems(nodeType, nodeID);
            }

            if (itemParent == null)
            {
                return null;
            }

            return itemParent;
        }

        /// <summary>
        /// The FindPosInBufferItems
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="int"/></returns>
        private int FindPosInBufferItems(IFirmwareListItemMultiLevel item)
        {
            // 1-based index in BufferItems, -1 when absent or without a buffer.
            if (BufferItems == null)
            {
                return -1;
            }

            for (int i = 1; i <= BufferItems.Count(); i++)
            {
                if (BufferItems[i - 1].FirmwareListItem.ID == item.FirmwareListItem.ID && BufferItems[i - 1].FirmwareListItem.ItemType == item.FirmwareListItem.ItemType)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// The ResetBasicInfo
        /// </summary>
        /// <param name="itemType">The itemType<see cref="FirmwareListItemType"/></param>
        /// <param name="ID">The ID<see cref="int"/></param>
        /// <returns>The <see cref="IBasicInfoFirmwareListItemMultiLevel"/></returns>
        private IBasicInfoFirmwareListItemMultiLevel ResetBasicInfo(FirmwareListItemType itemType, int ID)
        {
            // May yield null when no entry exists; the overload below returns at once for null.
            IBasicInfoFirmwareListItemMultiLevel basicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(itemType, ID);
            ResetBasicInfo(basicInfo);
            return basicInfo;
        }

        /// <summary>
        /// The ResetBasicInfo
        /// </summary>
        /// <param name="basicInfo">The basicInfo<see cref="IBasicInfoFirmwareListItemMultiLevel"/></param>
        private void ResetBasicInfo(IBasicInfoFirmwareListItemMultiLevel basicInfo)
        {
            if (basicInfo == null)
            {
                return;
            }

            // Back to a closed window: Collapsed with firmwares, Closed without, window
            // 1..BufferSize and thresholds -1 until OpenNode recomputes them.
            if (basicInfo.NumFirmwares > 0)
            {
                basicInfo.NodeState = ListNodeState.Collapsed;
            }
            else
            {
                basicInfo.NodeState = ListNodeState.Closed;
            }

            basicInfo.BufferInfo.Position = 1;
            basicInfo.BufferInfo.BufferSize = BufferInfo.BufferSize;
            basicInfo.BufferInfo.BufferTop = 1;
            basicInfo.BufferInfo.BufferBottom = basicInfo.BufferInfo.BufferSize;
            basicInfo.BufferInfo.BufferTopThreshold = -1;
            basicInfo.BufferInfo.BufferBottomThreshold = -1;
        }

        /// <summary>
        /// The LoadDataChildren
        /// </summary>
        /// <param name="fromRange">The fromRange<see cref="int"/></param>
        /// <param name="toRange">The toRange<see cref="int"/></param>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="ILoadOnDemandDataReadInformation{IFirmwareListItemMultiLevel}"/></returns>
        private ILoadOnDemandDataReadInformation<IFirmwareListItemMultiLevel> LoadDataChildren(int fromRange, int toRange, IFirmwareListItemMultiLevel item)
        {
            try
            {
                // Fetches a child range for LoadData and marks the node Opened with the service's
                // count, without touching the node manager or VisibleItems.
                IFirmwaresRangeInformation rangeInfo = FirmwaresService.GetFirmwaresRangeByType(FirmwareListItemTypeToFirmwareType(item.FirmwareListItem.ItemType), fromRange, toRange);
                LoadOnDemandDataReadInformation<IFirmwareListItemMultiLevel> absoluteInformation = new LoadOnDemandDataReadInformation<IFirmwareListItemMultiLevel>();

                absoluteInformation.TotalRecords = rangeInfo.TotalFirmwares;
                absoluteInformation.Data = GenerateFirwmareListSubItems(rangeInfo);
                IBasicInfoFirmwareListItemMultiLevel basicInfo = (IBasicInfoFirmwareListItemMultiLevel)BasicInfoItems.FindItem(item.FirmwareListItem.ItemType, item.FirmwareListItem.ID);
                basicInfo.NodeState = ListNodeState.Opened;
                basicInfo.NumFirmwares = rangeInfo.TotalFirmwares;
                return absoluteInformation;
            }
            catch (Exception)
            {
                if (!Error)
                {
                    // Same one-time error handling as the top-level branch of LoadData; the caller
                    // receives null.
                    Error = true;
                    Initializating = false;
                    Initialized = false;
                    SettingUXList = false;
                    ClassFactory.Dialogs.GenerateMessageDialog().ShowError(Strings.StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingFirmwaresList);
                    ClassFactory.Managers.MessageManager().Send(new MessagesManager.Messages.FrameManager.ShowFrameMessage(Types.Views.FrameType.Workspace));
                }
            }

            return null;
        }

        /// <summary>
        /// The GetFirmwareNodeType
        /// </summary>
        /// <param name="itemType">The itemType<see cref="FirmwareListItemType"/></param>
        /// <returns>The <see cref="FirmwareListItemType"/></returns>
        private FirmwareListItemType GetFirmwareNodeType(FirmwareListItemType itemType)
        {
            // Maps firmware item types to their node types in the same way as
            // GetItemTypeFromParent.
            switch (itemType)
            {
                case FirmwareListItemType.CaptureSmartKeyASIC2CylinderItem:
                    return FirmwareListItemType.CaptureSmartKeyASIC2CylinderType;
                case FirmwareListItemType.CaptureSmartKeyASIC1Item:
                    return FirmwareListItemType.UserSmartKeyASIC1Type;
                case FirmwareListItemType.CaptureSmartKeyASIC2Item:
                    return FirmwareListItemType.CaptureSmartKeyASIC2Type;
                case FirmwareListItemType.MobileReaderPDItem:
                    return FirmwareListItemType.MobileReaderPDType;
                case FirmwareListItemType.WallReaderPDItem:
                    return FirmwareListItemType.WallReaderPDType;
            }

            return FirmwareListItemType.None;
        }

        /// <summary>
        /// The GetFirmwareNodeType
        /// </summary>
        /// <param name="itemType">The itemType<see cref="FirmwareType"/></param>
        /// <returns>The <see cref="FirmwareListItemType"/></returns>
        private FirmwareListItemType GetFirmwareNodeType(FirmwareType itemType)
        {
            // Maps a firmware's own type to its type node; AddItemToNode and RemoveItemFromNode
            // use it to find where a firmware belongs.
            switch (itemType)
            {
                case FirmwareType.CaptureSmartKeyASIC2Cylinder:
                    return FirmwareListItemType.CaptureSmartKeyASIC2CylinderType;
                case FirmwareType.UserSmartKeyASIC1:
                    return FirmwareListItemType.UserSmartKeyASIC1Type;
                case FirmwareType.CaptureSmartKeyASIC2:
                    return FirmwareListItemType.CaptureSmartKeyASIC2Type;
                case FirmwareType.WallReaderPD:
                    return FirmwareListItemType.WallReaderPDType;
                case FirmwareType.MobileReaderPD:
                    return FirmwareListItemType.MobileReaderPDType;
            }

            return FirmwareListItemType.None;
        }

        /// <summary>
        /// The FirmwareListItemTypeToFirmwareType
        /// </summary>
        /// <param name="itemType">The itemType<see cref="FirmwareListItemType"/></param>
        /// <returns>The <see cref="FirmwareType"/></returns>
        private FirmwareType FirmwareListItemTypeToFirmwareType(FirmwareListItemType itemType)
        {
            // Node type to the firmware type the service filters by; other types give Undefined.
            switch (itemType)
            {
                case FirmwareListItemType.CaptureSmartKeyASIC2CylinderType:
                    return FirmwareType.CaptureSmartKeyASIC2Cylinder;
                case FirmwareListItemType.CaptureSmartKeyASIC2Type:
                    return FirmwareType.CaptureSmartKeyASIC2;
                case FirmwareListItemType.UserSmartKeyASIC1Type:
                    return FirmwareType.UserSmartKeyASIC1;
                case FirmwareListItemType.WallReaderPDType:
                    return FirmwareType.WallReaderPD;
                case FirmwareListItemType.MobileReaderPDType:
                    return FirmwareType.MobileReaderPD;
            }

            return FirmwareType.Undefined;
        }

        /// <summary>
        /// The ItIsFirmwareNode
        /// </summary>
        /// <param name="item">The item<see cref="IFirmwareListItemMultiLevel"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool ItIsFirmwareNode(IFirmwareListItemMultiLevel item)
        {
            // A row is a type node purely by item type, whether or not it has children.
            FirmwareListItemType itemType = item.FirmwareListItem.ItemType;
            return itemType == FirmwareListItemType.CaptureSmartKeyASIC2CylinderType ||
                itemType == FirmwareListItemType.UserSmartKeyASIC1Type ||
                itemType == FirmwareListItemType.CaptureSmartKeyASIC2Type ||
                itemType == FirmwareListItemType.MobileReaderPDType ||
                itemType == FirmwareListItemType.WallReaderPDType;
        }

        /// <summary>
        /// The NodeTypeToID
        /// </summary>
        /// <param name="itemType">The itemType<see cref="FirmwareListItemType"/></param>
        /// <returns>The <see cref="int"/></returns>
        private int NodeTypeToID(FirmwareListItemType itemType)
        {
            // Each node type and its firmware item type share one ID from 1 to 5, and any other
            // type gives 0; node rows are created with these IDs, and manager and BasicInfoItems
            // lookups use them.
            switch (itemType)
            {
                case FirmwareListItemType.UserSmartKeyASIC1Type:
                case FirmwareListItemType.CaptureSmartKeyASIC1Item:
                    return 1;
                case FirmwareListItemType.CaptureSmartKeyASIC2Type:
                case FirmwareListItemType.CaptureSmartKeyASIC2Item:
                    return 2;
                case FirmwareListItemType.CaptureSmartKeyASIC2CylinderType:
                case FirmwareListItemType.CaptureSmartKeyASIC2CylinderItem:
                    return 3;
                case FirmwareListItemType.MobileReaderPDType:
                case FirmwareListItemType.MobileReaderPDItem:
                    return 4;
                case FirmwareListItemType.WallReaderPDType:
                case FirmwareListItemType.WallReaderPDItem:
                    return 5;
            }

            return 0;
        }

        /// <summary>
        /// The IDToNodeFirmwareListItemType
        /// </summary>
        /// <param name="id">The id<see cref="int"/></param>
        /// <returns>The <see cref="FirmwareListItemType"/></returns>
        private FirmwareListItemType IDToNodeFirmwareListItemType(int id)
        {
            // Inverse for node types only: 1..5 back to the node type, anything else to None.
            if (id == 1)
            {
                return FirmwareListItemType.UserSmartKeyASIC1Type;
            }

            if (id == 2)
            {
                return FirmwareListItemType.CaptureSmartKeyASIC2Type;
            }

            if (id == 3)
            {
                return FirmwareListItemType.CaptureSmartKeyASIC2CylinderType;
            }

            if (id == 4)
            {
                return FirmwareListItemType.MobileReaderPDType;
            }

            if (id == 5)
            {
                return FirmwareListItemType.WallReaderPDType;
            }

            return FirmwareListItemType.None;
        }

        /// <summary>
        /// The OpenNodesList
        /// </summary>
        private void OpenNodesList()
        {
            // Opens each queued folder on its first BufferSize children at position 1, then
            // empties the queue.
            if (ReopenNodesList == null)
            {
                return;
            }

            for (int i = 1; i <= ReopenNodesList.Count(); i++)
            {
                IFirmwareListItemMultiLevel folder = ReopenNodesList[i - 1];
                this.OpenNode(1, BufferInfo.BufferSize, folder, 1);
            }

            ReopenNodesList.Clear();
        }

        /// <summary>
        /// The GetLastItem
        /// </summary>
        /// <param name="bufferItems">The bufferItems<see cref="IDispatchingObservableCollection{IFirmwareListItemMultiLevel}"/></param>
        /// <returns>The <see cref="IFirmwareListItemMultiLevel"/></returns>
        private IFirmwareListItemMultiLevel GetLastItem(IDispatchingObservableCollection<IFirmwareListItemMultiLevel> bufferItems)
        {
            // Last element, or null for a missing or empty collection.
            if (bufferItems == null)
            {
                return null;
            }

            if (bufferItems.Count() <= 0)
            {
                return null;
            }

            return bufferItems[bufferItems.Count - 1];
        }
    }
}
