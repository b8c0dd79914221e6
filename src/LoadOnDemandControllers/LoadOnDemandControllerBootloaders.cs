/*
 * Drives a two-level, load-on-demand list of bootloaders. The top level holds one group row for
 * wall bootloaders and one for mobile bootloaders, and an opened group shows its bootloaders
 * beneath it, fetched in ranges from the bootloaders service. Per-group window state lives in
 * BasicInfoItems, group status and child counts in the node manager keyed by group ID, top-level
 * rows in BufferItems, each group's loaded children in its SubBufferItems, and displayed rows in
 * VisibleItems. Status-change messages open or close groups. The overrides load pages, pick the
 * row to add at either end of VisibleItems while scrolling, and decide when buffers are refilled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Commands;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.LoadOnDemanController;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using LoadOnDemandControllers.UIModel.BootloaderList;
using static Strings.StringHelper.StringGroups;
using Types.Entities.ElectronicProducts;
using Types.UI;
using UIModel.ElectronicProducts.Bootloaders;
using Types.ElectronicProducts.BootloaderList;

namespace LoadOnDemandControllers
{
    /// <summary>
    /// The buffer and visible-list searches match rows by ItemType together with ID. A group row's
    /// ID is the integer value of its BootloaderType, as given by NodeTypeToID, and a bootloader
    /// row reaches its group's ID through the same function.
    /// </summary>
    public class LoadOnDemandControllerBootloaders : LoadOnDemandControllerMultiLevels<IBootloaderListItemMultiLevel>
    {
        /// <summary>
        /// Copied into the create-command parameters of every group row that
        /// SetExtraDataToBootloaderNode wires.
        /// </summary>
        private readonly bool _isAuthorizedToCreate;
        /// <summary>
        /// Both service fields start null and are filled on the first read of the matching
        /// property, so the service manager is asked once unless it returns null.
        /// </summary>
        private IBootloadersService _BootloadersService;
        private IApplicationContextService _ApplicationContextService;
        /// <summary>
        /// Backing list for ReopenNodesList; OpenNodesList opens each group in it at its first page
        /// and then empties it.
        /// </summary>
        private List<IBootloaderListItemMultiLevel> _ReopenNodesList;
        /// <summary>
        /// Resolved once in SetupCommands and shared by every group row; only the parameter objects
        /// are created per row.
        /// </summary>
        private ICommandBase _CmdChangeNodeState;
        private ICommandBase _CmdCreateBootloader;

        //
        //Constructor
        //
        public LoadOnDemandControllerBootloaders(IClassFactory classfactory,
            bool isAuthorizedToCreate)
            : base(classfactory, null, false)
        {
            //-----------------------------------------------------------------------------------------------------
            // 1.
            //  Set authorization flags.       
            //-----------------------------------------------------------------------------------------------------
            _isAuthorizedToCreate = isAuthorizedToCreate;

            //-----------------------------------------------------------------------------------------------------
            // 2.
            // Subcribe to messages.
            //-----------------------------------------------------------------------------------------------------
            this.SubscribeToMessages();

            //-----------------------------------------------------------------------------------------------------
            // 3.
            // Setup commands.
            //-----------------------------------------------------------------------------------------------------
            this.SetupCommands();

            //-----------------------------------------------------------------------------------------------------
            // 4.
            //  Instantiate BasicInfoItems after base is constructed.          
            //-----------------------------------------------------------------------------------------------------
            BasicInfoItems = new LoadOnDemandControllers.UIModel.BootloaderList.BasicInfoBootloaderListItems();
        }

        //
        // Destructor
        //
        public override void Dispose()
        {
            // Releases only the status-change subscription made in the constructor.
            this.UnsubscribeFromMessages();
        }

        //
        // Properties
        //
        private IBootloadersService BootloadersService
        {
            // Resolved from the service manager on the first read and cached; if the manager
            // returns null, the next read asks again.
            get
            {
                if (_BootloadersService == null)
                {
                    _BootloadersService = ClassFactory.Managers.ServiceManager().GetService<IBootloadersService>();
                }
                return _BootloadersService;
            }
        }
        /// <summary>
        /// Same lazy, cached lookup as BootloadersService.
        /// </summary>
        private IApplicationContextService ApplicationContextService
        {
            get
            {
                if (_ApplicationContextService == null)
                {
                    _ApplicationContextService = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
                }
                return _ApplicationContextService;
            }
        }
        /// <summary>
        /// Created empty on the first read, so this property never returns null.
        /// </summary>
        private List<IBootloaderListItemMultiLevel> ReopenNodesList
        {
            get
            {
                if (_ReopenNodesList == null)
                {
                    _ReopenNodesList = new List<IBootloaderListItemMultiLevel>();
                }
                return _ReopenNodesList;
            }
        }

        //
        // Methods
        //
        public override ILoadOnDemandDataReadInformation<IBootloaderListItemMultiLevel> LoadData(int fromRange, int toRange, object item)
        {
            // A non-null item is a group row being expanded, so a range of its bootloaders is
            // read; with null the top level is built instead.
            if (item != null)
            {
                return LoadDataChildren(fromRange, toRange, (IBootloaderListItemMultiLevel)item);
            }

            try
            {
                ILoadOnDemandDataReadInformation<IBootloaderListItemMultiLevel> dataInfo = new LoadOnDemandDataReadInformation<IBootloaderListItemMultiLevel>();
                dataInfo.Data = this.GenerateBootloaderNodeListItems();
                // GenerateBootloaderNodeListItems returns exactly the two group rows, so the
                // top-level total is fixed at two.
                dataInfo.TotalRecords = 2;
                return dataInfo;
            }
            catch (Exception)
            {
                // Only the first failure reports: it marks the controller as errored, clears the
                // initialization flags, shows the load error and returns to the main frame. Later
                // failures stay silent, and either way the method returns null.
                if (!Error)
                {
                    Error = true;
                    Initializating = false;
                    Initialized = false;
                    SettingUXList = false;
                    ClassFactory.Dialogs.GenerateMessageDialog().ShowError(StringGroup_Misc.ErrorLoadingBootloadersList);
                    ClassFactory.Managers.MessageManager().Send<MessagesManager.Messages.FrameManager.ShowFrameMessage>(new MessagesManager.Messages.FrameManager.ShowFrameMessage(Types.Views.FrameType.MainFrame));
                }
            }

            return null;
        }
        public override void OperationNodeInList(IBootloaderListItemMultiLevel item, Types.General.OperationType op, bool goDown, int position, bool executeStatusNode)
        {
            // Only group rows are handled; bootloader rows passed here are ignored.
            if (!ItIsBootloaderNode(item))
            {
                return;
            }

            switch (op)
            {
                case Types.General.OperationType.Add:
                    {
                        IBasicInfoBootloaderListItemMultiLevel basicInfo = null;

                        #region BasicInfo for bootloader node
                        // With no BasicInfo entries yet, nothing is found or created, so basicInfo
                        // stays null and the reopen step below is skipped.
                        if (BasicInfoItems.GetNumItems() > 0)
                        {
                            basicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(item.BootloaderListItem.ItemType, item.BootloaderListItem.ID);
                            if (basicInfo == null)
                            {
                                // A non-negative position reuses the entry at that ordinal in
                                // BasicInfoItems, rewriting its ID and count and resetting its
                                // window, instead of adding another entry.
                                if (position >= 0)
                                {
                                    basicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.GetItem(position);
                                    basicInfo.ID = item.BootloaderListItem.ID;
                                    basicInfo.NumBootloaders = item.NumBootloaders;
                                    this.ResetBasicInfo(basicInfo);
                                }
                                else
                                {
                                    // A new entry starts closed, with its window at records 1 to
                                    // BufferSize and thresholds computed for that window.
                                    // InitializeBasicInfoItems uses the same setup.
                                    basicInfo = new LoadOnDemandControllers.UIModel.BootloaderList.BasicInfoBootloaderListItemMultiLevel(item.BootloaderListItem.ItemType, item.BootloaderListItem.ID
                                        , ListNodeState.Closed, item.NumBootloaders, this.BufferInfo.BufferSize);
                                    basicInfo.BufferInfo.Position = 1;
                                    basicInfo.BufferInfo.BufferSize = this.BufferInfo.BufferSize;
                                    basicInfo.BufferInfo.BufferTop = 1;
                                    basicInfo.BufferInfo.BufferBottom = this.BufferInfo.BufferSize;
                                    basicInfo.BufferInfo.TotalRecords = basicInfo.NumBootloaders;
                                    var thresholds = CalculateBufferThresholds(basicInfo.BufferInfo.Position, basicInfo.BufferInfo.BufferSize, (int)basicInfo.BufferInfo.TotalRecords, 0);
                                    basicInfo.BufferInfo.BufferTopThreshold = thresholds.Item1;
                                    basicInfo.BufferInfo.BufferBottomThreshold = thresholds.Item2;
                                    this.BasicInfoItems.AddItem(basicInfo);
                                }
                            }
                        }
                        #endregion

                        #region Node Status
                        // The node manager keeps status per group ID. A group seen for the first
                        // time is registered with the row's own state and is not opened here.
                        var nodeStatus = LoadOnDemandControllerNodeManager.FindNode(item.BootloaderListItem.ID);
                        if (nodeStatus == null)
                        {
                            nodeStatus = new LoadOnDemandControllerNodeStatus();
                            nodeStatus.Status = item.BootloaderListItem.NodeState;
                            LoadOnDemandControllerNodeManager.AddNode(item.BootloaderListItem.ID, nodeStatus);
                        }
                        else
                        {
                            #region update node status because some items were removed during fast scrolling
                            // The stored status is reconciled with the current count. An opened
                            // group with no bootloaders becomes Unedited, and an Unedited group
                            // that now has bootloaders becomes Closed.
                            if (item.NumBootloaders <= 0 && nodeStatus.Status == ListNodeState.Opened)
                            {
                                nodeStatus.Status = ListNodeState.Unedited;
                            }

                            if (item.NumBootloaders > 0 && nodeStatus.Status == ListNodeState.Unedited)
                            {
                                nodeStatus.Status = ListNodeState.Closed;
                            }
                            #endregion
                            // The stored status wins over the row's own state, so a re-added row
                            // shows the state it was left in.
                            item.BootloaderListItem.NodeState = nodeStatus.Status;

                            if (basicInfo != null)
                            {
                                if (nodeStatus.Status == ListNodeState.Opened)
                                {
                                    // Scrolling down reopens at the first page, and scrolling up
                                    // reopens at the last page. For 50 bootloaders and BufferSize
                                    // 20, going up gives Position 50, BufferTop 31 and
                                    // BufferBottom 50.
                                    if (goDown)
                                    {
                                        basicInfo.BufferInfo.Position = 1;
                                        basicInfo.BufferInfo.BufferTop = 1;
                                        basicInfo.BufferInfo.BufferBottom = Math.Min(basicInfo.BufferInfo.BufferSize, basicInfo.NumBootloaders);
                                    }
                                    else
                                    {
                                        basicInfo.BufferInfo.Position = basicInfo.NumBootloaders;
                                        basicInfo.BufferInfo.BufferTop = Math.Max(1, basicInfo.NumBootloaders - basicInfo.BufferInfo.BufferSize + 1);
                                        basicInfo.BufferInfo.BufferBottom = basicInfo.NumBootloaders;
                                    }

                                    // The visible range is cleared before OpenNode sets it again
                                    // from the children it inserts.
                                    item.VisibleFrom = 0;
                                    item.VisibleTo = 0;

                                    this.OpenNode(basicInfo.BufferInfo.BufferTop, basicInfo.BufferInfo.BufferBottom, item, basicInfo.BufferInfo.Position);
                                }
                            }
                        }
                        // Runs for both new and existing groups, so the manager's child count
                        // follows the row.
                        nodeStatus.NumSubItems = item.NumBootloaders;
                        #endregion

                        break;
                    }
                case Types.General.OperationType.Change:
                    {
                        // Change only records the row's state in the node manager under its group
                        // ID; visible rows are not touched.
                        this.LoadOnDemandControllerNodeManager.UpdateNode(NodeTypeToID(item.BootloaderListItem.ItemType), item.BootloaderListItem.NodeState);

                        break;
                    }
            }
        }
        public void SetupBootloaderList()
        {
            // Flags the list as being set up. Then it queues one bootloader row for appending to
            // VisibleItems; the row is built from a new Bootloader with only Ref_IDInstallation
            // and BootloaderType set.
            SettingUXList = true;
            IBootloader bootloader = new DataModel.ElectronicProducts.Bootloader()
            {
                Ref_IDInstallation = 1,
                BootloaderType = BootloaderType.Mobile
            };
            IBootloaderListItem bootloaderListItem = new BootloaderListItem(ClassFactory, bootloader);
            IBootloaderListItemMultiLevel item = new BootloaderListItemMultiLevel(ClassFactory, bootloaderListItem, false);

            Action addItemAction = () => {
                this.VisibleItems.Add(item);
            };
            // BeginInvoke on the current thread's dispatcher at Background priority runs the add
            // later, after pending higher-priority work, not during this call.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, addItemAction);
        }
        public void UpdateRecord(Interfaces.LoadOnDemanController.UIModel.IBootloaderListItemMultiLevel item, bool onlyStatusNode = false)
        {
            // Updates the first visible row with the same type and ID. With onlyStatusNode, only
            // its node state is copied; otherwise the row object is replaced.
            for (int i = 0; i < VisibleItems.Count; i++)
            {
                var element = VisibleItems[i];
                if (element != null && element.BootloaderListItem.ItemType == item.BootloaderListItem.ItemType &&
                   element.BootloaderListItem.ID == item.BootloaderListItem.ID)
                {
                    if (onlyStatusNode)
                    {
                        VisibleItems[i].BootloaderListItem.NodeState = item.BootloaderListItem.NodeState;
                    }
                    else
                    {
                        VisibleItems[i] = item;
                    }

                    break;
                }
            }

            // The buffer pass returns at the first matching top-level row. For a full replacement
            // of a row without loaded children, it also searches the sub-buffer of the group row
            // whose ID equals the item's group ID. Status-only updates leave sub-buffers as they
            // are.
            for (int i = 0; i < BufferItems.Count; i++)
            {
                var element = BufferItems[i];
                if (element.BootloaderListItem.ID == item.BootloaderListItem.ID &&
                    element.BootloaderListItem.ItemType == item.BootloaderListItem.ItemType)
                {
                    if (onlyStatusNode)
                    {
                        BufferItems[i].BootloaderListItem.NodeState = item.BootloaderListItem.NodeState;
                    }
                    else
                    {
                        BufferItems[i] = item;
                    }

                    return;
                }
                else if (!onlyStatusNode && IsNodeItem(element) && !IsNodeItem(item))
                {
                    var nodeID = NodeTypeToID(item.BootloaderListItem.ItemType);
                    if (element.BootloaderListItem.ID == nodeID)
                    {
                        for (int indSub = 1; indSub <= element.SubBufferItems.Count(); indSub++)
                        {
                            var subElement = element.SubBufferItems.GetItem(indSub);
                            if (subElement.BootloaderListItem.ID == item.BootloaderListItem.ID &&
                                subElement.BootloaderListItem.ItemType == item.BootloaderListItem.ItemType)
                            {
                                // GetItem is 1-based while Items is 0-based, hence indSub - 1.
                                element.SubBufferItems.Items[indSub - 1] = item;
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Finds selectedItem in the buffers and scrolls so it becomes the last visible row.
        /// totalNumHeights counts display rows up to the match: one per top-level row, every loaded
        /// child of other groups, and the selected row's group children up to the match.
        /// </summary>
        public IBootloaderListItemMultiLevel FindSelectedItem(IBootloaderListItemMultiLevel selectedItem)
        {
            int oldPosition = (int)this.Position;
            int totalNumHeights = 0;

            if (this.BufferItems == null)
            {
                return null;
            }

            // IncPosition is cleared first, so it stays 0 when the item is not found or the list
            // does not move forward.
            this.IncPosition = 0;
            bool bFound = false;
            IBootloaderListItemMultiLevel result = null;

            for (int i = 0; i < BufferItems.Count; i++)
            {
                // The inner break leaves only the child loop, so this check ends the outer loop on
                // the next pass.
                if (bFound)
                {
                    break;
                }

                totalNumHeights++;
                #region Node
                if (this.BufferItems[i].BootloaderListItem.ID == selectedItem.BootloaderListItem.ID &&
                        this.BufferItems[i].BootloaderListItem.ItemType == selectedItem.BootloaderListItem.ItemType)
                {
                    bFound = true;
                    result = BufferItems[i];
                    break;
                }
                #endregion
                #region Item for selected node
                var node = BufferItems[i];
                var nodeID = NodeTypeToID(selectedItem.BootloaderListItem.ItemType);

                // For a bootloader row, its group's children are counted one by one until the
                // match. Example: Wall opened with 10 loaded children, selecting Mobile's third
                // child counts 11 through Wall, 12 for Mobile and 15 at the match.
                if (!IsNodeItem(selectedItem) && node.BootloaderListItem.ID == nodeID)
                {
                    for (int j = 1; j <= BufferItems[i].SubBufferItems.Count(); j++)
                    {
                        totalNumHeights++;
                        var element = BufferItems[i].SubBufferItems.GetItem(j);
                        if (element.BootloaderListItem.ID == selectedItem.BootloaderListItem.ID &&
                            element.BootloaderListItem.ItemType == selectedItem.BootloaderListItem.ItemType)
                        {
                            bFound = true;
                            result = element;
                            break;
                        }
                    }
                }
                else if (node.SubBufferItems != null)
                {
                    totalNumHeights += node.SubBufferItems.Count();
                }
                #endregion
            }

            if (bFound)
            {
                // Puts the match on the last visible row. With 15 counted rows and 8 visible,
                // Position becomes 8 and rows 8 to 15 are shown; small counts clamp to 1.
                var newPosition = System.Math.Max(1, 1 + (totalNumHeights - NumVisibleItems));
                this.Position = newPosition;

                // IncPosition records the move as Position - 1, and only when the list moved down.
                if (this.Position - oldPosition > 0)
                {
                    IncPosition = (int)this.Position - 1;
                }

                return result;
            }

            return null;
        }
        /// <summary>
        /// Picks the row to append below lastItem when scrolling down. It walks from a group row
        /// into its loaded children, and from the last loaded child on to the next top-level row.
        /// </summary>
        public override IBootloaderListItemMultiLevel GetItemToInsertAtTheEndOfVisibleItems(IBootloaderListItemMultiLevel lastItem)
        {
            if (lastItem == null)
            {
                return null;
            }

            IBootloaderListItemMultiLevel parent = null;

            #region last item of the list is a bootloader item without parent
            // HasParent is false for group rows, and IsNodeItem is false when nothing is loaded.
            // So this case is a group row with an empty sub-buffer, which is followed by the next
            // top-level row.
            if (!IsNodeItem(lastItem) && !HasParent(lastItem))
            {
                return GetNextItemFromBufferItems(lastItem);
            }
            #endregion
            #region node with children
            IBasicInfoBootloaderListItemMultiLevel basicInfo = null;

            // A group row with loaded children is followed by its first loaded child. Its visible
            // range is set to 1 to 1 and its group window position to 1.
            if (IsNodeItem(lastItem))
            {
                lastItem.VisibleFrom = 1;
                lastItem.VisibleTo = 1;
                basicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(lastItem.BootloaderListItem.ItemType, lastItem.BootloaderListItem.ID);
                basicInfo.BufferInfo.Position = 1;
                return FindChild(lastItem, 1);
            }
            #endregion
            #region bootloader item    
            // Otherwise lastItem is a bootloader row. Without its group row in VisibleItems or
            // BufferItems, nothing is appended.
            parent = FindParent(lastItem);
            if (parent == null)
            {
                return null;
            }
            basicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(parent.BootloaderListItem.ItemType, parent.BootloaderListItem.ID);

            //bootloader visibleFrom and visibleTo must be initialized to positions that must be shown.
            GetVisibleBoundsForNode(basicInfo, parent);

            // VisibleTo is an absolute ordinal, and subtracting BufferTop - 1 turns it into a
            // sub-buffer index. Example: with BufferTop 21 and 20 loaded children, VisibleTo 30
            // gives index 10, so sub-buffer item 11 is returned and VisibleTo becomes 31.
            // VisibleTo 40 gives 20, equal to the count, so the next top-level row follows.
            if ((parent.VisibleTo - (basicInfo.BufferInfo.BufferTop - 1)) == parent.SubBufferItems.Count())
            {
                return GetNextItemFromBufferItems(parent);
            }
            else
            {
                var child = FindChild(parent, parent.VisibleTo + 1 - (basicInfo.BufferInfo.BufferTop - 1));
                if (child != null)
                {
                    parent.VisibleTo++;
                }
                return child;
            }
            #endregion
        }
        /// <summary>
        /// Sets node.VisibleFrom and VisibleTo to the first run of consecutive sub-buffer entries
        /// found in VisibleItems. It scans 0-based indexes from Position - BufferTop to
        /// BufferBottom - BufferTop; -1 means none is visible.
        /// </summary>
        private void GetVisibleBoundsForNode(IBasicInfoBootloaderListItemMultiLevel basicInfo, IBootloaderListItemMultiLevel node)
        {
            var buffer = node.SubBufferItems.Items;
            var visibleFrom = -1;
            var visibleTo = -1;

            for (int i = (basicInfo.BufferInfo.Position - basicInfo.BufferInfo.BufferTop); i <= (basicInfo.BufferInfo.BufferBottom - basicInfo.BufferInfo.BufferTop); i++)
            {
                if (i >= buffer.Count())
                {
                    break;
                }
                // The scan stops at the end of the loaded entries, or at the first missing entry
                // after the run, so a second visible run is ignored.
                if (visibleFrom == -1 && this.VisibleItems.IndexOf(buffer[i]) != -1)
                {
                    visibleFrom = i;
                }
                if (visibleFrom != -1 && this.VisibleItems.IndexOf(buffer[i]) != -1)
                {
                    visibleTo = i;
                }
                if (visibleTo != -1 && this.VisibleItems.IndexOf(buffer[i]) == -1)
                {
                    break;
                }
            }

            if (visibleFrom != -1)
            {
                // Adding BufferTop turns the 0-based index into an absolute 1-based ordinal: with
                // BufferTop 21, index 4 becomes 25.
                visibleFrom += basicInfo.BufferInfo.BufferTop;
            }
            if (visibleTo != -1)
            {
                visibleTo += basicInfo.BufferInfo.BufferTop;
            }

            node.VisibleFrom = visibleFrom;
            node.VisibleTo = visibleTo;
        }
        /// <summary>
        /// Picks the row to insert above firstItem when scrolling up, mirroring
        /// GetItemToInsertAtTheEndOfVisibleItems.
        /// </summary>
        public override IBootloaderListItemMultiLevel GetItemToInsertAtTheBeginningOfVisibleItems(IBootloaderListItemMultiLevel firstItem)
        {
            if (firstItem == null)
            {
                return null;
            }

            IBootloaderListItemMultiLevel parent = null;
            IBasicInfoBootloaderListItemMultiLevel basicInfo = null;

            #region first item of the list is a bootloader item without parent
            // Here firstItem is a group row. If the previous top-level row has loaded children,
            // its last loaded child comes next and that group's visible range collapses to
            // BufferBottom. Otherwise the previous top-level row is returned and the top-level
            // position moves back one.
            if (!HasParent(firstItem))
            {
                var previousItem = GetPreviousItemFromBufferItems(firstItem);
                if (HasChildren(previousItem))
                {
                    var previousItemChild = FindChild(previousItem, previousItem.SubBufferItems.Count());
                    if (previousItemChild != null)
                    {
                        basicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(previousItem.BootloaderListItem.ItemType, previousItem.BootloaderListItem.ID);
                        previousItem.VisibleTo = basicInfo.BufferInfo.BufferBottom;
                        previousItem.VisibleFrom = previousItem.VisibleTo;
                    }
                    return previousItemChild;
                }
                else
                {
                    this.BufferInfo.Position = this.BufferInfo.Position - 1;
                    return previousItem;
                }
            }
            #endregion
            #region bootloader item
            parent = FindParent(firstItem);
            if (parent == null)
            {
                return null;
            }
            basicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(parent.BootloaderListItem.ItemType, parent.BootloaderListItem.ID);
            // VisibleFrom minus (BufferTop - 1) is the sub-buffer index of the top visible child;
            // with VisibleFrom 21 and BufferTop 21 it is 1.
            if ((parent.VisibleFrom - (basicInfo.BufferInfo.BufferTop - 1)) == 1)
            {
                //there are no more bootloaders above in parent so next item to insert must be the parent itself
                this.BufferInfo.Position = Math.Max(this.BufferInfo.Position - 1, 1);
                return parent;
            }
            else
            {
                // Otherwise the child just above the top visible one is returned, and VisibleFrom
                // moves up to it. For example, VisibleFrom 25 with BufferTop 21 yields sub-buffer
                // item 4, which is child 24.
                var child = FindChild(parent, parent.VisibleFrom - 1 - (basicInfo.BufferInfo.BufferTop - 1));
                if (child != null)
                {
                    parent.VisibleFrom = parent.VisibleFrom - 1;
                }
                return child;
            }
            #endregion
        }
        /// <summary>
        /// Keeps window state in step after a row leaves VisibleItems. A positive
        /// forwardItemsToMove is handled as the row leaving at the top; otherwise it is handled as
        /// leaving at the bottom.
        /// </summary>
        public override void UpdateItemRemovedInfo(IBootloaderListItemMultiLevel item, int forwardItemsToMove)
        {
            if (item == null)
            {
                return;
            }
            #region node
            if (ItIsBootloaderNode(item))
            {
                // A group row leaving at the top advances the top-level buffer position; leaving
                // at the bottom changes nothing.
                if (forwardItemsToMove > 0)
                {
                    BufferInfo.Position = BufferInfo.Position + 1;
                }
                return;
            }
            #endregion
            #region bootloader
            IBasicInfoBootloaderListItemMultiLevel basicInfo = null;
            BootloaderListItemType type = GetBootloaderNodeType(item.BootloaderListItem.ItemType);
            // The group's BasicInfo is found from the bootloader row's type, mapped to its group
            // type and group ID.
            basicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(type, NodeTypeToID(type));

            var parent = this.FindParent(item);
            if (forwardItemsToMove > 0)
            {
                basicInfo.BufferInfo.Position = basicInfo.BufferInfo.Position + 1;
                if (parent != null)
                {
                    parent.VisibleFrom = parent.VisibleFrom + 1;
                    // Once VisibleFrom passes VisibleTo, none of the group's children remains
                    // visible, so both bounds reset to 0.
                    if (parent.VisibleFrom > parent.VisibleTo)
                    {
                        parent.VisibleFrom = 0;
                        parent.VisibleTo = 0;
                    }
                }
            }
            else
            {
                // A row leaving at the bottom moves the group's window position back and shrinks
                // the visible range from below.
                basicInfo.BufferInfo.Position = basicInfo.BufferInfo.Position - 1;
                if (parent != null)
                {
                    parent.VisibleTo = parent.VisibleTo - 1;
                }
            }
            #endregion
        }
        /// <summary>
        /// Maps a 1-based display row to its row object, counting group rows plus the children of
        /// opened groups. It loads the needed page of children first and returns null past the end.
        /// </summary>
        public override IBootloaderListItemMultiLevel GetFirsItemToShow(int posItem, bool goDown)
        {
            var currentPos = 0;
            var numOfItems = 0;
            IBasicInfoBootloaderListItemMultiLevel item = null;
            #region Get First item in execution core
            var size = this.BasicInfoItems.GetNumItems();
            for (int i = 1; i <= size; i++)
            {
                currentPos++;
                item = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.GetItem(i);
                numOfItems++;
                // posItem is this group's own row, so the top-level position becomes the group's
                // ordinal.
                if (currentPos == posItem)
                {
                    if (numOfItems > 0)
                        this.BufferInfo.Position = Math.Max(numOfItems, 1);
                    return FindItemInBufferItems(IDToNodeBootloaderListItemType(item.ID), item.ID);
                }
                if (item.NodeState == ListNodeState.Opened)
                {
                    // posItem falls among this group's children, and both branches give posItem -
                    // currentPos. Example: an opened group at row 1 with 30 children and posItem
                    // 12 gives child 11.
                    if ((currentPos + item.NumBootloaders) >= posItem)
                    {
                        int indSubItem;
                        if ((currentPos + item.NumBootloaders) == posItem)
                        {
                            indSubItem = item.NumBootloaders;
                        }
                        else
                        {
                            indSubItem = posItem - currentPos;
                        }

                        if (numOfItems > 0)
                            this.BufferInfo.Position = Math.Max(posItem, 1);

                        item.BufferInfo.Position = indSubItem;
                        this.CheckIfItIsNeededPopulateChildren(item, indSubItem, goDown, numOfItems, 0);
                        var newItem = FindItemInBufferItems(IDToNodeBootloaderListItemType(item.ID), item.ID);
                        newItem.VisibleFrom = item.BufferInfo.Position;
                        newItem.VisibleTo = newItem.VisibleFrom;
                        // The sub-buffer starts at BufferTop. Child 11 is sub-buffer item 11 with
                        // BufferTop 1, and item 6 with BufferTop 6.
                        return newItem.SubBufferItems.GetItem(indSubItem - item.BufferInfo.BufferTop + 1);
                    }
                    else
                    {
                        // posItem lies beyond this group's children, so they are skipped in the
                        // count; closed groups add only their own row.
                        currentPos = currentPos + item.NumBootloaders;
                    }
                } // if (item.NodeState == ListNodeState.Opened) end.
            }
            #endregion

            return null;
        }
        /// <summary>
        /// Creates one closed BasicInfo per top-level row, in data order, which the walks in
        /// GetFirsItemToShow and CheckIfItIsNeededPopulate treat as display order. Each window
        /// starts at record 1 with BufferBottom = BufferSize, even for groups with fewer
        /// bootloaders.
        /// </summary>
        public override void InitializeBasicInfoItems(ILoadOnDemandDataReadInformation<IBootloaderListItemMultiLevel> dataInfo)
        {
            for (int i = 1; i <= dataInfo.Data.Count; i++)
            {
                IBootloaderListItemMultiLevel item = dataInfo.Data[i - 1];
                IBasicInfoBootloaderListItemMultiLevel basicInfo = new LoadOnDemandControllers.UIModel.BootloaderList.BasicInfoBootloaderListItemMultiLevel(item.BootloaderListItem.ItemType, item.BootloaderListItem.ID
                           , ListNodeState.Closed, item.NumBootloaders, this.BufferInfo.BufferSize);
                basicInfo.BufferInfo.Position = 1;
                basicInfo.BufferInfo.BufferSize = this.BufferInfo.BufferSize;
                basicInfo.BufferInfo.BufferTop = 1;
                basicInfo.BufferInfo.BufferBottom = this.BufferInfo.BufferSize;
                basicInfo.BufferInfo.TotalRecords = basicInfo.NumBootloaders;
                var thresholds = CalculateBufferThresholds(basicInfo.BufferInfo.Position, basicInfo.BufferInfo.BufferSize, (int)basicInfo.BufferInfo.TotalRecords, 0);
                basicInfo.BufferInfo.BufferTopThreshold = thresholds.Item1;
                basicInfo.BufferInfo.BufferBottomThreshold = thresholds.Item2;
                BasicInfoItems.AddItem(basicInfo);
            }
        }
        /// <summary>
        /// Walks the groups to refill any opened group's sub-buffer that the window at position
        /// reaches, then checks the top-level buffer around the first group touching the window.
        /// </summary>
        public override void CheckIfItIsNeededPopulate(int forwardItemsToMove, int position)
        {
            // accum tracks the display row of the current node and bufferPos its 1-based ordinal.
            // minTop becomes the ordinal of the first node that touches the visible window, which
            // is the top-level buffer position to use.
            int accum = 0;
            int bufferPos = 0;
            int minTop = Int32.MaxValue;
            bool bContinue = true;
            int sizeArray = this.BasicInfoItems.GetNumItems();
            IBasicInfoBootloaderListItemMultiLevel basicInfo = null;
            int searchSubBufferPosition = -1;
            int i = 1;
            while (bContinue)
            {
                accum++;
                bufferPos++;
                // Iteration past the last node continues with basicInfo null. Only the accum test can
                // then stop the loop.
                if (i <= sizeArray)
                {
                    basicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.GetItem(i);
                }
                else
                {
                    basicInfo = null;
                }

                if (basicInfo != null && basicInfo.NodeState == ListNodeState.Opened)
                {
                    // An opened group touches the window if position lies in rows accum to accum +
                    // NumBootloaders - 1, or if its own row is inside the NumVisibleItems rows
                    // from position. A closed group, or a pass past the last group, touches it
                    // only in the second case.
                    if ((accum <= position && (accum + basicInfo.NumBootloaders - 1) >= position)
                        || (accum >= position && accum <= position + NumVisibleItems - 1))
                    {
                        minTop = Math.Min(bufferPos, minTop);
                    }
                }
                else
                if (accum >= position && accum <= position + NumVisibleItems - 1)
                {
                    minTop = Math.Min(bufferPos, minTop);
                }

                if (basicInfo != null && basicInfo.NodeState == ListNodeState.Opened)
                {
                    if ((accum <= position && (accum + basicInfo.NumBootloaders) >= position)
                        || (accum >= position && accum <= position + NumVisibleItems - 1))
                    {
                        // This is the window's first child in this group: with the group row at 5
                        // and position 12, child 7 is at row 12. Groups starting at or after
                        // position clamp to child 1.
                        searchSubBufferPosition = Math.Max(position - accum, 1);
                        int lastBufferPosition = basicInfo.BufferInfo.Position;
                        basicInfo.BufferInfo.Position = searchSubBufferPosition;
                        // Comparing with the old window position gives the direction, so a move to
                        // a later child checks the bottom threshold.
                        this.CheckIfItIsNeededPopulateChildren(basicInfo, searchSubBufferPosition, (lastBufferPosition < searchSubBufferPosition), bufferPos, forwardItemsToMove);

                        // A concurrency error from a reload stops the walk before the top-level
                        // buffer is touched.
                        if (this.ConcurrencyErrorDetected)
                        {
                            return;
                        }
                    }
                    accum = accum + basicInfo.NumBootloaders;
                }
                // The stop test uses the current Position property, not the position argument.
                if (accum >= (this.Position + this.NumVisibleItems - 1))
                {
                    bContinue = false;
                }
                i++;
            }
            // The top-level test uses minTop and the direction of forwardItemsToMove. The buffer
            // position is set to minTop regardless, but the buffer is repopulated only when a
            // threshold is crossed.
            var sizeCache = this.BufferItems.Count;
            var bufferSize = BufferInfo.BufferSize;
            var totalRecords = (int)this.BufferInfo.TotalRecords;
            bool thresholdCross;
            if (forwardItemsToMove > 0)
            {
                thresholdCross = BottomBufferThresholdCrossed(minTop, this.BufferInfo.BufferBottomThreshold, sizeCache, bufferSize, totalRecords);
            }
            else
            {
                thresholdCross = TopBufferThresholdCrossed(minTop, this.BufferInfo.BufferTopThreshold, sizeCache, bufferSize, totalRecords);
            }
            BufferInfo.Position = minTop;
            if (thresholdCross)
                this.PopulateBuffer(forwardItemsToMove > 0, minTop, this.BasicInfoItems.GetNumItems(), BufferItems, null, BufferInfo, forwardItemsToMove);
        }
        private void CheckIfItIsNeededPopulateChildren(IBasicInfoBootloaderListItemMultiLevel basicInfoItem, int position, bool goDown,
                int parentPosition, int forwardItemsToMove)
        {
            // Ensures the group's sub-buffer covers position. If the group row is not in
            // BufferItems, the top-level buffer is repopulated around parentPosition first; a
            // concurrency error or a still-missing row ends the call.
            var parent = this.FindItemInBufferItems(IDToNodeBootloaderListItemType(basicInfoItem.ID), basicInfoItem.ID);
            #region initialize parent sub-buffer
            if (parent == null)
            {
                this.PopulateBuffer(goDown, parentPosition, this.BasicInfoItems.GetNumItems(), BufferItems, null, BufferInfo, forwardItemsToMove);
                if (this.ConcurrencyErrorDetected)
                {
                    return;
                }
                parent = FindItemInBufferItems(IDToNodeBootloaderListItemType(basicInfoItem.ID), basicInfoItem.ID);
                if (parent == null)
                {
                    return;
                }
            }
            #endregion
            // The test gets the loaded child count and the group's full bootloader count. goDown
            // picks the bottom threshold; otherwise the top threshold is used.
            var sizeCache = parent.SubBufferItems.Items.Count;
            int bufferSize = basicInfoItem.BufferInfo.BufferSize;
            int sizeReal = basicInfoItem.NumBootloaders;
            bool thresholdCross;
            if (goDown)
            {
                thresholdCross = BottomBufferThresholdCrossed(position, basicInfoItem.BufferInfo.BufferBottomThreshold, sizeCache, bufferSize, sizeReal);
            }
            else
            {
                thresholdCross = TopBufferThresholdCrossed(position, basicInfoItem.BufferInfo.BufferTopThreshold, sizeCache, bufferSize, sizeReal);
            }
            if (thresholdCross)
            {
                // Reloads straight into the group row's Items with the group's own BufferInfo, so
                // the page lands in the sub-buffer rather than in BufferItems.
                PopulateBuffer(goDown, position, basicInfoItem.NumBootloaders, parent.SubBufferItems.Items,
                    parent, basicInfoItem.BufferInfo, forwardItemsToMove);
            }
        }
        public override int RecalculateFromToVisible(object item, bool goDown, int inc, int lastGroupingId)
        {
            #region no item
            // Recomputes the visible range of a bootloader row's group and returns the group ID;
            // null input and group rows return 0.
            if (item == null)
            {
                return 0;
            }
            #endregion
            #region node
            if (ItIsBootloaderNode((IBootloaderListItemMultiLevel)item))
            {
                return 0;
            }
            #endregion
            #region bootloader
            var parent = FindParent((IBootloaderListItemMultiLevel)item);

            // When lastGroupingId already equals this group's ID, the bounds are not recomputed.
            // Passing each result back as lastGroupingId lets a run of children from one group be
            // handled once.
            if (parent.BootloaderListItem.ID == lastGroupingId)
            {
                return lastGroupingId;
            }

            var basicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(parent.BootloaderListItem.ItemType, parent.BootloaderListItem.ID);
            // The bounds are skipped when BasicInfo is missing or its window position is not
            // positive; the group ID is still returned.
            if (basicInfo != null && basicInfo.BufferInfo.Position > 0)
            {
                var visibleFrom = -1;
                var visibleTo = -1;
                if (parent != null && parent.SubBufferItems.Items != null && parent.SubBufferItems.Items.Count > 0)
                {
                    // Same scan as GetVisibleBoundsForNode, limited to the rows actually
                    // buffered.
                    for (int i = Math.Max(0, basicInfo.BufferInfo.Position - basicInfo.BufferInfo.BufferTop); i <= (basicInfo.BufferInfo.BufferBottom - basicInfo.BufferInfo.BufferTop); i++)
                    {
                        if (i >= parent.SubBufferItems.Items.Count)
                        {
                            break;
                        }
                        if (visibleFrom == -1 && this.VisibleItems.IndexOf(parent.SubBufferItems.Items[i]) != -1)
                        {
                            visibleFrom = i;
                        }
                        if (visibleFrom != -1 && this.VisibleItems.IndexOf(parent.SubBufferItems.Items[i]) != -1)
                        {
                            visibleTo = i;
                        }
                        if (visibleTo != -1 && this.VisibleItems.IndexOf(parent.SubBufferItems.Items[i]) == -1)
                        {
                            break;
                        }
                    }
                    if (visibleFrom != -1)
                    {
                        visibleFrom += basicInfo.BufferInfo.BufferTop;
                    }
                    if (visibleTo != -1)
                    {
                        visibleTo += basicInfo.BufferInfo.BufferTop;
                    }
                    parent.VisibleFrom = visibleFrom;
                    parent.VisibleTo = visibleTo;
                }
            }
            return parent.BootloaderListItem.ID;
            #endregion
        }
        public IBootloaderListItemMultiLevel AddItemToNode(object item)
        {
            // Adds a new bootloader to its group's counts and reopens the group at its last page,
            // then scrolls to show it. It returns the last loaded child for selection.
            IBootloader itemDowncast = (IBootloader)item;
            #region Search node
            BootloaderListItemType type = GetBootloaderNodeType(itemDowncast.BootloaderType);
            int id = NodeTypeToID(type);
            var nodeStatus = LoadOnDemandControllerNodeManager.FindNode(id);
            if (nodeStatus == null)
            {
                return null;
            }
            // Counts rise in the node manager, in the group's BasicInfo and later in the group
            // row. A missing manager entry, BasicInfo or buffered group row returns null.
            nodeStatus.NumSubItems = nodeStatus.NumSubItems + 1;
            var nodeBasicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(type, id);
            if (nodeBasicInfo == null)
            {
                return null;
            }
            nodeBasicInfo.NumBootloaders++;
            nodeBasicInfo.BufferInfo.TotalRecords++;
            var node = FindItemInBufferItems(type, id);
            if (node == null)
            {
                return null;
            }
            #endregion
            #region node is closed (initialize subitems)
            if (nodeStatus.Status == ListNodeState.Closed ||
                nodeStatus.Status == ListNodeState.Unedited)
            {
                // An Unedited group row is rebuilt with a count from a fresh service summary and
                // replaces the old row through UpdateRecord. Closed and Unedited rows then get
                // their commands wired again.
                if (nodeStatus.Status == ListNodeState.Unedited)
                {
                    IBootloadersSummaryByType summaryByType = this.BootloadersService.GetBootloadersSummaryByType();
                    var lastNode = GenerateBootloaderNodeListItem(type, summaryByType);
                    UpdateRecord(lastNode);
                    node = lastNode;
                }
                SetExtraDataToBootloaderNode(node);
            }
            #endregion
            #region node is opened (insert item on node that is being expanded)
            // The rebuilt Unedited row took its count from the summary, so only other states
            // increment the row's count here.
            if (nodeStatus.Status != ListNodeState.Unedited)
            {
                node.NumBootloaders++;
            }
            #endregion
            #region node is opened (insert item on node that is expanded at the moment)
            if (nodeStatus.Status == ListNodeState.Opened)
            {
                // For an opened group the new child adds one displayed row. CloseNode below
                // subtracts the group's count, and OpenNode adds the service total back.
                TotalRecords++;
            }
            #endregion
            #region Check if the position must be changed
            // posNode is the group row's display row. If it is outside the window, Position jumps
            // to it, capped so a full window fits: TotalRecords 40, 10 visible and posNode 35 give
            // Position 30.
            var posNode = FindPosNode(node);
            //the new element is being inserted before the current position
            if (posNode < Position || posNode >= Position + NumVisibleItems)//node inserted it isn't in the visible items, so set the position to the node
            {
                this.Position = Math.Min(TotalRecords - NumVisibleItems, Math.Max(1, posNode));
            }
            #endregion
            #region If node is opened close it so the visible items are updated
            if (nodeStatus.Status == ListNodeState.Opened)
            {
                this.CloseNode(node);
            }
            #endregion
            #region Open node even if it was opened to update the visible items with news elements
            // The range is the group's last BufferSize + 1 records: with 45 bootloaders and
            // BufferSize 20 it is 25 to 45. The window position is 45 minus NumVisibleItems, at
            // least 1.
            this.OpenNode(Math.Max(1, nodeStatus.NumSubItems - this.BufferInfo.BufferSize), nodeStatus.NumSubItems, node, Math.Max(nodeStatus.NumSubItems - NumVisibleItems, 1));
            #endregion
            #region Set position of the list
            // The returned row is the last loaded child, not necessarily the added bootloader.
            IBootloaderListItemMultiLevel itemToSelect = GetLastItem(node.SubBufferItems.Items);
            var nodeHeightPositionInVisibleItems = this.FindPosItemInVisibleItems(type, id);
            // If the group row is visible and its children run past the window, the list scrolls
            // by the overflow. Row index 3, 12 children and 10 visible rows move Position by 3 +
            // 12 + 1 - 10 = 6; a trailing ghost item adds one row more.
            if (nodeHeightPositionInVisibleItems >= 0 && (nodeHeightPositionInVisibleItems + nodeStatus.NumSubItems) >= this.NumVisibleItems)
            {
                if (this.LastItemIsGhostItem())
                {
                    this.Position = Math.Max(1, this.Position + ((nodeHeightPositionInVisibleItems + nodeStatus.NumSubItems + 2) - this.NumVisibleItems));
                }
                else
                {
                    this.Position = Math.Max(1, this.Position + ((nodeHeightPositionInVisibleItems + nodeStatus.NumSubItems + 1) - this.NumVisibleItems));
                }
            }
            else //node it is'nt in the visible items, search node pos and set position
            {
                // Otherwise Position is set so that the group's last child, the row FindPosNode
                // returns with addSubItems, ends the window. A ghost item moves it one row
                // further.
                var posNodeAsLinkedHeight = this.FindPosNode(node, true);
                if (this.LastItemIsGhostItem())
                {
                    this.Position = Math.Max(1, posNodeAsLinkedHeight - this.NumVisibleItems + 2);
                }
                else
                {
                    this.Position = Math.Max(1, posNodeAsLinkedHeight - this.NumVisibleItems + 1);
                }
            }
            #endregion
            TotalRecords = TotalRecords + 1;
            TotalRecords--;
            this.Operation = Types.List.ListOperation.IncPos;

            return itemToSelect;
        }
        /// <summary>
        /// Returns the 1-based display row of a top-level row. Each top-level row up to nodeItem
        /// counts one, plus NumBootloaders for opened rows before it. With addSubItems, every
        /// opened row up to and including nodeItem adds its children, which gives the row of
        /// nodeItem's last child.
        /// </summary>
        public int FindPosNode(IBootloaderListItemMultiLevel nodeItem, bool addSubItems = false)
        {
            var posInBuffer = FindPosInBufferItems(nodeItem);
            var cont = 1;
            var countLines = 1;
            var haveTofinish = true;
            // The walk ends only on reaching nodeItem's buffer ordinal.
            while (haveTofinish)
            {
                var item = FindItemInBufferItems(cont);
                if (item.BootloaderListItem.NodeState == ListNodeState.Opened)
                {
                    if (addSubItems || (cont < posInBuffer))
                    {
                        countLines += item.NumBootloaders;
                    }
                }
                countLines++;
                if (posInBuffer == cont)
                {
                    haveTofinish = false;
                }
                cont++;
            }
            // Example: with Wall opened with 10 and Mobile closed, Mobile is row 12; with Mobile
            // opened with 5 and addSubItems, the result is 17. countLines starts at 1, hence the
            // final - 1.
            return countLines - 1;
        }
        public IBootloaderListItemMultiLevel FindItemInVisibleItems(IBootloaderListItemMultiLevel selectedItem)
        {
            return FindItemInVisibleItems(selectedItem.BootloaderListItem.ItemType, selectedItem.BootloaderListItem.ID);
        }
        public int FindPosItemInVisibleItems(IBootloaderListItemMultiLevel selectedItem)
        {
            return FindPosItemInVisibleItems(selectedItem.BootloaderListItem.ItemType, selectedItem.BootloaderListItem.ID);
        }
        /// <summary>
        /// Returns the 0-based index in VisibleItems, or -1 when the row is absent or VisibleItems
        /// is null.
        /// </summary>
        public int FindPosItemInVisibleItems(BootloaderListItemType itemType, int id)
        {
            if (this.VisibleItems == null)
            {
                return -1;
            }
            var size = this.VisibleItems.Count;
            for (int i = 0; i < size; i++)
            {
                if (this.VisibleItems[i].BootloaderListItem.ItemType == itemType && this.VisibleItems[i].BootloaderListItem.ID == id)
                {
                    return i;
                }
            }
            return -1;
        }
        public IBootloaderListItemMultiLevel RemoveItemFromNode(object item)
        {
            // Removes a bootloader from its group, and counts drop in the node manager, BasicInfo
            // and group row. For an opened group, the row also leaves VisibleItems and the
            // sub-buffer, the status and window are updated, and a row to select next is returned.
            IBootloaderListItemMultiLevel deletedItem = null;
            try
            {
                IBootloaderListItem itemDowncast = (IBootloaderListItem)item;
                #region Search node
                var type = GetBootloaderNodeType(((IBootloader)itemDowncast.Item).BootloaderType);
                var id = NodeTypeToID(type);
                var nodeStatus = LoadOnDemandControllerNodeManager.FindNode(id);
                if (nodeStatus == null)
                {
                    return null;
                }
                nodeStatus.NumSubItems = nodeStatus.NumSubItems - 1;

                var nodeBasicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(type, id);
                if (nodeBasicInfo == null)
                {
                    return null;
                }
                nodeBasicInfo.NumBootloaders--;

                var node = FindItemInBufferItems(type, id);
                if (node == null)
                {
                    return null;
                }
                node.NumBootloaders--;
                // For a closed or Unedited group, only the counts change and null is returned.
                if (nodeStatus.Status == ListNodeState.Closed ||
                    nodeStatus.Status == ListNodeState.Unedited)
                {
                    return null;
                }
                #endregion

                #region Node is Opened, so search if the node is on visible item and decrement visib counter
                // A fresh list row is built from the bootloader only to obtain the ItemType and ID
                // used for the visible-row search.
                IBootloaderListItem newListItem = new BootloaderListItem(ClassFactory, (IBootloader)itemDowncast.Item);
                var itemMultiLevel = new BootloaderListItemMultiLevel(ClassFactory, newListItem, false);
                IBootloaderListItemMultiLevel visibleItem = null;

                visibleItem = FindItemInVisibleItems(itemMultiLevel.BootloaderListItem.ItemType, itemMultiLevel.BootloaderListItem.ID);
                var posInVisibleItems = -1;
                bool fromVisibles = false;
                if (visibleItem != null)
                {
                    posInVisibleItems = FindPosItemInVisibleItems(visibleItem);
                    this.VisibleItems.RemoveAt(posInVisibleItems);
                    fromVisibles = true;
                }
                // FindItemInnode returns a 1-based index, so Items.RemoveAt uses posInNode - 1.
                var posInNode = FindItemInnode(node, ((Interfaces.Entities.ElectronicProducts.IBootloader)itemDowncast.Item).ID);
                if (posInNode >= 0)
                {
                    node.SubBufferItems.Items.RemoveAt(posInNode - 1);
                }
                #region Check status
                // A group left with no loaded children becomes Unedited; otherwise it stays
                // Opened. The node manager gets the new status.
                if (node.SubBufferItems.Count() > 0)
                {
                    nodeStatus.Status = ListNodeState.Opened;
                }
                else
                {
                    nodeStatus.Status = ListNodeState.Unedited;
                }
                this.LoadOnDemandControllerNodeManager.UpdateNode(id, nodeStatus);
                #endregion

                #region Update data
                // A new group row with the remaining loaded count is built only to carry the
                // status. UpdateRecord with onlyStatusNode copies just that state onto the
                // existing rows.
                var NodeLastUpdtd = GenerateBootloaderNodeListItem(type, node.SubBufferItems.Count());
                NodeLastUpdtd.BootloaderListItem.NodeState = nodeStatus.Status;
                UpdateRecord(NodeLastUpdtd, true);
                if (fromVisibles)
                {
                    node.VisibleTo--;
                }
                // The group window's TotalRecords and BufferBottom shrink by one to match the
                // removed row.
                nodeBasicInfo.BufferInfo.TotalRecords--;
                nodeBasicInfo.BufferInfo.BufferBottom--;
                #endregion

                #region Position
                RefreshRemoveItemFromNode(fromVisibles);
                #endregion

                // The returned row is chosen in order. If the bootloader was not loaded, the group
                // row is returned; otherwise the row that moved into the removed slot. If the
                // removed row was last, the new last loaded child is returned; if the group is
                // empty, the group row, scrolling to its buffer ordinal when it is not visible.
                if (posInNode < 0)
                {
                    deletedItem = node;
                }
                else if (posInNode <= node.SubBufferItems.Count() && posInNode > 0)
                {
                    deletedItem = node.SubBufferItems.Items[posInNode - 1]; //the next one instead the latest one
                }
                else if (node.SubBufferItems.Count() > 0)
                {
                    deletedItem = node.SubBufferItems.Items[node.SubBufferItems.Count() - 1];
                }
                else
                {
                    var visible = FindItemInVisibleItems(node);
                    if (visible == null)
                    {
                        var posNode = FindPosInBufferItems(node);
                        if (posNode > 0)
                        {
                            this.Position = posNode;
                            this.Operation = Types.List.ListOperation.IncPos;
                        }
                    }
                    deletedItem = node;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure is shown and logged, and the method returns null.
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                return null;
            }
            return deletedItem;
        }
        private int FindItemInnode(IBootloaderListItemMultiLevel nodeItem, int id)
        {
            // Returns the 1-based index of the loaded child whose ID equals id, or -1.
            for (int i = 1; i <= nodeItem.SubBufferItems.Count(); i++)
            {
                if (nodeItem.SubBufferItems.GetItem(i).BootloaderListItem.ID == id)
                {
                    return i;
                }
            }
            return -1;
        }

        //
        // Messages
        //
        private void SubscribeToMessages()
        {
            // The handler runs for each StatusChangedForNodeInBootloaderListMessage until Dispose
            // removes it.
            MessageManager.Subscribe<Messages.ElectronicProducts.Bootloader.StatusChangedForNodeInBootloaderListMessage>(OnStatusChangedForNodeInBootloaderList);
        }
        private void UnsubscribeFromMessages()
        {
            MessageManager.Unsubscribe<Messages.ElectronicProducts.Bootloader.StatusChangedForNodeInBootloaderListMessage>(OnStatusChangedForNodeInBootloaderList);
        }

        //
        // Internal Methods
        //
        private List<IBootloaderListItemMultiLevel> GenerateBootloaderNodeListItems()
        {
            // One summary call serves both group rows. Wall comes before mobile, and LoadData
            // returns them in this order.
            var summaryByType = this.BootloadersService.GetBootloadersSummaryByType();

            List<IBootloaderListItemMultiLevel> ret = new List<IBootloaderListItemMultiLevel>()
            {
                GenerateBootloaderNodeListItem(BootloaderListItemType.WallBootloaders, summaryByType),
                GenerateBootloaderNodeListItem(BootloaderListItemType.MobileBootloaders, summaryByType)
            };

            return ret;
        }
        private IBootloaderListItemMultiLevel GenerateBootloaderNodeListItem(BootloaderListItemType nodeType, IBootloadersSummaryByType summaryInfo)
        {
            int numBootloaders = 0;

            // Only the two group types take a count from the summary; any other type gets 0.
            switch (nodeType)
            {
                case BootloaderListItemType.WallBootloaders:
                    numBootloaders = summaryInfo.WallPD;
                    break;
                case BootloaderListItemType.MobileBootloaders:
                    numBootloaders = summaryInfo.MobilePD;
                    break;
                default:
                    break;
            }

            return GenerateBootloaderNodeListItem(nodeType, numBootloaders);
        }
        private IBootloaderListItemMultiLevel GenerateBootloaderNodeListItem(BootloaderListItemType nodeType, int numBootloaders)
        {
            // The group row's ID comes from NodeTypeToID, the ID that the node manager and
            // BasicInfoItems lookups use. The state is set to Closed only when the group has
            // bootloaders; otherwise the state from BootloaderListItemNode stays.
            BootloaderListItemNode node = new BootloaderListItemNode(ClassFactory, nodeType, NodeTypeToID(nodeType));
            IBootloaderListItemMultiLevel item = new BootloaderListItemMultiLevel(ClassFactory, node, false);

            item.NumBootloaders = numBootloaders;
            if (item.NumBootloaders > 0)
            {
                node.NodeState = ListNodeState.Closed;
            }

            SetExtraDataToBootloaderNode(item);

            return item;
        }
        private List<IBootloaderListItemMultiLevel> GenerateFirwmareListSubItems(IBootloadersRangeInformation rangeInfo)
        {
            // Wraps each bootloader of the range in a list row, in range order, and returns them
            // as a new list.
            List<IBootloaderListItemMultiLevel> ret = new List<IBootloaderListItemMultiLevel>();

            for (int i = 0; i < rangeInfo.Bootloaders.Count; i++)
            {
                IBootloaderListItem itemList = new BootloaderListItem(ClassFactory, rangeInfo.Bootloaders[i]);
                IBootloaderListItemMultiLevel item = new BootloaderListItemMultiLevel(ClassFactory, itemList, false);
                ret.Add(item);
            }

            return ret;
        }
        private void GenerateFirwmareListSubItems(IBootloadersRangeInformation rangeInfo, IBootloaderListItemMultiLevel item)
        {
            // Appends the range's rows after the group row's existing sub-buffer entries.
            for (int i = 0; i < rangeInfo.Bootloaders.Count; i++)
            {
                IBootloaderListItem itemList = new BootloaderListItem(ClassFactory, rangeInfo.Bootloaders[i]);
                IBootloaderListItemMultiLevel newItem = new BootloaderListItemMultiLevel(ClassFactory, itemList, false);
                item.SubBufferItems.AddItem(newItem);
            }
        }

        private void SetupCommands()
        {
            // Both command instances are shared; SetExtraDataToBootloaderNode attaches them to
            // each group row with parameters for that row.
            _CmdChangeNodeState = ClassFactoryCommands.ResolveCommandBootloaderListChangeNodeState();
            _CmdCreateBootloader = ClassFactoryCommands.ResolveCommandBootloaderListCreateBootloader();
        }
        private void SetExtraDataToBootloaderNode(IBootloaderListItemMultiLevel item)
        {
            // Gives a group row its own parameter objects that point back at the row, and attaches
            // the shared commands. It refreshes each command after its parameters are set and
            // clears the row's visible range.
            ICmdParamsBootloaderListChangeNodeState cmdParamsChangeNodeState = ClassFactoryCommands.ResolveCommandParameterBootloaderListChangeNodeState();
            ICmdParamsBootloaderListCreateBootloader cmdCreateBootloaderParams = ClassFactoryCommands.ResolveCommandParameterBootloaderListCreateBootloader();

            cmdParamsChangeNodeState.BootloaderListItemMultiLevel = item;

            cmdCreateBootloaderParams.SelectedItem = item;
            cmdCreateBootloaderParams.IsAuthorized = _isAuthorizedToCreate;

            item.BootloaderListItem.CmdChangeNodeState = _CmdChangeNodeState;
            item.BootloaderListItem.CmdParamsChangeNodeState = cmdParamsChangeNodeState;
            item.BootloaderListItem.CmdChangeNodeState.Refresh();

            item.BootloaderListItem.CmdCreateBootloader = _CmdCreateBootloader;
            item.BootloaderListItem.CmdParamsCreateBootloader = cmdCreateBootloaderParams;
            item.BootloaderListItem.CmdCreateBootloader.Refresh();

            item.VisibleFrom = 0;
            item.VisibleTo = 0;

            item.NumBootloaders = item.NumBootloaders;
        }

        //
        // Messages
        //
        private void OnStatusChangedForNodeInBootloaderList(Messages.ElectronicProducts.Bootloader.StatusChangedForNodeInBootloaderListMessage msg)
        {
            // The node manager lookup uses only the row's ID, and rows without an entry are
            // ignored. For group rows the new status also opens or closes the group before the
            // row's state is stored. The row then replaces its copies through UpdateRecord, and a
            // BootloaderNodeSelectedMessage is sent.
            var node = this.LoadOnDemandControllerNodeManager.FindNode(msg.ItemMultiLevel.BootloaderListItem.ID);
            if (node != null)
            {
                node.Status = msg.NewStatus;
                if (this.ItIsBootloaderNode(msg.ItemMultiLevel))
                {
                    BootloaderNodeStatusChanged(msg);
                }
                msg.ItemMultiLevel.BootloaderListItem.NodeState = msg.NewStatus;
                this.UpdateRecord(msg.ItemMultiLevel);
                ClassFactory.Managers.MessageManager().Send<Messages.ElectronicProducts.Bootloaders.BootloaderNodeSelectedMessage>(new Messages.ElectronicProducts.Bootloaders.BootloaderNodeSelectedMessage(msg.ItemMultiLevel));
            }
        }

        //
        // Manage commands event
        //
        private void BootloaderNodeStatusChanged(Messages.ElectronicProducts.Bootloader.StatusChangedForNodeInBootloaderListMessage msg)
        {
            msg.ItemMultiLevel.BootloaderListItem.NodeState = msg.NewStatus;
            // Closed collapses the group. Any other new status opens it at the first page, records
            // 1 to BufferSize, with window position 1.
            if (msg.NewStatus == ListNodeState.Closed)
            {
                this.CloseNode(msg.ItemMultiLevel);
            }
            else
            {
                this.OpenNode(1, this.BufferInfo.BufferSize, msg.ItemMultiLevel, 1);
            }
        }

        #region Add
        private void CloseNode(IBootloaderListItemMultiLevel item)
        {
            // Collapses a group: removes its children from VisibleItems, clears its sub-buffer and
            // resets its BasicInfo window. It subtracts its bootloader count from TotalRecords and
            // refills the freed rows with the rows that follow.
            try
            {
                item.BootloaderListItem.NodeState = ListNodeState.Closed;

                var posItemInVisibleItems = this.FindPosItemInVisibleItems(item);
                // ResetBasicInfo puts the window back at records 1 to BufferSize. The state
                // becomes Closed, or Unedited when the group has no bootloaders.
                var basicInfo = this.ResetBasicInfo(item.BootloaderListItem.ItemType, item.BootloaderListItem.ID);

                #region Se eliminan de los VisibleItems los elementos pertenecientes a dicho nodo
                int itemsRemoved = 0;
                // The node row itself is not visible, so its children can only be at the top of
                // VisibleItems. Leading rows are removed while they are rows of the node's group.
                if (posItemInVisibleItems < 0)
                {
                    var sizeArray = this.VisibleItems.Count;
                    // The loop runs Count times but always inspects index 0. Once the top row
                    // belongs to another group, the remaining passes remove nothing.
                    for (int i = 0; i < sizeArray; i++)
                    {
                        if (this.VisibleItems[0] != null)
                        {
                            if (!ItIsBootloaderNode(this.VisibleItems[0]) && NodeTypeToID(this.VisibleItems[0].BootloaderListItem.ItemType) == item.BootloaderListItem.ID)
                            {
                                itemsRemoved++;
                                this.VisibleItems.RemoveAt(0);
                            }
                        }
                    }

                }
                else
                {
                    // With the group row visible, its children follow it, so at most the rows left
                    // below it in the window can be removed. Example: 10 visible rows, the group
                    // at index 3 and 20 loaded children remove 6 rows, indexes 4 to 9.
                    itemsRemoved = Math.Min(item.SubBufferItems.Count(), this.NumVisibleItems - posItemInVisibleItems - 1);
                    for (int i = 1; i <= itemsRemoved; i++)
                    {
                        int maxIndex = VisibleItems.Count - 1;
                        if (posItemInVisibleItems + 1 <= maxIndex)
                        {
                            this.VisibleItems.RemoveAt(posItemInVisibleItems + 1);
                        }
                    }
                }

                item.SubBufferItems.Clear();
                item.VisibleFrom = 0;
                item.VisibleTo = 0;
                #endregion
                #region Actualizar posicion y datos en list
                if (itemsRemoved == 0)
                {
                    //No hay elementos visibles del nodo => No se ve la cabecera del nodo ==> 
                    //Se disminuye el numero de registros del uxlist unicamente
                    this.TotalRecords = Math.Max(0, this.TotalRecords - basicInfo.NumBootloaders);
                    return;
                }

                int bufferPositionOfPosItem = -1;
                int posInVisibleItemsOfLastNodeInserted = -1;
                #region Se inserta despues del elemento de VisibleItems que se inserto ultimo
                // Refill starts after the last visible row. If that row is a bootloader, its
                // group's further loaded children are appended after the ones already shown, and
                // the group's buffer index is the resume point. If it is a group row, its loaded
                // children are appended from the first, and its own buffer index is the resume
                // point.
                if (this.VisibleItems.Count() > 0 && itemsRemoved > 0)
                {
                    var itemLastVisible = this.VisibleItems[System.Linq.Enumerable.Count(this.VisibleItems) - 1];
                    if (!ItIsBootloaderNode(itemLastVisible))
                    {
                        int nodeID = this.NodeTypeToID(itemLastVisible.BootloaderListItem.ItemType);

                        posInVisibleItemsOfLastNodeInserted = this.FindPosItemInVisibleItems(this.IDToNodeBootloaderListItemType(nodeID), nodeID);
                        var sizeVisible = this.GetNumVisibleBootloaderForNode(posInVisibleItemsOfLastNodeInserted);
                        var nodelastIns = this.VisibleItems[posInVisibleItemsOfLastNodeInserted];
                        InsertSubItemsInVisibleItems(VisibleItems.Count() + 1, nodelastIns, sizeVisible + 1);
                        bufferPositionOfPosItem = this.BufferItems.IndexOf(this.VisibleItems[posInVisibleItemsOfLastNodeInserted]);
                    }
                    else
                    {
                        bufferPositionOfPosItem = this.BufferItems.IndexOf(this.VisibleItems[System.Linq.Enumerable.Count(this.VisibleItems) - 1]);
                        if (GetNumSubItems(itemLastVisible) > 0)
                        {
                            InsertSubItemsInVisibleItems(VisibleItems.Count() + 1, itemLastVisible, 1);
                        }
                    }
                }
                else
                {
                    // With VisibleItems empty, the resume point is the closed group's own 0-based
                    // buffer index.
                    bufferPositionOfPosItem = this.FindPosInBufferItems(item) - 1;
                }
                #endregion
                if (!IsThereFreeSpaceInVisibleItems())
                {
                    this.TotalRecords = Math.Max(0, this.TotalRecords - basicInfo.NumBootloaders);
                    return;
                }
                #region Se inserta el elemento de ExecCore siguiente
                // A negative index means the resume row is not buffered, so only TotalRecords is
                // adjusted.
                if (bufferPositionOfPosItem < 0)
                {
                    this.TotalRecords = Math.Max(0, this.TotalRecords - basicInfo.NumBootloaders);
                    return;
                }
                bufferPositionOfPosItem++;
                // When no top-level row follows, nothing moves at the top of the list. Otherwise
                // the list scrolls back by the rows removed, capped by TotalRecords +
                // NumBootloaders minus the index. Position and TotalRecords are set without
                // notifications, and both changes are raised after MoveList.
                if (bufferPositionOfPosItem >= this.BufferItems.Count())
                {
                    if (this.Position <= 1)
                    {
                        this.TotalRecords = Math.Max(0, this.TotalRecords - basicInfo.NumBootloaders);
                        return;
                    }
                    else
                    {
                        var incr = (int)Math.Min(itemsRemoved, (this.TotalRecords + basicInfo.NumBootloaders) - bufferPositionOfPosItem) * -1;
                        SetTotalRecordsWithoutChanged = Math.Max(0, this.TotalRecords - basicInfo.NumBootloaders);
                        SetPositionWithoutChanged = this.Position + incr;
                        this.MoveList(incr, true, true, false);
                        this.BufferInfo.Position = (int)this.Position;

                        Changed("Position");
                        Changed("TotalRecords");
                    }
                }
                else
                {
                    this.TotalRecords = Math.Max(0, this.TotalRecords - basicInfo.NumBootloaders);
                }

                // Appends the following top-level rows, each with its loaded children, until the
                // window is full or the buffer ends.
                bool bContinue = true;
                while (bContinue)
                {
                    if (!IsThereFreeSpaceInVisibleItems())
                    {
                        bContinue = false;
                    }
                    if (bufferPositionOfPosItem >= this.BufferItems.Count())
                    {
                        bContinue = false;
                    }
                    if (bContinue)
                    {
                        this.InsertItemInVisibleItems(this.VisibleItems.Count + 1, this.BufferItems[bufferPositionOfPosItem]);
                    }
                    bufferPositionOfPosItem++;
                }
                #endregion
                #region Comprobar si se tiene que retroceder posicion (sino se habra llenado la fila de visibles hasta la POS+NUMEL y habra quedado espacio vacio arriba)
                if (IsThereFreeSpaceInVisibleItems() && this.Position > 1)
                {
                    // Example: Position 4 with 7 of 10 rows filled moves the list by -3; Position
                    // 2 moves it only by -1.
                    var incr = Math.Min((int)this.Position - 1, this.NumVisibleItems - VisibleItems.Count()) * -1;
                    SetPositionWithoutChanged = this.Position + incr;
                    this.MoveList(incr, true, false, false);
                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are shown and logged, and are not rethrown.
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
            }
        }
        private void OpenNode(int fromRange, int toRange, IBootloaderListItemMultiLevel item, int position)
        {
            // Opens a group at records fromRange to toRange; the service supplies that page and
            // the group's total. The total is added to TotalRecords, the page is appended to the
            // sub-buffer and the status and window are set. If the group row is visible, its first
            // children are spliced in below it.
            try
            {
                var basicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(item.BootloaderListItem.ItemType, item.BootloaderListItem.ID);
                var rangeInfo = this.BootloadersService.GetBootloadersRangeByType(this.BootloaderListItemTypeToBootloaderType(item.BootloaderListItem.ItemType), fromRange, toRange);
                // A service total that differs from the known count sets ConcurrencyErrorDetected,
                // reports the error and returns before any list or group state changes.
                if (rangeInfo.TotalBootloaders != basicInfo.NumBootloaders)
                {
                    ConcurrencyErrorDetected = true;
                    CustomExceptions.UIModel.Fields.ConcurrencyListException ex = new CustomExceptions.UIModel.Fields.ConcurrencyListException(null);
                    ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
                    ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                    return;
                }
                #region Total Records
                // Every child counts toward the list height, not only the loaded page.
                TotalRecords = TotalRecords + rangeInfo.TotalBootloaders;
                TotalRecords = TotalRecords + 1;
                TotalRecords--;
                #endregion
                #region Inserción en la lista de datos
                this.GenerateFirwmareListSubItems(rangeInfo, item);

                var nodeStatus = LoadOnDemandControllerNodeManager.FindNode(item.BootloaderListItem.ID);
                nodeStatus.NumSubItems = rangeInfo.TotalBootloaders;
                nodeStatus.Status = ListNodeState.Opened;
                this.LoadOnDemandControllerNodeManager.UpdateNode(item.BootloaderListItem.ID, nodeStatus);
                basicInfo.NodeState = ListNodeState.Opened;
                basicInfo.NumBootloaders = rangeInfo.TotalBootloaders;
                basicInfo.BufferInfo.Position = position;
                basicInfo.BufferInfo.BufferTop = fromRange;
                // BufferBottom is capped at the group's count: toRange 20 with 12 bootloaders
                // gives 12.
                basicInfo.BufferInfo.BufferBottom = Math.Min(toRange, basicInfo.NumBootloaders);
                basicInfo.BufferInfo.TotalRecords = basicInfo.NumBootloaders;
                var thresholds = CalculateBufferThresholds(basicInfo.BufferInfo.Position, basicInfo.BufferInfo.BufferSize, (int)basicInfo.BufferInfo.TotalRecords, 0);
                basicInfo.BufferInfo.BufferTopThreshold = thresholds.Item1;
                basicInfo.BufferInfo.BufferBottomThreshold = thresholds.Item2;
                #endregion
                #region No aparece el subbuffer del nodo que se ha actualizado porque solo se habia inicializado de movil wall y ahora van incializados los sub del nodo
                //cargar uno a uno los subitems 
                var pos = FindPosItemInVisibleItems(item);
                if (pos >= 0 && pos < NumVisibleItems)
                {
                    // The children shown are limited to the rows below the group row, and rows are
                    // dropped from the end to make room. Example: 10 visible rows, the group at
                    // index 2 and 30 bootloaders show 7 children, and with 10 rows present, 7 are
                    // removed from the end first.
                    var numBootloaderVisibles = Math.Min(NumVisibleItems - (pos + 1), rangeInfo.TotalBootloaders);
                    while ((VisibleItems.Count() + numBootloaderVisibles) > NumVisibleItems)
                    {
                        this.VisibleItems.RemoveAt(this.VisibleItems.Count() - 1); //from the latest to the first if only is needed remove 1
                    }
                    for (int i = 1; i <= numBootloaderVisibles; i++)
                    {
                        // The first sub-buffer entries are inserted in order right after the group
                        // row, and the visible range becomes 1 to their count.
                        var subBootloader = item.SubBufferItems.GetItem(i);
                        this.VisibleItems.Insert(pos + i, subBootloader);
                    }
                    item.VisibleFrom = 1;
                    item.VisibleTo = numBootloaderVisibles;
                }
                #endregion
                item.BootloaderListItem.NodeState = ListNodeState.Opened;
            }
            catch (Exception)
            {
                // Same first-failure reporting as in LoadData.
                if (!Error)
                {
                    Error = true;
                    Initializating = false;
                    Initialized = false;
                    SettingUXList = false;
                    ClassFactory.Dialogs.GenerateMessageDialog().ShowError(StringGroup_Misc.ErrorLoadingBootloadersList);
                    ClassFactory.Managers.MessageManager().Send<MessagesManager.Messages.FrameManager.ShowFrameMessage>(new MessagesManager.Messages.FrameManager.ShowFrameMessage(Types.Views.FrameType.MainFrame));
                }
            }
        }
        /// <summary>
        /// Searches the displayed rows by type and ID; returns null when absent or when
        /// VisibleItems is null.
        /// </summary>
        private IBootloaderListItemMultiLevel FindItemInVisibleItems(BootloaderListItemType itemType, int id)
        {
            if (this.VisibleItems == null)
            {
                return null;
            }
            var size = this.VisibleItems.Count;
            for (int i = 0; i < size; i++)
            {
                if (this.VisibleItems[i].BootloaderListItem.ItemType == itemType && this.VisibleItems[i].BootloaderListItem.ID == id)
                {
                    return this.VisibleItems[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Puts the row at pos, appending when pos is past the end. While room remains, it then
        /// inserts the row's loaded children directly after it.
        /// </summary>
        private void InsertItemInVisibleItems(int pos, IBootloaderListItemMultiLevel item)
        {
            if (pos > VisibleItems.Count())
            {
                this.VisibleItems.Add(item);
            }
            else
            {
                this.VisibleItems.Insert(pos, item);
            }
            if (!IsThereFreeSpaceInVisibleItems())
            {
                return;
            }
            InsertSubItemsInVisibleItems(pos, item, 1);
        }
        /// <summary>
        /// Inserts loaded children from 1-based sub-buffer index fromBootloaderPos onward at
        /// VisibleItems index posNode + fromBootloaderPos + n, appending when that passes the end.
        /// It stops once the window is full; VisibleFrom becomes 1 and VisibleTo the number
        /// inserted.
        /// </summary>
        private void InsertSubItemsInVisibleItems(int posNode, IBootloaderListItemMultiLevel item, int fromBootloaderPos)
        {
            // Example: 8 loaded children starting from index 3 gives 6 to insert; a start past the
            // loaded count inserts nothing.
            int numItemsToInsert = this.GetNumSubItems(item) - fromBootloaderPos + 1;
            if (numItemsToInsert <= 0)
            {
                return;
            }
            bool bContinue = true;
            int numItemsInserted = 0;
            while ((bContinue) && (numItemsInserted < numItemsToInsert))
            {
                if ((posNode + fromBootloaderPos + numItemsInserted) > VisibleItems.Count)
                {
                    this.VisibleItems.Add(item.SubBufferItems.GetItem(fromBootloaderPos + numItemsInserted));
                }
                else
                {
                    this.VisibleItems.Insert(posNode + fromBootloaderPos + numItemsInserted, item.SubBufferItems.GetItem(fromBootloaderPos + numItemsInserted));
                }
                if (!IsThereFreeSpaceInVisibleItems())
                {
                    bContinue = false;
                }
                numItemsInserted++;
            }

            item.VisibleFrom = 1;
            item.VisibleTo = numItemsInserted;
        }
        /// <summary>
        /// Gives 0 for a null row or sub-buffer; otherwise the loaded child count, not
        /// NumBootloaders.
        /// </summary>
        private int GetNumSubItems(IBootloaderListItemMultiLevel item)
        {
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
        /// Counts the bootloader rows directly below the group row at the given index, up to the
        /// next group row or the end. Returns 0 when the index is past the end.
        /// </summary>
        private int GetNumVisibleBootloaderForNode(int posNodeInVisibleItems)
        {
            if (posNodeInVisibleItems >= VisibleItems.Count())
            {
                return 0;
            }
            int result = 0;
            var node = this.VisibleItems[posNodeInVisibleItems];
            var bContinue = true;
            for (int i = posNodeInVisibleItems + 1; (bContinue && i < VisibleItems.Count()); i++)
            {
                if (!this.ItIsBootloaderNode(VisibleItems[i]))
                {
                    result++;
                }
                else
                {
                    bContinue = false;
                }
            }
            return result;
        }
        /// <summary>
        /// The window is full once VisibleItems holds NumVisibleItems rows.
        /// </summary>
        private bool IsThereFreeSpaceInVisibleItems()
        {
            return (VisibleItems.Count() < this.NumVisibleItems);
        }
        private bool HasChildren(IBootloaderListItemMultiLevel item)
        {
            if (item == null)
            {
                return false;
            }
            if (item.SubBufferItems == null)
            {
                return false;
            }
            return (item.SubBufferItems.Count() > 0);
        }
        /// <summary>
        /// Any row that is not a group row counts as having a parent.
        /// </summary>
        private bool HasParent(IBootloaderListItemMultiLevel item)
        {
            if (item == null)
            {
                return false;
            }
            return (!ItIsBootloaderNode(item));
        }
        /// <summary>
        /// True for any row with loaded children; unlike ItIsBootloaderNode, a group row with an
        /// empty sub-buffer gives false.
        /// </summary>
        private bool IsNodeItem(IBootloaderListItemMultiLevel item)
        {
            if (item == null)
            {
                return false;
            }
            if (item.SubBufferItems == null)
            {
                return false;
            }
            if (item.SubBufferItems.Count() <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Maps a bootloader row type to its group type; group rows and other types give Unknow.
        /// </summary>
        private BootloaderListItemType GetItemTypeFromParent(IBootloaderListItemMultiLevel item)
        {
            switch (item.BootloaderListItem.ItemType)
            {
                case BootloaderListItemType.WallBootloader:
                    return BootloaderListItemType.WallBootloaders;
                case BootloaderListItemType.MobileBootloader:
                    return BootloaderListItemType.MobileBootloaders;
                default:
                    return BootloaderListItemType.Unknow;
            }
        }
        /// <summary>
        /// Returns the first top-level row with the given type and ID, or null. Children inside
        /// sub-buffers are not searched.
        /// </summary>
        private IBootloaderListItemMultiLevel FindItemInBufferItems(BootloaderListItemType itemType, int itemID)
        {
            foreach (var elem in this.BufferItems)
            {
                if (elem.BootloaderListItem.ItemType == itemType && elem.BootloaderListItem.ID == itemID)
                {
                    return elem;
                }
            }
            return null;
        }
        /// <summary>
        /// pos is 1-based; returns null for a missing or empty buffer or for a pos past the end.
        /// </summary>
        private IBootloaderListItemMultiLevel FindItemInBufferItems(int pos)
        {
            if (this.BufferItems == null)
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
        /// pos is a 1-based sub-buffer index, not an absolute bootloader ordinal.
        /// </summary>
        private IBootloaderListItemMultiLevel FindChild(IBootloaderListItemMultiLevel item, int pos)
        {
            if (!HasChildren(item))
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
        /// Returns the top-level row after the one matching item's type and ID; null at the end or
        /// when no row matches.
        /// </summary>
        private IBootloaderListItemMultiLevel GetNextItemFromBufferItems(IBootloaderListItemMultiLevel item)
        {
            if (this.BufferItems == null)
            {
                return null;
            }
            for (int i = 1; i <= BufferItems.Count(); i++)
            {
                if (BufferItems[i - 1].BootloaderListItem.ID == item.BootloaderListItem.ID && BufferItems[i - 1].BootloaderListItem.ItemType == item.BootloaderListItem.ItemType)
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
        /// Returns the top-level row before the matching one; null for the first row or when no row
        /// matches.
        /// </summary>
        private IBootloaderListItemMultiLevel GetPreviousItemFromBufferItems(IBootloaderListItemMultiLevel item)
        {
            if (this.BufferItems == null)
            {
                return null;
            }
            for (int i = 1; i <= BufferItems.Count(); i++)
            {
                if (BufferItems[i - 1].BootloaderListItem.ID == item.BootloaderListItem.ID && BufferItems[i - 1].BootloaderListItem.ItemType == item.BootloaderListItem.ItemType)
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
        /// The group row is taken from VisibleItems first and otherwise from BufferItems. A group
        /// row passed in maps to Unknow and ID 0.
        /// </summary>
        private IBootloaderListItemMultiLevel FindParent(IBootloaderListItemMultiLevel child)
        {
            var parentType = this.GetItemTypeFromParent(child);
            var nodeID = NodeTypeToID(parentType);
            var nodeInVisibleItems = this.FindItemInVisibleItems(parentType, nodeID);
            if (nodeInVisibleItems == null)
            {
                var nodeInBufferItems = this.FindItemInBufferItems(parentType, nodeID);
                if (nodeInBufferItems == null)
                {
                    return null;
                }
                else
                {
                    return nodeInBufferItems;
                }
            }
            return nodeInVisibleItems;
        }
        /// <summary>
        /// Returns the 1-based ordinal in BufferItems, or -1.
        /// </summary>
        private int FindPosInBufferItems(IBootloaderListItemMultiLevel item)
        {
            if (this.BufferItems == null)
            {
                return -1;
            }
            for (int i = 1; i <= BufferItems.Count(); i++)
            {
                if (BufferItems[i - 1].BootloaderListItem.ID == item.BootloaderListItem.ID && BufferItems[i - 1].BootloaderListItem.ItemType == item.BootloaderListItem.ItemType)
                {
                    return i;
                }
            }
            return -1;
        }

        private IBasicInfoBootloaderListItemMultiLevel ResetBasicInfo(BootloaderListItemType itemType, int ID)
        {
            var basicInfo = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(itemType, ID);
            this.ResetBasicInfo(basicInfo);

            return basicInfo;
        }
        private void ResetBasicInfo(IBasicInfoBootloaderListItemMultiLevel basicInfo)
        {
            // A null entry is ignored. Thresholds are set to -1, and TotalRecords and
            // NumBootloaders stay as they are.
            if (basicInfo == null)
            {
                return;
            }

            if (basicInfo.NumBootloaders > 0)
            {
                basicInfo.NodeState = ListNodeState.Closed;
            }
            else
            {
                basicInfo.NodeState = ListNodeState.Unedited;
            }
            basicInfo.BufferInfo.Position = 1;
            basicInfo.BufferInfo.BufferSize = this.BufferInfo.BufferSize;
            basicInfo.BufferInfo.BufferTop = 1;
            basicInfo.BufferInfo.BufferBottom = basicInfo.BufferInfo.BufferSize;
            basicInfo.BufferInfo.BufferTopThreshold = -1;
            basicInfo.BufferInfo.BufferBottomThreshold = -1;
        }

        private ILoadOnDemandDataReadInformation<IBootloaderListItemMultiLevel> LoadDataChildren(int fromRange, int toRange, IBootloaderListItemMultiLevel item)
        {
            // Reads one page of the group's bootloaders. TotalRecords in the result is the group's
            // full count, and the group's BasicInfo is marked opened with that count. Failures are
            // reported as in LoadData and return null.
            try
            {
                var rangeInfo = this.BootloadersService.GetBootloadersRangeByType(this.BootloaderListItemTypeToBootloaderType(item.BootloaderListItem.ItemType), fromRange, toRange);
                ILoadOnDemandDataReadInformation<IBootloaderListItemMultiLevel> dataInfo = new LoadOnDemandDataReadInformation<IBootloaderListItemMultiLevel>();
                dataInfo.TotalRecords = rangeInfo.TotalBootloaders;
                dataInfo.Data = this.GenerateFirwmareListSubItems(rangeInfo);

                var basicInfoItem = (IBasicInfoBootloaderListItemMultiLevel)this.BasicInfoItems.FindItem(item.BootloaderListItem.ItemType, item.BootloaderListItem.ID);
                basicInfoItem.NodeState = ListNodeState.Opened;
                basicInfoItem.NumBootloaders = rangeInfo.TotalBootloaders;

                return dataInfo;
            }
            catch (Exception)
            {
                if (!Error)
                {
                    Error = true;
                    Initializating = false;
                    Initialized = false;
                    SettingUXList = false;
                    ClassFactory.Dialogs.GenerateMessageDialog().ShowError(StringGroup_Misc.ErrorLoadingBootloadersList);
                    ClassFactory.Managers.MessageManager().Send<MessagesManager.Messages.FrameManager.ShowFrameMessage>(new MessagesManager.Messages.FrameManager.ShowFrameMessage(Types.Views.FrameType.MainFrame));
                }
            }

            return null;
        }

        /// <summary>
        /// Maps a bootloader row type to its group type; anything else gives Unknow.
        /// </summary>
        private BootloaderListItemType GetBootloaderNodeType(BootloaderListItemType itemType)
        {
            switch (itemType)
            {
                case BootloaderListItemType.WallBootloader:
                    return BootloaderListItemType.WallBootloaders;
                case BootloaderListItemType.MobileBootloader:
                    return BootloaderListItemType.MobileBootloaders;
                default:
                    break;
            }

            return BootloaderListItemType.Unknow;
        }
        /// <summary>
        /// Maps an entity's BootloaderType to its group row type; other values give Unknow.
        /// </summary>
        private BootloaderListItemType GetBootloaderNodeType(BootloaderType itemType)
        {
            switch (itemType)
            {
                case BootloaderType.Wall:
                    return BootloaderListItemType.WallBootloaders;
                case BootloaderType.Mobile:
                    return BootloaderListItemType.MobileBootloaders;
                default:
                    break;
            }

            return BootloaderListItemType.Unknow;
        }
        /// <summary>
        /// Maps a group row type to the BootloaderType passed to the range and summary reads; other
        /// types give Unknow.
        /// </summary>
        private BootloaderType BootloaderListItemTypeToBootloaderType(BootloaderListItemType itemType)
        {
            switch (itemType)
            {
                case BootloaderListItemType.WallBootloaders:
                    return BootloaderType.Wall;
                case BootloaderListItemType.MobileBootloaders:
                    return BootloaderType.Mobile;
                default:
                    break;
            }

            return BootloaderType.Unknow;
        }
        /// <summary>
        /// Group rows are recognized by type alone, whether or not children are loaded.
        /// </summary>
        private bool ItIsBootloaderNode(IBootloaderListItemMultiLevel item)
        {
            var itemType = item.BootloaderListItem.ItemType;
            if (itemType == BootloaderListItemType.WallBootloaders || itemType == BootloaderListItemType.MobileBootloaders)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A group type and its bootloader row type give the same ID, the integer value of the
        /// matching BootloaderType; other types give 0. This is how a bootloader row finds its
        /// group's ID.
        /// </summary>
        private int NodeTypeToID(BootloaderListItemType itemType)
        {
            switch (itemType)
            {
                case BootloaderListItemType.MobileBootloaders:
                case BootloaderListItemType.MobileBootloader:
                    return (int)BootloaderType.Mobile;
                case BootloaderListItemType.WallBootloaders:
                case BootloaderListItemType.WallBootloader:
                    return (int)BootloaderType.Wall;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// The inverse for group rows: a group ID gives back its group type, and any other ID gives
        /// Unknow.
        /// </summary>
        private BootloaderListItemType IDToNodeBootloaderListItemType(int id)
        {
            if (id == (int)BootloaderType.Mobile)
            {
                return BootloaderListItemType.MobileBootloaders;
            }
            else if (id == (int)BootloaderType.Wall)
            {
                return BootloaderListItemType.WallBootloaders;
            }
            return BootloaderListItemType.Unknow;
        }

        private void OpenNodesList()
        {
            if (ReopenNodesList == null)
            {
                return;
            }

            // Each listed group is reopened at its first page, records 1 to BufferSize, and the
            // list is emptied afterwards.
            for (int i = 1; i <= ReopenNodesList.Count(); i++)
            {
                var node = ReopenNodesList[i - 1];
                OpenNode(1, BufferInfo.BufferSize, node, 1);
            }

            ReopenNodesList.Clear();
        }
        private IBootloaderListItemMultiLevel GetLastItem(IDispatchingObservableCollection<IBootloaderListItemMultiLevel> bufferItems)
        {
            #region Error checks
            // Returns the last element, or null for a null or empty collection.
            if (bufferItems == null)
            {
                return null;
            }
            if (bufferItems.Count() <= 0)
            {
                return null;
            }
            #endregion

            return bufferItems[bufferItems.Count - 1];
        }
        #endregion
    }
}
