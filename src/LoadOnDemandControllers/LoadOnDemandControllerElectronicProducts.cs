/*
 * Drives a paged, two-level list of electronic products. The root level holds seven category node
 * rows, and each can be opened to show its products, which are fetched in ranges from the
 * electronic products service. The class extends a generic multi-level load-on-demand controller
 * and keeps several structures in step: BufferItems holds the loaded root rows, each with
 * SubBufferItems holding a window of its children; VisibleItems holds the on-screen rows, capped
 * by NumVisibleItems; and one basic info record per node tracks that node's child window in
 * 1-based child numbers. Open/close state is also kept in the node manager, keyed by a node ID
 * from 1 to 7 that is derived from the item type. Status-change messages drive opening and
 * closing, while adds and removes adjust counts in all these places before the visible rows are
 * rebuilt.
 */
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
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using LoadOnDemandControllers.UIModel.ElectronicProductList;
using Messages.ElectronicProducts.ElectronicProducts;
using MessagesManager.Messages.FrameManager;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using Types.ElectronicProducts.ElectronicProductList;
using Types.General;
using Types.List;
using Types.UI;
using Types.Views;
using UIModel.ElectronicProducts.ElectronicProducts;

namespace LoadOnDemandControllers
{

    /// <summary>
    /// @brief    Implements load on demand functionality for load electronic products
    /// </summary>
    public class LoadOnDemandControllerElectronicProducts : LoadOnDemandControllerMultiLevels<IElectronicProductListItemMultiLevel>
    {
        // internal variables 
        private IElectronicProductsService _ElectronicProductsService;
        /// <summary>
        /// Backing field for the application context service, resolved on first read of
        /// ApplicationContextService.
        /// </summary>
        private IApplicationContextService _ApplicationContextService;
        /// <summary>
        /// Resolved once in SetupCommands and shared by every node row; each row gets its own
        /// parameter object pointing back to itself in SetExtraDataToElectronicProductNode.
        /// </summary>
        private ICommandBase _CmdChangeNodeState;
        /// <summary>
        /// Backing list for ReopenNodesList; OpenNodesList opens each entry and then empties it.
        /// </summary>
        private List<IElectronicProductListItemMultiLevel> _ReopenNodesList;
        /// <summary>
        /// Shared create-product command, resolved once in SetupCommands and attached to each node
        /// row together with a per-row parameter object.
        /// </summary>
        private ICommandBase _CmdCreateElectronicProduct;
        /// <summary>
        /// Set once in the constructor and copied into every create-product command parameter, so
        /// the command sees the caller's permission for each row.
        /// </summary>
        private readonly bool _isAuthorizedToCreate;

        /// <summary>
        /// Nodes to reopen
        /// </summary>
        private List<IElectronicProductListItemMultiLevel> ReopenNodesList
        {
            get
            {
                // Created on first access, so the property never hands back null to its callers.
                if (_ReopenNodesList == null)
                {
                    _ReopenNodesList = new List<IElectronicProductListItemMultiLevel>();
                }

                return _ReopenNodesList;
            }
        }

        // services
        /// <summary>
        /// Electronic products service
        /// </summary>
        private IElectronicProductsService ElectronicProductsService
        {
            get
            {
                if (_ElectronicProductsService == null)
                {
                    // Looked up from the service manager on first use and cached for the
                    // controller's lifetime, so later reads skip the lookup.
                    _ElectronicProductsService = ClassFactory.Managers.ServiceManager().GetService<IElectronicProductsService>();
                }

                return _ElectronicProductsService;
            }
        }

        /// <summary>
        /// Application context service
        /// </summary>
        private IApplicationContextService ApplicationContextService
        {
            get
            {
                if (_ApplicationContextService == null)
                {
                    // Same lazy lookup as the electronic products service: resolved once, then
                    // returned from the field.
                    _ApplicationContextService = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
                }

                return _ApplicationContextService;
            }
        }

        
        public LoadOnDemandControllerElectronicProducts(IClassFactory classfactory, bool isAuthorizedToCreate) : base(classfactory)
        {
            // Must be stored before any node row is generated, because
            // SetExtraDataToElectronicProductNode copies it into each row's create-product command
            // parameters.
            _isAuthorizedToCreate = isAuthorizedToCreate;

            // Registers the node status-change handler; Dispose removes the same handler, so an
            // undisposed controller keeps receiving these messages.
            SubscribeToMessages();
            // Commands must exist before the first LoadData call, since node row generation
            // attaches them to every row.
            SetupCommands();
            // Starts empty; InitializeBasicInfoItems adds one record per root row after the first
            // load, and OperationNodeInList only touches basic info once it holds items.
            BasicInfoItems = new LoadOnDemandControllers.UIModel.ElectronicProductList.BasicInfoElectronicProductListItems();
        }

        
        /// <summary>
        /// Dispose used resources
        /// </summary>
        public override void Dispose()
        {
            // Detaches the handler added in the constructor so the message manager no longer calls
            // into this instance.
            UnsubscribeFromMessages();
        }

        /// <summary>
        /// Load electronic products
        /// </summary>
        /// <param name="fromRange"></param>
        /// <param name="toRange"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public override ILoadOnDemandDataReadInformation<IElectronicProductListItemMultiLevel> LoadData(int fromRange, int toRange, object item)
        {
            // A non-null item means a range of that node's children is requested; null means the
            // root level, built from the seven category rows.
            if (item != null)
            {
                // The cast happens outside any try block here, so an item of another type throws
                // InvalidCastException to the caller instead of taking the error path.
                return LoadDataChildren(fromRange, toRange, (IElectronicProductListItemMultiLevel)item);
            }
            else
            {
                try
                {
                    ILoadOnDemandDataReadInformation<IElectronicProductListItemMultiLevel> returnData = new LoadOnDemandDataReadInformation<IElectronicProductListItemMultiLevel>();
                    returnData.Data = GenerateElectronicProductNodeListItems();
                    // For the root level, TotalRecords is the number of generated node rows, which
                    // is always seven because every category yields a row even with zero products.
                    returnData.TotalRecords = returnData.Data.Count();
                    return returnData;
                }
                catch (Exception)
                {
                    // The Error flag makes the error dialog and the frame switch happen only on
                    // the first failure; later failures just return null. The same guarded block
                    // appears in OpenNode and LoadDataChildren, and it resets the initialisation
                    // flags so the list counts as not set up.
                    if (!Error)
                    {
                        Error = true;
                        this.Initializating = false;
                        this.Initialized = false;
                        this.SettingUXList = false;
                        this.ClassFactory.Dialogs.GenerateMessageDialog().ShowError(StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingElectronicProductsList);
                        // Switches the UI to the standard search-by-list frame after a failed
                        // load.
                        this.ClassFactory.Managers.MessageManager().Send(new ShowFrameMessage(FrameType.StandardSearchByListFrame));
                    }
                }

                // Null signals a failed root load; callers must handle it.
                return null;
            }
        }

        /// <summary>
        /// Operation node in list
        /// </summary>
        /// <param name="item"></param>
        /// <param name="op"></param>
        /// <param name="goDown"></param>
        /// <param name="position"></param>
        /// <param name="executeStatusNode"></param>
        public override void OperationNodeInList(IElectronicProductListItemMultiLevel item, OperationType op, bool goDown, int position, bool executeStatusNode)
        {
            // Only category rows are handled; product rows return at once. The constructor
            // operation makes sure the node has a basic info record and a node manager entry,
            // reconciles its state with its product count, and re-expands it if it is open. The
            // changeNodeState operation copies the row's state into the node manager.
            if (!ItIsElectronicProductNode(item))
            {
                return;
            }

            switch (op)
            {
                case OperationType.constructor:
                    // update basic info
                    IBasicInfoElectronicProductListItemMultiLevel basicInfo = null;
                    // Before the root level is initialised, BasicInfoItems is empty and no record
                    // is looked up or created here.
                    if (this.BasicInfoItems.GetNumItems() > 0)
                    {
                        basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(item.ElectronicProductListItem.ItemType, item.ElectronicProductListItem.ID);
                        if (basicInfo == null)
                        {
                            // A non-negative position means the record at that 1-based index is
                            // reused: its ID and count are overwritten and its state and window
                            // are reset through ResetBasicInfo.
                            if (position >= 0)
                            {
                                basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.GetItem(position);
                                basicInfo.ID = item.ElectronicProductListItem.ID;
                                basicInfo.NumElectronicProducts = item.NumElectronicProducts;
                                ResetBasicInfo(basicInfo);
                            }
                            else
                            {
                                // A new record starts with a window of one buffer size from child
                                // 1. For example, with a BufferSize of 50 and 120 products, it
                                // gets Position 1, BufferTop 1, BufferBottom 50 and TotalRecords
                                // 120, and the thresholds come from CalculateBufferThresholds.
                                basicInfo = new LoadOnDemandControllers.UIModel.ElectronicProductList.BasicInfoElectronicProductListItemMultiLevel(item.ElectronicProductListItem.ItemType, item.ElectronicProductListItem.ID,
                                                                                                                                        ListNodeState.Close, item.NumElectronicProducts, BufferInfo.BufferSize);
                                basicInfo.BufferInfo.Position = 1;
                                basicInfo.BufferInfo.BufferSize = BufferInfo.BufferSize;
                                basicInfo.BufferInfo.BufferTop = 1;
                                basicInfo.BufferInfo.BufferBottom = BufferInfo.BufferSize;
                                basicInfo.BufferInfo.TotalRecords = basicInfo.NumElectronicProducts;
                                Tuple<int, int> thresholds = CalculateBufferThresholds(basicInfo.BufferInfo.Position, basicInfo.BufferInfo.BufferSize, (int)basicInfo.BufferInfo.TotalRecords, 0);
                                basicInfo.BufferInfo.BufferTopThreshold = thresholds.Item1;
                                basicInfo.BufferInfo.BufferBottomThreshold = thresholds.Item2;


                                this.BasicInfoItems.AddItem(basicInfo);
                            }
                        }
                    }

                    // node state
                    ILoadOnDemandControllerNodeStatus ns = this.LoadOnDemandControllerNodeManager.FindNode(item.ElectronicProductListItem.ID);
                    // The first time a node is seen, its state is taken from the row. A known node
                    // is reconciled instead: Open with zero products becomes None, and None with
                    // products becomes Close.
                    if (ns == null)
                    {
                        ns = new LoadOnDemandControllerNodeStatus();
                        ns.Status = item.ElectronicProductListItem.NodeState;
                        this.LoadOnDemandControllerNodeManager.AddNode(item.ElectronicProductListItem.ID, ns);
                    }
                    else
                    {
                        if (item.NumElectronicProducts <= 0 && ns.Status == ListNodeState.Open)
                        {
                            ns.Status = ListNodeState.None;
                        }

                        if (item.NumElectronicProducts > 0 && ns.Status == ListNodeState.None)
                        {
                            ns.Status = ListNodeState.Close;
                        }

                        // The row adopts the reconciled state, so the row and the node manager
                        // agree.
                        item.ElectronicProductListItem.NodeState = ns.Status;
                        // An open node is expanded again. With goDown, the window is anchored at
                        // the first child; otherwise it is anchored at the last. For 120 products
                        // and a buffer of 50, going down gives Position 1, top 1, bottom 50; going
                        // up gives Position 120, top max(1, 71) = 71, bottom 120.
                        if ((basicInfo != null) && ns.Status == ListNodeState.Open)       // buffer items
                        {
                            if (goDown)
                            {
                                basicInfo.BufferInfo.Position = 1;
                                basicInfo.BufferInfo.BufferTop = 1;
                                basicInfo.BufferInfo.BufferBottom = Math.Min(basicInfo.BufferInfo.BufferSize, basicInfo.NumElectronicProducts);
                            }
                            else
                            {
                                basicInfo.BufferInfo.Position = basicInfo.NumElectronicProducts;
                                basicInfo.BufferInfo.BufferTop = Math.Max(1, (basicInfo.NumElectronicProducts - basicInfo.BufferInfo.BufferSize + 1));
                                basicInfo.BufferInfo.BufferBottom = basicInfo.NumElectronicProducts;
                            }

                            // Visible bounds are cleared first, and OpenNode sets them again only
                            // if the node row is visible. reopenNode is true so that the children
                            // are not added to TotalRecords a second time.
                            item.VisibleFrom = 0;
                            item.VisibleTo = 0;
                            OpenNode(basicInfo.BufferInfo.BufferTop, basicInfo.BufferInfo.BufferBottom, item, basicInfo.BufferInfo.Position, true);
                        }
                    }

                    // Keeps the node manager's child count equal to the row's product count on
                    // every path.
                    ns.NumSubItems = item.NumElectronicProducts;

                    break;

                case OperationType.changeNodeState:
                    // The node ID comes from the item type through NodeTypeToID, which yields the
                    // same 1 to 7 ID that the node row carries.
                    this.LoadOnDemandControllerNodeManager.UpdateNode(NodeTypeToID(item.ElectronicProductListItem.ItemType), item.ElectronicProductListItem.NodeState);

                    break;
            }
        }

        /// <summary>
        /// Set up electronic product list. Electronic products have to be sorted by type
        /// </summary>
        public void SetupElectronicProductList()
        {
            // Marks the list as being set up and queues one row that wraps a new LNKey product
            // with installation reference 1. The add is posted at Background priority to the
            // dispatcher of the calling thread, so VisibleItems changes only after the current
            // work on that thread finishes, not during this call.
            this.SettingUXList = true;

            IElectronicProduct electronicProduct = new DataModel.ElectronicProducts.ElectronicProduct();
            electronicProduct.Ref_IDInstallation = 1;
            electronicProduct.ElectronicProductType = ElectronicProductTypeSO.LNKey;
            IElectronicProductListItem electronicProductListItem = new ElectronicProductListItem(ClassFactory, electronicProduct);
            IElectronicProductListItemMultiLevel item = new ElectronicProductListItemMultiLevel(ClassFactory, electronicProductListItem);

            Action action = () => this.VisibleItems.Add(item);
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, action);
        }

        /// <summary>
        /// Update record
        /// </summary>
        /// <param name="item"></param>
        /// <param name="onlyStatusNode"></param>
        public void UpdateRecord(IElectronicProductListItemMultiLevel item, bool onlyStatusNode = false)
        {
            // visible items
            for (int i = 0; i < VisibleItems.Count; i++)
            {
                // Finds the first row that matches both type and ID, first in VisibleItems and
                // then in BufferItems. It replaces that row, or with onlyStatusNode it copies just
                // the node state onto it. Both fields are compared because category rows and
                // product rows are told apart by type. Null visible rows are skipped.
                IElectronicProductListItemMultiLevel visibleItem = VisibleItems[i];
                if (visibleItem != null && visibleItem.ElectronicProductListItem.ItemType == item.ElectronicProductListItem.ItemType && visibleItem.ElectronicProductListItem.ID == item.ElectronicProductListItem.ID)
                {
                    if (onlyStatusNode)
                    {
                        VisibleItems[i].ElectronicProductListItem.NodeState = item.ElectronicProductListItem.NodeState;
                    }
                    else
                    {
                        VisibleItems[i] = item;
                    }
                    // Only the first matching visible row is updated.
                    break;
                }
            }

            // buffer items
            for (int i = 0; i < BufferItems.Count; i++)
            {
                // Root rows are matched directly. If a root does not match and item is a product,
                // the search continues inside the node whose ID equals the product's node ID: a
                // NormalKey maps to 3 and is looked for in the loaded children of node 3. Only
                // nodes with loaded children are searched, because IsNodeItem requires them.
                IElectronicProductListItemMultiLevel someItem = BufferItems[i];
                if (someItem.ElectronicProductListItem.ID == item.ElectronicProductListItem.ID && someItem.ElectronicProductListItem.ItemType == item.ElectronicProductListItem.ItemType)
                {
                    if (onlyStatusNode)
                        BufferItems[i].ElectronicProductListItem.NodeState = item.ElectronicProductListItem.NodeState;
                    else
                        BufferItems[i] = item;
                    // A root match ends the buffer search.
                    break;
                }

                else if (!onlyStatusNode && IsNodeItem(someItem) && !IsNodeItem(item))
                {
                    // Status-only updates never descend into children, because the condition above
                    // excludes onlyStatusNode.
                    int idNode = NodeTypeToID(item.ElectronicProductListItem.ItemType);
                    if (someItem.ElectronicProductListItem.ID == idNode)
                    {
                        // GetItem is 1-based while Items is 0-based, which is why the replacement
                        // writes to index j - 1.
                        for (int j = 1; j <= someItem.SubBufferItems.Count(); j++)
                        {
                            IElectronicProductListItemMultiLevel subItem = someItem.SubBufferItems.GetItem(j);
                            if (subItem.ElectronicProductListItem.ID == item.ElectronicProductListItem.ID && subItem.ElectronicProductListItem.ItemType == item.ElectronicProductListItem.ItemType)
                            {
                                someItem.SubBufferItems.Items[j - 1] = item;
                                // Returns from the whole method once the child is replaced, so
                                // later roots are not examined.
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Find selected item
        /// </summary>
        /// <param name="selectedItem"></param>
        /// <returns></returns>
        public IElectronicProductListItemMultiLevel FindSelectedItem(IElectronicProductListItemMultiLevel selectedItem)
        {
            // Walks BufferItems in display order, counting each root row as one and then its
            // loaded children, until the selected item is found. It then scrolls so that this row
            // becomes the last visible one. posItemSelected ends as the 1-based display row of the
            // match.
            int prevPosition = (int)this.Position;
            int posItemSelected = 0;

            // Without a root buffer there is nothing to search, and Position and IncPosition stay
            // as they were.
            if (this.BufferItems == null)
            {
                return null;
            }

            // IncPosition is reset on every search and is set again only if the list moves
            // forward.
            IncPosition = 0;

            // looking for selected item
            bool found = false;
            IElectronicProductListItemMultiLevel electronicProductItem = null;

            for (int i = 0; i < this.BufferItems.Count; i++)
            {
                // Stops the outer loop after a match inside a node's children, since the inner
                // break leaves only the inner loop.
                if (found)
                {
                    break;
                }

                posItemSelected++;
                if (this.BufferItems[i].ElectronicProductListItem.ID == selectedItem.ElectronicProductListItem.ID && this.BufferItems[i].ElectronicProductListItem.ItemType == selectedItem.ElectronicProductListItem.ItemType)   // root item == selectedItem
                {
                    electronicProductItem = this.BufferItems[i];
                    found = true;

                    break;
                }
                else
                {
                    IElectronicProductListItemMultiLevel item = this.BufferItems[i];
                    // The selected item's node ID is used to pick the one node whose children are
                    // searched. For a category row, NodeTypeToID returns the row's own ID.
                    int nodeID = NodeTypeToID(selectedItem.ElectronicProductListItem.ItemType);
                    // Children are searched only in the node whose ID equals the selected item's
                    // node ID, and only when the selected item is not a node with loaded children.
                    // Each child examined adds one display row.
                    if (!IsNodeItem(selectedItem) && item.ElectronicProductListItem.ID == nodeID)
                    {
                        for (int j = 1; j <= this.BufferItems[i].SubBufferItems.Count(); j++)
                        {
                            posItemSelected += 1;
                            IElectronicProductListItemMultiLevel subItem = this.BufferItems[i].SubBufferItems.GetItem(j);
                            if (subItem.ElectronicProductListItem.ID == selectedItem.ElectronicProductListItem.ID && subItem.ElectronicProductListItem.ItemType == selectedItem.ElectronicProductListItem.ItemType)   // selectedItem found
                            {
                                found = true;
                                electronicProductItem = subItem;
                                break;
                            }
                        }
                    }
                    else if (item.SubBufferItems != null)
                    {
                        // A node that is not searched still contributes all of its loaded children
                        // to the display row count.
                        posItemSelected += item.SubBufferItems.Count();
                    }
                }
            }

            // found -> calculate position -> load new items
            if (found)
            {
                // calculate initial position for the list
                this.Position = Math.Max(1, 1 + (posItemSelected - this.NumVisibleItems));

                // calculate number of elements to increment/decrement the buffer
                if ((this.Position - prevPosition) > 0)
                {
                    // This counts from row 1, not from the previous position. For example, if
                    // Position moves from 2 to 5, IncPosition becomes 4.
                    IncPosition = (int)this.Position - 1;
                }

                return electronicProductItem;
            }
            // Null means not found; Position is left unchanged in that case.
            return null;
        }

        /// <summary>
        /// Get item to insert at the end of visible items region
        /// </summary>
        public override IElectronicProductListItemMultiLevel GetItemToInsertAtTheEndOfVisibleItems(IElectronicProductListItemMultiLevel lastItem)
        {
            // Returns the row that follows lastItem in display order when the list scrolls down by
            // one, and widens the visible range of the node that row belongs to.
            if (lastItem == null)
            {
                return null;
            }

            IElectronicProductListItemMultiLevel parentNode = null;

            // lastItem is not node
            if (!IsNodeItem(lastItem) && !HasParent(lastItem))
            {
                return GetNextItemFromBufferItems(lastItem);
            }

            // lastItem is node
            IBasicInfoElectronicProductListItemMultiLevel basicInfo = null;

            // A category row with loaded children is followed by its first loaded child. Its
            // visible range becomes 1..1, and its child position resets to 1.
            if (IsNodeItem(lastItem))
            {
                lastItem.VisibleFrom = 1;
                lastItem.VisibleTo = 1;

                basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(lastItem.ElectronicProductListItem.ItemType, lastItem.ElectronicProductListItem.ID);
                basicInfo.BufferInfo.Position = 1;

                return FindChild(lastItem, 1);
            }

            // lastItem has parent
            parentNode = FindParent(lastItem);
            if (parentNode == null)
            {
                return null;
            }

            basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(parentNode.ElectronicProductListItem.ItemType, parentNode.ElectronicProductListItem.ID);
            GetVisibleBoundsForNode(basicInfo, parentNode);

            // When the last visible child is the last loaded one, the next row is the next root.
            // For example, with BufferTop 1 and 50 loaded children, VisibleTo 50 gives (50 - 1) +
            // 1 = 50, which equals the count.
            if (((parentNode.VisibleTo - basicInfo.BufferInfo.BufferTop) + 1) == parentNode.SubBufferItems.Count())        // node item is the last one, return next item, it's possible that next item would be parent node also.
            {
                return GetNextItemFromBufferItems(parentNode);
            }

            // The next child number, VisibleTo + 1, is converted to a 1-based sub-buffer index.
            // For example, with BufferTop 51 and VisibleTo 60, this gives 61 - 51 + 1 = 11.
            IElectronicProductListItemMultiLevel item = FindChild(parentNode, (((parentNode.VisibleTo + 1) - basicInfo.BufferInfo.BufferTop) + 1));

            if (item != null)
            {
                // The node's visible range grows only when a child was actually returned.
                parentNode.VisibleTo++;
            }

            return item;
        }

        /// <summary>
        /// Gets the visible bounds for node
        /// </summary>
        /// <param name="basicInfo">      Information describing the basic. </param>
        /// <param name="node">           The node. </param>
        private void GetVisibleBoundsForNode(IBasicInfoElectronicProductListItemMultiLevel basicInfo, IElectronicProductListItemMultiLevel node)
        {
            // Scans the node's loaded children from the basic info Position through BufferBottom.
            // Each absolute child number becomes a 0-based sub-buffer index by subtracting
            // BufferTop; for example, Position 55 with top 51 starts at index 4. The scan records
            // the first run of consecutive children found in VisibleItems and stops at the end of
            // the sub buffer or at the first missing child after the run began.
            IDispatchingObservableCollection<IElectronicProductListItemMultiLevel> subItems = node.SubBufferItems.Items;

            int indexFirstVisibleSubItem = -1;
            int indexLastVisibleSubItem = -1;

            for (int i = basicInfo.BufferInfo.Position - basicInfo.BufferInfo.BufferTop; i <= basicInfo.BufferInfo.BufferBottom - basicInfo.BufferInfo.BufferTop; i++)
            {
                if (i >= subItems.Count())
                {
                    break;
                }

                // IndexOf is a linear search of VisibleItems, so each step costs up to one pass
                // over the visible rows.
                if (indexFirstVisibleSubItem == -1 && this.VisibleItems.IndexOf(subItems[i]) != -1)
                {
                    indexFirstVisibleSubItem = i;
                }

                if (indexFirstVisibleSubItem != -1 && this.VisibleItems.IndexOf(subItems[i]) != -1)
                {
                    indexLastVisibleSubItem = i;
                }

                if (indexLastVisibleSubItem != -1 && this.VisibleItems.IndexOf(subItems[i]) == -1)
                {
                    break;
                }
            }

            // Indexes are converted back to absolute child numbers: index 0 with BufferTop 51
            // becomes child 51. A -1 is kept when no child is visible.
            if (indexFirstVisibleSubItem != -1)
            {
                indexFirstVisibleSubItem += basicInfo.BufferInfo.BufferTop;
            }

            if (indexLastVisibleSubItem != -1)
            {
                indexLastVisibleSubItem += basicInfo.BufferInfo.BufferTop;
            }

            node.VisibleFrom = indexFirstVisibleSubItem;
            node.VisibleTo = indexLastVisibleSubItem;
        }

        /// <summary>
        /// Get item to insert at the beginning of visible items region
        /// </summary>
        public override IElectronicProductListItemMultiLevel GetItemToInsertAtTheBeginningOfVisibleItems(IElectronicProductListItemMultiLevel firstItem)
        {
            // Mirror of the end-of-window case for scrolling up: it returns the row above
            // firstItem and narrows or moves the owning node's visible range.
            if (firstItem == null)
            {
                return null;
            }

            IBasicInfoElectronicProductListItemMultiLevel basicInfo = null;

            // firstItem it's not a child element
            if (!HasParent(firstItem))
            {
                IElectronicProductListItemMultiLevel prevItem = GetPreviousItemFromBufferItems(firstItem);

                // is the prevItem node, get child
                if (HasChildren(prevItem))
                {
                    IElectronicProductListItemMultiLevel item = FindChild(prevItem, prevItem.SubBufferItems.Count());

                    if (item != null)
                    {
                        basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(prevItem.ElectronicProductListItem.ItemType, prevItem.ElectronicProductListItem.ID);
                        prevItem.VisibleTo = basicInfo.BufferInfo.BufferBottom;
                        prevItem.VisibleFrom = prevItem.VisibleTo;
                    }

                    return item;
                }
                // prevItem it's not a node
                else
                {
                    // update position
                    this.BufferInfo.Position--;

                    return prevItem;
                }
            }

            // firstItem has parent
            IElectronicProductListItemMultiLevel parentNode = FindParent(firstItem);
            if (parentNode == null)
            {
                return null;
            }

            basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(parentNode.ElectronicProductListItem.ItemType, parentNode.ElectronicProductListItem.ID);

            // If the first visible child is at sub-buffer index 1, the row above is the parent
            // node itself. The root-level position moves back one, but never below 1.
            if ((parentNode.VisibleFrom - basicInfo.BufferInfo.BufferTop + 1) == 1)     // firstItem is the first visible child, so previous item is the parent node
            {
                this.BufferInfo.Position = Math.Max(this.BufferInfo.Position - 1, 1);

                return parentNode;
            }
            else    // previous item is a child element of the parent node
            {
                // Otherwise the previous child number, VisibleFrom - 1, is converted to a
                // sub-buffer index. For example, with BufferTop 51 and VisibleFrom 60, this gives
                // 59 - 51 + 1 = 9.
                IElectronicProductListItemMultiLevel item = FindChild(parentNode, ((parentNode.VisibleFrom - 1) - basicInfo.BufferInfo.BufferTop + 1));
                if (item != null)
                {
                    parentNode.VisibleFrom--;
                }

                return item;
            }
        }

        /// <summary>
        /// Update item removed info
        /// </summary>
        /// <param name="item"></param>
        /// <param name="forwardItemsToMove"></param>
        public override void UpdateItemRemovedInfo(IElectronicProductListItemMultiLevel item, int forwardItemsToMove)
        {
            // Called when a row leaves the visible region during scrolling. A positive
            // forwardItemsToMove means the row left at the top while moving down. For a category
            // row, only the root-level position changes, and only when moving forward.
            if (item == null)
            {
                return;
            }

            if (ItIsElectronicProductNode(item))
            {
                if (forwardItemsToMove > 0)     // forward
                {
                    this.BufferInfo.Position++;
                }

                return;
            }

            // For a product row, the owning node's basic info is found from the node type and the
            // ID that NodeTypeToID gives for it.
            Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType electronicProductItem;

            electronicProductItem = GetElectronicProductNodeType(item.ElectronicProductListItem.ItemType);

            IBasicInfoElectronicProductListItemMultiLevel basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(electronicProductItem, NodeTypeToID(electronicProductItem));
            IElectronicProductListItemMultiLevel node = FindParent(item);

            // Moving forward, the node's first visible child moves on by one. Once VisibleFrom
            // passes VisibleTo, no child of that node is visible, and both bounds are cleared to
            // 0.
            if (forwardItemsToMove > 0)     // forward
            {
                basicInfo.BufferInfo.Position++;
                if (node != null)
                {
                    node.VisibleFrom++;
                    if (node.VisibleFrom > node.VisibleTo)
                    {
                        node.VisibleFrom = 0;
                        node.VisibleTo = 0;
                    }
                }
            }
            else        // backward
            {
                // Moving backward, the row left at the bottom, so the node's last visible child
                // moves back by one.
                basicInfo.BufferInfo.Position--;
                if (node != null)
                {
                    node.VisibleTo--;
                }

            }
        }

        /// <summary>
        /// Get first item to show
        /// </summary>
        /// <param name="posItem"></param>
        /// <param name="goDown"></param>
        public override IElectronicProductListItemMultiLevel GetFirsItemToShow(int posItem, bool goDown)
        {
            // Maps a 1-based display row to its item. It walks the basic info records in root
            // order, counting each node row as one and adding the product count of open nodes. For
            // example, with node 1 closed and node 2 open with 5 products, row 4 is found in node
            // 2: visPos is 2, 2 + 5 >= 4, and childPos = 4 - 2 = 2, which is the second child.
            int visPos = 0;
            int bufferPos = 0;
            IBasicInfoElectronicProductListItemMultiLevel prevBasicInfo = null;
            int numNodes = this.BasicInfoItems.GetNumItems();

            for (int i = 1; i <= numNodes; i++)
            {
                visPos++;
                IBasicInfoElectronicProductListItemMultiLevel basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.GetItem(i);
                bufferPos++;
                // prevBasicInfo always equals the current record when it is read below, because it
                // is assigned on every pass.
                prevBasicInfo = basicInfo;
                if (visPos == posItem)
                {
                    if (bufferPos > 0)      // update position only if prev root node is being shown
                    {
                        this.BufferInfo.Position = Math.Max(bufferPos, 1);
                    }

                    // The row is a root: the buffer position becomes that root's index, and the
                    // node comes from BufferItems (null if it is not loaded there).
                    return FindItemInBufferItems(IDToNodeElectronicProductListItemType(basicInfo.ID), basicInfo.ID); // it is a root -> load buffer items
                }
                else if (basicInfo.NodeState == ListNodeState.Open)
                {
                    if (visPos + basicInfo.NumElectronicProducts >= posItem)
                    {
                        int childPos;
                        if ((visPos + basicInfo.NumElectronicProducts) == posItem)
                        {
                            // When the row is the node's last child, childPos equals the product
                            // count, which is the same value posItem - visPos would give.
                            childPos = basicInfo.NumElectronicProducts;
                        }
                        else
                        {
                            childPos = posItem - visPos;
                        }

                        if (bufferPos > 0)          // update position only if prev root node is being shown
                        {
                            this.BufferInfo.Position = Math.Max(posItem, 1);
                        }
                        // The child's absolute number is stored before the reload check, because
                        // CheckIfItIsNeededPopulateChildren and the index conversion below both
                        // depend on the window around it.
                        basicInfo.BufferInfo.Position = childPos;

                        // check if it is needed to populate children (elctronic products)
                        CheckIfItIsNeededPopulateChildren(basicInfo, childPos, goDown, bufferPos, 0);

                        // get node
                        IElectronicProductListItemMultiLevel node = FindItemInBufferItems(IDToNodeElectronicProductListItemType(prevBasicInfo.ID), prevBasicInfo.ID);
                        node.VisibleFrom = prevBasicInfo.BufferInfo.Position;
                        node.VisibleTo = node.VisibleFrom;
                        // The absolute child number is converted to a sub-buffer index. For
                        // example, child 55 with BufferTop 51 is GetItem(5).
                        return node.SubBufferItems.GetItem(childPos - basicInfo.BufferInfo.BufferTop + 1);
                    }
                    else            // it's not this node for the selected item, go to the next node (go through)
                    {
                        visPos = visPos + basicInfo.NumElectronicProducts;
                    }
                }
            }

            // Null means posItem lies past the last row.
            return null;
        }

        /// <summary>
        /// Initialize basic info items for root nodes
        /// </summary>
        /// <param name="dataInfo"></param>
        public override void InitializeBasicInfoItems(ILoadOnDemandDataReadInformation<IElectronicProductListItemMultiLevel> dataInfo)
        {
            // Adds one record per root row in the loaded data, in the same order, so record i in
            // BasicInfoItems lines up with root i in BufferItems. Each record starts Close with a
            // window of 1..BufferSize, even for zero products; ResetBasicInfo later sets None for
            // empty nodes.
            for (int i = 1; i <= dataInfo.Data.Count; i++)
            {
                IElectronicProductListItemMultiLevel item = dataInfo.Data[i - 1];

                IBasicInfoElectronicProductListItemMultiLevel basicInfoItem = new LoadOnDemandControllers.UIModel.ElectronicProductList.BasicInfoElectronicProductListItemMultiLevel(item.ElectronicProductListItem.ItemType, item.ElectronicProductListItem.ID,
                                                                                                                                           ListNodeState.Close, item.NumElectronicProducts, BufferInfo.BufferSize);

                basicInfoItem.BufferInfo.Position = 1;
                basicInfoItem.BufferInfo.BufferSize = BufferInfo.BufferSize;
                basicInfoItem.BufferInfo.BufferTop = 1;
                basicInfoItem.BufferInfo.BufferBottom = BufferInfo.BufferSize;
                basicInfoItem.BufferInfo.TotalRecords = basicInfoItem.NumElectronicProducts;
                Tuple<int, int> thresholds = CalculateBufferThresholds(basicInfoItem.BufferInfo.Position, basicInfoItem.BufferInfo.BufferSize, (int)basicInfoItem.BufferInfo.TotalRecords, 0);
                basicInfoItem.BufferInfo.BufferTopThreshold = thresholds.Item1;
                basicInfoItem.BufferInfo.BufferBottomThreshold = thresholds.Item2;

                BasicInfoItems.AddItem(basicInfoItem);
            }
        }

        /// <summary>
        /// Check if it is needed populate more data
        /// </summary>
        /// <param name="forwardItemsToMove"></param>
        /// <param name="position"></param>
        public override void CheckIfItIsNeededPopulate(int forwardItemsToMove, int position)
        {
            // For a new top row and direction, this finds which roots and child ranges cover the
            // rows from position to position + NumVisibleItems - 1. It asks each covering open
            // node to reload its children if needed, then decides whether the root buffer needs
            // reloading. newBufferPos is the smallest root index whose row or children fall in the
            // window; it starts at int.MaxValue so that the first hit wins in Math.Min.
            int visPos = 0;
            int bufferPos = 0;
            int newBufferPos = int.MaxValue;
            bool notFound = true;

            int numNodes = BasicInfoItems.GetNumItems();
            IBasicInfoElectronicProductListItemMultiLevel basicInfo = null;
            int newPosItem = -1;
            int i = 1;

            // The loop ends once the running row count reaches the last visible row for the
            // current Position. Past the last record, basicInfo is null and each pass only counts
            // one row.
            while (notFound)
            {
                visPos++;
                bufferPos++;

                if (i <= numNodes)
                {
                    basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.GetItem(i);
                }
                else
                {
                    basicInfo = null;
                }

                // check if it is needed make fetch query to datasource
                if (basicInfo != null && basicInfo.NodeState == ListNodeState.Open)
                {
                    // An open node counts if its row range visPos..visPos + count - 1 contains the
                    // top row, or if its own row lies in the window. For example, with position 10
                    // and a node at row 6 with 20 children, rows 6 to 25 include 10.
                    if ((visPos <= position && (visPos + basicInfo.NumElectronicProducts - 1) >= position) ||
                        (visPos >= position && visPos <= (position + NumVisibleItems - 1)))
                    {
                        newBufferPos = Math.Min(bufferPos, newBufferPos);
                    }
                }
                else
                {
                    if (visPos >= position && visPos <= (position + NumVisibleItems - 1))
                    {
                        newBufferPos = Math.Min(bufferPos, newBufferPos);
                    }
                }

                // check if it is needed remove forward block
                if (basicInfo != null && basicInfo.NodeState == ListNodeState.Open)
                {
                    // The child that sits at the top of the window becomes the node's position:
                    // with position 10 and the node at row 6, that is child 4. The reload
                    // direction comes from comparing this with the previous child position.
                    if ((visPos <= position && (visPos + basicInfo.NumElectronicProducts) >= position) ||
                        (visPos >= position && visPos <= (position + NumVisibleItems - 1)))
                    {
                        newPosItem = Math.Max(position - visPos, 1);
                        int prevPosChild = basicInfo.BufferInfo.Position;
                        basicInfo.BufferInfo.Position = newPosItem;
                        CheckIfItIsNeededPopulateChildren(basicInfo, newPosItem, prevPosChild < newPosItem, bufferPos, forwardItemsToMove);
                        // Stops immediately if a reload flagged a mismatch between the service
                        // count and the cached count.
                        if (ConcurrencyErrorDetected)
                        {
                            return;
                        }
                    }

                    // Skips past the node's children so that visPos points at the next root's row.
                    visPos = visPos + basicInfo.NumElectronicProducts;
                }

                // check if selected item is reached
                if (visPos >= (Position + NumVisibleItems - 1))
                {
                    notFound = false;
                }

                i++;
            }

            int prevBufferItems = BufferItems.Count;
            int bufferSize = BufferInfo.BufferSize;
            int totalRecords = (int)BufferInfo.TotalRecords;

            // check if buffer items have to be repopulated
            bool repopulate = false;
            // Moving forward checks the bottom threshold of the root buffer; otherwise the top
            // threshold is checked. Each check uses the buffer's current item count, size and
            // total.
            if (forwardItemsToMove > 0)            // forward
            {
                repopulate = BottomBufferThresholdCrossed(newBufferPos, BufferInfo.BufferBottomThreshold, prevBufferItems, bufferSize, totalRecords);
            }
            else
            {
                repopulate = TopBufferThresholdCrossed(newBufferPos, BufferInfo.BufferTopThreshold, prevBufferItems, bufferSize, totalRecords);
            }

            // update buffer info
            BufferInfo.Position = newBufferPos;
            if (repopulate)
            {
                // A root-level reload covers all roots into BufferItems with no parent node.
                PopulateBuffer(forwardItemsToMove > 0, newBufferPos, this.BasicInfoItems.GetNumItems(), BufferItems, null, BufferInfo, forwardItemsToMove);
            }
        }


        /// <summary>
        /// Find item in visible items
        /// </summary>
        /// <param name="selectedItem"></param>
        public IElectronicProductListItemMultiLevel FindItemInVisibleItems(IElectronicProductListItemMultiLevel selectedItem)
        {
            // selectedItem must be non-null; the lookup is by its type and ID.
            return FindItemInVisibleItems(selectedItem.ElectronicProductListItem.ItemType, selectedItem.ElectronicProductListItem.ID);
        }

        /// <summary>
        /// Check if it is needed populate more data for children (electronic products)
        /// </summary>
        /// <param name="basicInfoItem"></param>
        /// <param name="position"></param>
        /// <param name="goDown"></param>
        /// <param name="parentPosition"></param>
        /// <param name="forwardItemsToMove"></param>
        private void CheckIfItIsNeededPopulateChildren(IBasicInfoElectronicProductListItemMultiLevel basicInfoItem, int position, bool goDown, int parentPosition, int forwardItemsToMove)
        {
            // get node
            IElectronicProductListItemMultiLevel node = FindItemInBufferItems(IDToNodeElectronicProductListItemType(basicInfoItem.ID), basicInfoItem.ID);
            // If the node is not in the root buffer, the root buffer is reloaded around
            // parentPosition and the lookup is retried. The method gives up silently if the node
            // is still missing or a concurrency mismatch was flagged.
            if (node == null)
            {
                PopulateBuffer(goDown, parentPosition, this.BasicInfoItems.GetNumItems(), BufferItems, null, BufferInfo, forwardItemsToMove);
                if (ConcurrencyErrorDetected)
                {
                    return;
                }

                node = FindItemInBufferItems(IDToNodeElectronicProductListItemType(basicInfoItem.ID), basicInfoItem.ID);
                if (node == null)
                {
                    return;
                }
            }

            // The threshold check uses the node's own window and its product count as the total,
            // not the root-level values.
            int bufferItems = node.SubBufferItems.Items.Count;
            int bufferSize = basicInfoItem.BufferInfo.BufferSize;
            int totalRecords = basicInfoItem.NumElectronicProducts;

            // check if buffer items have to be repopulated
            bool repopulate = false;
            if (goDown)
            {
                repopulate = BottomBufferThresholdCrossed(position, basicInfoItem.BufferInfo.BufferBottomThreshold, bufferItems, bufferSize, totalRecords);
            }
            else
            {
                repopulate = TopBufferThresholdCrossed(position, basicInfoItem.BufferInfo.BufferTopThreshold, bufferItems, bufferSize, totalRecords);
            }

            if (repopulate)
            {
                // The reload fills the node's SubBufferItems, with the node passed as the parent.
                PopulateBuffer(goDown, position, basicInfoItem.NumElectronicProducts, node.SubBufferItems.Items, node, basicInfoItem.BufferInfo, forwardItemsToMove);
            }

        }

        /// <summary>
        /// Recalculate from and to because a problem that may happens in c tree grid
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override int RecalculateFromToVisible(object item, bool goDown, int inc, int lastGroupingId)
        {
            // Rebuilds a product row's parent visible range from VisibleItems in the same way as
            // GetVisibleBoundsForNode, but clamps the scan start at index 0. The parent's ID is
            // returned so the caller can pass it back as lastGroupingId. When the parent's ID
            // already equals lastGroupingId, the work is skipped, so consecutive rows of one node
            // recompute only once. Null and category rows return 0.
            if (item == null)
            {
                return (0);
            }

            if (ItIsElectronicProductNode((IElectronicProductListItemMultiLevel)item))
            {
                return 0;
            }

            IElectronicProductListItemMultiLevel parentItem = FindParent((IElectronicProductListItemMultiLevel)item);
            if (parentItem.ElectronicProductListItem.ID == lastGroupingId)
            {
                return lastGroupingId;
            }

            IBasicInfoElectronicProductListItemMultiLevel basicInfoParent = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(parentItem.ElectronicProductListItem.ItemType, parentItem.ElectronicProductListItem.ID);

            if (basicInfoParent != null)
            {
                // Bounds are recomputed only while the node's child position is positive.
                if (basicInfoParent.BufferInfo.Position > 0)
                {
                    int newVisibleFrom = -1;
                    int newVisibleTo = -1;
                    if (parentItem != null)
                    {
                        if (parentItem.SubBufferItems.Items != null)
                        {
                            if (parentItem.SubBufferItems.Items.Count > 0)
                            {
                                for (int i = Math.Max(0, basicInfoParent.BufferInfo.Position - basicInfoParent.BufferInfo.BufferTop); i <= basicInfoParent.BufferInfo.BufferBottom - basicInfoParent.BufferInfo.BufferTop; i++)
                                {
                                    if (i >= parentItem.SubBufferItems.Items.Count)
                                    {
                                        break;
                                    }

                                    if (newVisibleFrom == -1 && this.VisibleItems.IndexOf(parentItem.SubBufferItems.Items[i]) != -1)
                                    {
                                        newVisibleFrom = i;
                                    }

                                    if (newVisibleFrom != -1 && this.VisibleItems.IndexOf(parentItem.SubBufferItems.Items[i]) != -1)
                                    {
                                        newVisibleTo = i;
                                    }

                                    if (newVisibleTo != -1 && this.VisibleItems.IndexOf(parentItem.SubBufferItems.Items[i]) == -1)
                                    {
                                        break;
                                    }
                                }
                                // Found indexes are converted back to absolute child numbers by
                                // adding BufferTop; -1 remains when nothing is visible.
                                if (newVisibleFrom != -1)
                                {
                                    newVisibleFrom = newVisibleFrom + basicInfoParent.BufferInfo.BufferTop;
                                }

                                if (newVisibleTo != -1)
                                {
                                    newVisibleTo = newVisibleTo + basicInfoParent.BufferInfo.BufferTop;
                                }

                                parentItem.VisibleFrom = newVisibleFrom;
                                parentItem.VisibleTo = newVisibleTo;
                            }
                        }
                    }
                }
            }

            return (parentItem.ElectronicProductListItem.ID);
        }

        /// <summary>
        /// Add electronic product to its node
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public IElectronicProductListItemMultiLevel AddItemToNode(object item)
        {
            // After a product is added, this raises the counts in the node manager, the basic info
            // record and the node row. It then reloads the tail of the node's children and scrolls
            // so that the tail is visible. The last loaded child is returned. It returns null if
            // the node manager entry, basic info or root buffer node is missing, and counts
            // already raised stay raised.
            IElectronicProduct electronicProduct = (IElectronicProduct)item;
            ElectronicProductListItemType electronicProductNodeType = GetElectronicProductNodeType(electronicProduct.ElectronicProductType);
            // Both the product type and its category map to the same node ID, so this is the ID of
            // the node row.
            int electronicProductID = NodeTypeToID(electronicProductNodeType);

            // update node state data
            ILoadOnDemandControllerNodeStatus ns = LoadOnDemandControllerNodeManager.FindNode(electronicProductID);
            if (ns == null)
            {
                return null;
            }
            ns.NumSubItems++;

            IBasicInfoElectronicProductListItemMultiLevel basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(electronicProductNodeType, electronicProductID);
            if (basicInfo == null)
            {
                return null;
            }
            basicInfo.NumElectronicProducts++;
            basicInfo.BufferInfo.TotalRecords++;

            // refresh node
            IElectronicProductListItemMultiLevel node = FindItemInBufferItems(electronicProductNodeType, electronicProductID);
            if (node == null)
            {
                return null;
            }

            // A node that was empty (None) is rebuilt from fresh summary counts and swapped into
            // the visible and buffer rows through UpdateRecord. A closed node keeps its row. In
            // both cases commands and visible bounds are reattached.
            if (ns.Status == ListNodeState.None || ns.Status == ListNodeState.Close)
            {
                if (ns.Status == ListNodeState.None)
                {
                    IElectronicProductsSummaryByType summaryInfo = ElectronicProductsService.GetElectronicProductsSummaryByType();
                    IElectronicProductListItemMultiLevel nodeItem = GenerateElectronicProductNodeListItem(electronicProductNodeType, summaryInfo);
                    UpdateRecord(nodeItem);
                    node = nodeItem;
                }

                SetExtraDataToElectronicProductNode(node);
            }

            // For None, the row was just rebuilt from the summary, so its count is not raised a
            // second time.
            if (ns.Status != ListNodeState.None)
            {
                node.NumElectronicProducts++;
            }

            // TotalRecords grows here only when the node is open, because only then are its
            // children counted as rows.
            if (ns.Status == ListNodeState.Open)
            {
                this.TotalRecords++;
            }

            // look for position node
            int posNode = FindPosNode(node);
            // If the node row is outside the window, the list scrolls toward it, capped so the
            // window does not run past the end. For example, with TotalRecords 30, NumVisibleItems
            // 10 and posNode 25, Position = min(20, 25) = 20.
            if (posNode < this.Position || (posNode >= (this.Position + this.NumVisibleItems)))
            {
                this.Position = Math.Min(this.TotalRecords - this.NumVisibleItems, Math.Max(1, posNode));
            }

            // An open node is closed first so that OpenNode rebuilds its children from scratch.
            // CloseNode takes the children out of VisibleItems and TotalRecords, and OpenNode,
            // which is not called as a reopen, adds the service total back.
            if (ns.Status == ListNodeState.Open)
            {
                // force to close
                CloseNode(node);
            }

            // open node
            OpenNode(Math.Max(1, ns.NumSubItems - this.BufferInfo.BufferSize), ns.NumSubItems, node, Math.Max(ns.NumSubItems - this.NumVisibleItems, 1), false);

            IElectronicProductListItemMultiLevel lastChild = GetLastItem(node.SubBufferItems.Items);

            // update position                
            int posNodeInVisibleItems = FindPosItemInVisibleItems(electronicProductNodeType, electronicProductID);
            // When the node row is visible and its children reach past the window, the list
            // scrolls so the last child is the last visible row, with one extra row when a ghost
            // item ends the list. For example, with Position 5, the node at visible index 3, 4
            // children and 6 visible rows: 3 + 4 >= 6, so Position = max(1, 5 + 3 + 4 + 1 - 6) =
            // 7.
            if ((posNodeInVisibleItems >= 0) && ((posNodeInVisibleItems + ns.NumSubItems) >= this.NumVisibleItems))
            {
                if (this.LastItemIsGhostItem())
                {
                    this.Position = Math.Max(1, this.Position + posNodeInVisibleItems + ns.NumSubItems + 2 - NumVisibleItems);
                }
                else
                {
                    this.Position = Math.Max(1, this.Position + posNodeInVisibleItems + ns.NumSubItems + 1 - NumVisibleItems);
                }
            }
            else
            {
                // Otherwise the position comes from the node's absolute row including children,
                // which is the row of its last child when the node is open.
                int posNodeInTotalItems = FindPosNode(node, true);
                if (this.LastItemIsGhostItem())
                {
                    this.Position = Math.Max(1, posNodeInTotalItems - NumVisibleItems + 2);
                }
                else
                {
                    this.Position = Math.Max(1, posNodeInTotalItems - NumVisibleItems + 1);
                }
            }

            // force move list
            this.TotalRecords++;
            this.TotalRecords--;
            // Flags the change as an added range for the base list.
            this.Operation = ListOperation.addedRange;

            return lastChild;
        }

        /// <summary>
        /// Find position node
        /// </summary>
        /// <param name="nodeItem"></param>
        /// <param name="addSubItems"></param>
        /// <returns></returns>
        public int FindPosNode(IElectronicProductListItemMultiLevel nodeItem, bool addSubItems = false)
        {
            // Converts a node's 1-based root index into its display row. Each earlier root counts
            // as one row plus its product count if its row state is Open. With addSubItems, open
            // nodes including the target itself also add their children. For example, with roots 1
            // (closed), 2 (open, 5 products) and 3, root 3 gives 1 + (1 + 5) + 1 = 8. The loop has
            // no bound of its own, so the node must be present in BufferItems.
            int posItem = FindPosInBufferItems(nodeItem);

            int pos = 1;
            int realPos = 1;
            while (true)
            {
                IElectronicProductListItemMultiLevel item = FindItemInBufferItems(pos);

                if (item.ElectronicProductListItem.NodeState == ListNodeState.Open && (addSubItems || (pos < posItem)))
                {
                    realPos = realPos + item.NumElectronicProducts;
                }

                realPos = realPos + 1;

                if (posItem == pos)
                {
                    break;
                }

                pos = pos + 1;
            }

            return (realPos - 1);
        }

        /// <summary>
        /// Find position item in visible items region
        /// </summary>
        /// <param name="selectedItem"></param>
        /// <returns></returns>
        public int FindPosItemInVisibleItems(IElectronicProductListItemMultiLevel selectedItem)
        {
            // selectedItem must be non-null; the result is a 0-based index or -1.
            return FindPosItemInVisibleItems(selectedItem.ElectronicProductListItem.ItemType, selectedItem.ElectronicProductListItem.ID);
        }

        /// <summary>
        /// Find position item in visible items region
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int FindPosItemInVisibleItems(ElectronicProductListItemType itemType, int id)
        {
            // Returns the 0-based index of the first visible row with the given type and ID, or -1
            // when there is none or no visible list.
            if (VisibleItems == null)
            {
                return -1;
            }

            for (int i = 0; i < VisibleItems.Count; i++)
            {
                if (VisibleItems[i].ElectronicProductListItem.ItemType == itemType && VisibleItems[i].ElectronicProductListItem.ID == id)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Is last item in node greater than one
        /// </summary>
        /// <param name="item"></param>
        public bool IsLastVisibleItemFromNodeGreaterThanOne(IElectronicProduct item)
        {
            // True when the product is the node's last visible child and VisibleTo is above 1.
            // VisibleTo is compared with the product's 1-based index in the loaded sub buffer,
            // found by ID. The node must be in the root buffer.
            ElectronicProductListItemType electronicProductNodeType = GetElectronicProductNodeType(item.ElectronicProductType);
            int electronicProducteID = NodeTypeToID(electronicProductNodeType);

            IElectronicProductListItemMultiLevel node = FindItemInBufferItems(electronicProductNodeType, electronicProducteID);

            return ((node.VisibleTo > 1) && (node.VisibleTo == FindItemInnode(node, item.ID)));
        }

        /// <summary>
        /// Remove item from its node
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public IElectronicProductListItemMultiLevel RemoveItemFromNode(object item)
        {
            // Counterpart of AddItemToNode for deletion. item must be an
            // IElectronicProductListItem wrapping an IElectronicProduct. The method lowers the
            // counts, removes the product's row and its loaded child, sets the node to None when
            // it empties, refreshes the node rows' state, and returns the row to select next.
            // Exceptions are shown and logged, and null is returned.
            try
            {
                IElectronicProductListItemMultiLevel itemNodeFinded = null;
                IElectronicProductListItemMultiLevel visibleItem = null;
                IElectronicProductListItem electronicProductItem = (IElectronicProductListItem)item;

                // update node state data
                ElectronicProductListItemType nodeType = GetElectronicProductNodeType(((IElectronicProduct)electronicProductItem.Item).ElectronicProductType);
                int electronicProductID = NodeTypeToID(nodeType);

                // look for node in node state info
                ILoadOnDemandControllerNodeStatus ns = LoadOnDemandControllerNodeManager.FindNode(electronicProductID);
                if (ns == null)
                {
                    return null;
                }
                // Counts are lowered one store at a time, so an early null return leaves the
                // earlier stores already decremented.
                ns.NumSubItems--;

                // look for basic info
                IBasicInfoElectronicProductListItemMultiLevel basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(nodeType, electronicProductID);
                if (basicInfo == null)
                {
                    return null;
                }
                basicInfo.NumElectronicProducts--;

                // visibleItem holds the category node taken from BufferItems, not a row from
                // VisibleItems.
                visibleItem = FindItemInBufferItems(nodeType, electronicProductID);

                // node not found in buffer, update extra info
                if (visibleItem == null)
                {
                    // If the node is not buffered, only counts and states change: an emptied open
                    // node becomes None, the list loses one row, and Position moves back one when
                    // the last selection was at or above it.
                    if (ns.NumSubItems == 0 && ns.Status == ListNodeState.Open)
                    {
                        ns.Status = ListNodeState.None;
                    }

                    if (basicInfo.NumElectronicProducts == 0 && basicInfo.NodeState == ListNodeState.Open)
                    {
                        basicInfo.NodeState = ListNodeState.None;
                    }

                    // update total records info
                    this.TotalRecords--;

                    // update list position
                    if (LastSelectedPosition != null && LastSelectedPosition <= Position)
                    {
                        SetPositionWithoutChanged = Position - 1;
                    }

                    return null;
                }

                // update invisible items info
                visibleItem.NumElectronicProducts--;

                // update node
                if (ns.Status == ListNodeState.Close || ns.Status == ListNodeState.None)
                {
                    return null;
                }

                // look for node item in tree grid
                ElectronicProductListItem electronicProductTmp = new ElectronicProductListItem(ClassFactory, (IElectronicProduct)electronicProductItem.Item);
                itemNodeFinded = new ElectronicProductListItemMultiLevel(ClassFactory, electronicProductTmp);
                itemNodeFinded = FindItemInVisibleItems(itemNodeFinded.ElectronicProductListItem.ItemType, itemNodeFinded.ElectronicProductListItem.ID);

                int itemNodeFindedPosVisibleItems = -1;
                bool itemFinded = false;
                if (itemNodeFinded != null)
                {
                    itemNodeFindedPosVisibleItems = FindPosItemInVisibleItems(itemNodeFinded);
                    VisibleItems.RemoveAt(itemNodeFindedPosVisibleItems);
                    itemFinded = true;
                }

                // find item node in buffer items
                int itemDeletedPos = FindItemInnode(visibleItem, ((IElectronicProduct)electronicProductItem.Item).ID);

                // remove child from parent node
                if (itemDeletedPos >= 0)
                {
                    visibleItem.SubBufferItems.Items.RemoveAt(itemDeletedPos - 1);
                }

                // update visible items
                if (visibleItem.SubBufferItems.Count() > 0)
                {
                    if (ns.Status != ListNodeState.Open)
                    {
                        ns.Status = ListNodeState.Open;
                    }
                }
                else
                {
                    ns.Status = ListNodeState.None;
                }

                // update node state info
                LoadOnDemandControllerNodeManager.UpdateNode(electronicProductID, ns);

                // update node info
                IElectronicProductListItemMultiLevel nodeItem = GenerateElectronicProductNodeListItem(nodeType, visibleItem.SubBufferItems.Count());
                nodeItem.ElectronicProductListItem.NodeState = ns.Status;
                // The fresh node row is passed as status-only, so only its state is copied onto
                // the existing rows and their other data is kept.
                this.UpdateRecord(nodeItem, true);

                // update child item
                if (itemFinded)
                {
                    // The visible range shrinks only when a visible row was actually removed.
                    visibleItem.VisibleTo--;
                }


                // The node's window loses one record at the bottom to match the removed child.
                basicInfo.BufferInfo.TotalRecords--;
                basicInfo.BufferInfo.BufferBottom--;

                RefreshRemoveItemFromNode(itemFinded);

                // child item
                if (itemDeletedPos < 0)
                {
                    // Selection: the child that now sits at the deleted index, else the last
                    // remaining child, else the node itself. For example, with 3 children,
                    // deleting child 2 returns the former child 3, and deleting child 3 returns
                    // child 2.
                    return visibleItem;
                }
                else if (itemDeletedPos <= visibleItem.SubBufferItems.Count() && itemDeletedPos > 0)
                {
                    return visibleItem.SubBufferItems.Items[itemDeletedPos - 1];
                }
                else if (visibleItem.SubBufferItems.Count() > 0)
                {
                    return visibleItem.SubBufferItems.Items[visibleItem.SubBufferItems.Count() - 1];
                }
                else
                {
                    // When the node has emptied and its row is off-screen, Position is set to the
                    // node's 1-based root index and the change is flagged as an added range.
                    if (FindItemInVisibleItems(visibleItem) == null)
                    {
                        int posItem = FindPosInBufferItems(visibleItem);
                        if (posItem > 0)
                        {
                            this.Position = posItem;
                            this.Operation = ListOperation.addedRange;
                        }
                    }
                  
                    return visibleItem;
                }
            }
            catch (Exception ex)
            {
                GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
                GeneralExceptionUtilsFacade.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Find item in node
        /// </summary>
        /// <param name="nodeItem"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private int FindItemInnode(IElectronicProductListItemMultiLevel nodeItem, int id)
        {
            // Returns the 1-based index of the loaded child with the given ID, or -1. Only loaded
            // children are searched, and type is not compared.
            for (int i = 1; i <= nodeItem.SubBufferItems.Count(); i++)
            {
                if (nodeItem.SubBufferItems.GetItem(i).ElectronicProductListItem.ID == id)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Subscribe to all required events
        /// </summary>
        private void SubscribeToMessages()
        {
            // Handler paired with UnsubscribeFromMessages; both must name the same method for the
            // removal to take effect.
            MessageManager.Subscribe<StatusChangedForNodeInElectronicProductListMessage>(OnStatusChangedForNodeInElectronicProductList);
        }

        /// <summary>
        /// Unsubscribe from all required events
        /// </summary>
        private void UnsubscribeFromMessages()
        {
            MessageManager.Unsubscribe<StatusChangedForNodeInElectronicProductListMessage>(OnStatusChangedForNodeInElectronicProductList);
        }

        /// <summary>
        /// Generate electronic product node items
        /// </summary>
        /// <returns></returns>
        private List<IElectronicProductListItemMultiLevel> GenerateElectronicProductNodeListItems()
        {
            // Makes one summary call and builds the seven category rows in a fixed order. That
            // order matches the node IDs 1 to 7 from NodeTypeToID, so a node's root index equals
            // its ID.
            IElectronicProductsSummaryByType summaryInfo = ElectronicProductsService.GetElectronicProductsSummaryByType();

            return new List<IElectronicProductListItemMultiLevel>
            {
                GenerateElectronicProductNodeListItem(ElectronicProductListItemType.AAKeys, summaryInfo),
                GenerateElectronicProductNodeListItem(ElectronicProductListItemType.CKeys, summaryInfo),
                GenerateElectronicProductNodeListItem(ElectronicProductListItemType.NormalKeys, summaryInfo),
                GenerateElectronicProductNodeListItem(ElectronicProductListItemType.DynamicKeys, summaryInfo),
                GenerateElectronicProductNodeListItem(ElectronicProductListItemType.NormalLocks, summaryInfo),
                GenerateElectronicProductNodeListItem(ElectronicProductListItemType.WallPDs, summaryInfo),
                GenerateElectronicProductNodeListItem(ElectronicProductListItemType.MobilePDs, summaryInfo)
            }; 
        }
    
        /// <summary>
        /// Generate electronic product node item
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="summaryInfo"></param>
        /// <returns></returns>
        private IElectronicProductListItemMultiLevel GenerateElectronicProductNodeListItem(ElectronicProductListItemType nodeType, IElectronicProductsSummaryByType summaryInfo)
        {
            // Picks the count for the category from the summary; any other type gets 0.
            int numElecProducts = 0;

            switch (nodeType)
            {
                case ElectronicProductListItemType.AAKeys:
                    numElecProducts = summaryInfo.ASIC2_AAKeys;
                    break;

                case ElectronicProductListItemType.CKeys:
                    numElecProducts = summaryInfo.ASIC2_CKeys;
                    break;

                case ElectronicProductListItemType.NormalKeys:
                    numElecProducts = summaryInfo.ASIC2_NormalKeys;
                    break;

                case ElectronicProductListItemType.DynamicKeys:
                    numElecProducts = summaryInfo.ASIC2_DynamicKeys;
                    break;

                case ElectronicProductListItemType.NormalLocks:
                    numElecProducts = summaryInfo.ASIC2_NormalLocks;
                    break;

                case ElectronicProductListItemType.MobilePDs:
                    numElecProducts = summaryInfo.MobilePDs;
                    break;

                case ElectronicProductListItemType.WallPDs:
                    numElecProducts = summaryInfo.WallPDs;
                    break;
            }

            return GenerateElectronicProductNodeListItem(nodeType, numElecProducts);
        }
    
        /// <summary>
        /// Generate electronic product node item
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="numElecProducts"></param>
        /// <returns></returns>
        private IElectronicProductListItemMultiLevel GenerateElectronicProductNodeListItem(ElectronicProductListItemType nodeType, int numElecProducts)
        {
            // The row's ID comes from NodeTypeToID. It is marked Close when it has products;
            // otherwise it keeps the state the node row is constructed with. Commands are attached
            // last.
            ElectronicProductListItemNode electronicProductListItem = new ElectronicProductListItemNode(ClassFactory, nodeType, NodeTypeToID(nodeType));
            IElectronicProductListItemMultiLevel item = new ElectronicProductListItemMultiLevel(ClassFactory, electronicProductListItem);
            item.NumElectronicProducts = numElecProducts;

            if (item.NumElectronicProducts > 0)
            {
                electronicProductListItem.NodeState = ListNodeState.Close;
            }

            this.SetExtraDataToElectronicProductNode(item);

            return item;
        }

        /// <summary>
        /// Generate electronic product sub items
        /// </summary>
        /// <param name="rangeInfo"></param>
        /// <returns></returns>
        private List<IElectronicProductListItemMultiLevel> GenerateElectronicProductListSubItems(IElectronicProductsRangeInformation rangeInfo)
        {
            // Wraps each product of the range in a list row, in the order the service returned
            // them.
            List<IElectronicProductListItemMultiLevel> items = new List<IElectronicProductListItemMultiLevel>();

            for (int i = 0; i < rangeInfo.ElectronicProducts.Count; i++)
            {
                IElectronicProductListItem electronicProductListItem = new ElectronicProductListItem(ClassFactory, rangeInfo.ElectronicProducts[i]);
                IElectronicProductListItemMultiLevel item = new ElectronicProductListItemMultiLevel(ClassFactory, electronicProductListItem);

                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Generate electronic product sub items into the node
        /// </summary>
        /// <param name="rangeInfo"></param>
        /// <param name="item"></param>
        private void GenerateElectronicProductListSubItems(IElectronicProductsRangeInformation rangeInfo, IElectronicProductListItemMultiLevel item)
        {
            // Appends to the node's existing children, so callers that want a fresh set must clear
            // SubBufferItems first.
            for (int i = 0; i < rangeInfo.ElectronicProducts.Count; i++)
            {
                IElectronicProductListItem electronicProductListItem = new ElectronicProductListItem(ClassFactory, rangeInfo.ElectronicProducts[i]);
                IElectronicProductListItemMultiLevel itemSub = new ElectronicProductListItemMultiLevel(ClassFactory, electronicProductListItem);

                item.SubBufferItems.AddItem(itemSub);
            }
        }

        /// <summary>
        /// Setup commands
        /// </summary>
        private void SetupCommands()
        {
            // Command instances are created once here and shared by every node row.
            _CmdChangeNodeState = ClassFactoryCommands.ResolveCommandElectronicProductListChangeNodeState();
            _CmdCreateElectronicProduct = ClassFactoryCommands.ResolveCommandElectronicProductListCreateElectronicProduct();
        }
    
        /// <summary>
        /// Set extra data to electronic product node
        /// </summary>
        private void SetExtraDataToElectronicProductNode(IElectronicProductListItemMultiLevel item)
        {
            // Each row gets new parameter objects that refer to the row itself, while the command
            // instances are shared. Each command is refreshed after its parameters are set.
            ICmdParamsElectronicProductListChangeNodeState cmdChangeNodeStateParams = ClassFactoryCommands.ResolveCommandParameterElectronicProductListChangeNodeState();
            cmdChangeNodeStateParams.ElectronicProductListItemMultiLevel = item;
            item.ElectronicProductListItem.CmdChangeNodeState = _CmdChangeNodeState;
            item.ElectronicProductListItem.CmdParamsChangeNodeState = cmdChangeNodeStateParams;
            item.ElectronicProductListItem.CmdChangeNodeState.Refresh();

            ICmdParamsElectronicProductListCreateElectronicProduct cmdCreateElectronicProductParams = ClassFactoryCommands.ResolveCommandParameterElectronicProductListCreateElectronicProduct();
            cmdCreateElectronicProductParams.SelectedItem = item;
            cmdCreateElectronicProductParams.IsAuthorized = _isAuthorizedToCreate;
            item.ElectronicProductListItem.CmdCreateElectronicProduct = _CmdCreateElectronicProduct;
            item.ElectronicProductListItem.CmdParamsCreateElectronicProduct = cmdCreateElectronicProductParams;
            item.ElectronicProductListItem.CmdCreateElectronicProduct.Refresh();

            // Zero bounds mean that no child of this node is visible.
            item.VisibleFrom = 0;
            item.VisibleTo = 0;

            item.NumElectronicProducts = item.NumElectronicProducts;
        }

        /// <summary>
        /// On status changed for node in electronic product list
        /// </summary>
        /// <param name="msg"></param>
        private void OnStatusChangedForNodeInElectronicProductList(StatusChangedForNodeInElectronicProductListMessage msg)
        {
            // Handles open/close requests. The message is ignored when the row ID has no node
            // manager entry. Otherwise it updates the entry, opens or closes the node for category
            // rows, applies the new state to the row, replaces the row in the lists, and announces
            // the row as selected.
            ILoadOnDemandControllerNodeStatus node = this.LoadOnDemandControllerNodeManager.FindNode(msg.ItemMultiLevel.ElectronicProductListItem.ID);

            if (node != null)
            {
                node.Status = msg.NewStatus;

                if (ItIsElectronicProductNode(msg.ItemMultiLevel))
                {
                    ElectronicProductNodeStatusChanged(msg);

                }

                msg.ItemMultiLevel.ElectronicProductListItem.NodeState = msg.NewStatus;
                this.UpdateRecord(msg.ItemMultiLevel);

                this.ClassFactory.Managers.MessageManager().Send(new ElectronicProductNodeSelectedMessage(msg.ItemMultiLevel));
            }
        }

        /// <summary>
        /// Electronic product node status changed
        /// </summary>
        /// <param name="msg"></param>
        private void ElectronicProductNodeStatusChanged(StatusChangedForNodeInElectronicProductListMessage msg)
        {
            // Close removes the children; any other state opens the node with children
            // 1..BufferSize at position 1, counted as new, so TotalRecords grows by the service
            // total.
            msg.ItemMultiLevel.ElectronicProductListItem.NodeState = msg.NewStatus;
            if (msg.NewStatus == ListNodeState.Close)
            {
                this.CloseNode(msg.ItemMultiLevel);
            }
            else
            {
                this.OpenNode(1, this.BufferInfo.BufferSize, msg.ItemMultiLevel, 1);
            }
        }

        /// <summary>
        /// Close node
        /// </summary>
        /// <param name="item"></param>
        private void CloseNode(IElectronicProductListItemMultiLevel item)
        {
            try
            {
                // Marks the node closed and resets its basic info, removes its child rows from
                // VisibleItems, and drops its loaded children. It subtracts its count from
                // TotalRecords and then refills the freed rows from the following roots and their
                // children, scrolling back when the list end is reached. Exceptions are shown and
                // logged and leave the work partly done.
                item.ElectronicProductListItem.NodeState = ListNodeState.Close;

                // -1 means the node row has scrolled out of the window.
                int pos = FindPosItemInVisibleItems(item);

                // ResetBasicInfo sets the state to Close or None by count and resets the window to
                // 1..BufferSize, leaving the product count alone.
                IBasicInfoElectronicProductListItemMultiLevel basicInfoItem = ResetBasicInfo(item.ElectronicProductListItem.ItemType, item.ElectronicProductListItem.ID);
                int removedItems = 0;

                // The node row is not visible, so its children may lead the window. Rows at the
                // top are removed while they are rows of the node's group. The test always looks
                // at index 0.
                if (pos < 0)
                {
                    int numVisibleItems = VisibleItems.Count;
                    for (int i = 0; i < numVisibleItems; i++)
                    {
                        if (VisibleItems[0] != null)
                        {
                            if (!ItIsElectronicProductNode(VisibleItems[0]) && NodeTypeToID(VisibleItems[0].ElectronicProductListItem.ItemType) == item.ElectronicProductListItem.ID)
                            {
                                removedItems++;
                                VisibleItems.RemoveAt(0);
                            }
                        }
                    }
                }
                else
                {
                    // With the node visible, up to min(loaded children, rows below the node) are
                    // removed just after it. For example, with 10 visible rows, the node at index
                    // 3 and 20 children, 6 rows are removed at index 4.
                    removedItems = Math.Min(item.SubBufferItems.Count(), this.NumVisibleItems - pos - 1);
                    for (int i = 1; i <= removedItems; i++)
                    {
                        int test = VisibleItems.Count - 1;
                        // Stops removing once no row remains after the node.
                        if (pos + 1 <= (test))
                        {
                            VisibleItems.RemoveAt(pos + 1);  // child node
                        }
                    }
                }

                // The children are dropped; a later open fetches them from the service again.
                item.SubBufferItems.Clear();
                item.VisibleFrom = 0;
                item.VisibleTo = 0;

                if (removedItems == 0) // operation add_remove
                {
                    this.TotalRecords = Math.Max(0, this.TotalRecords - basicInfoItem.NumElectronicProducts);
                    return;
                }

                // look for first visible element after node
                int posFirstElecProdInBuffertItems = -1;
                int posGrandParentNodeInVisibleItems = -1;

                // The refill starts after the last remaining visible row. If it is a product row,
                // the remaining children of its node are appended and the refill continues after
                // that node. If it is a category row, its loaded children are appended from child
                // 1 and the refill continues after it.
                if (this.VisibleItems.Count() > 0 && removedItems > 0)
                {
                    IElectronicProductListItemMultiLevel tmpItem = this.VisibleItems[this.VisibleItems.Count() - 1];
                    if (!ItIsElectronicProductNode(tmpItem))    // the last element is child node
                    {
                        int idTmpNode = NodeTypeToID(tmpItem.ElectronicProductListItem.ItemType);
                        posGrandParentNodeInVisibleItems = FindPosItemInVisibleItems(IDToNodeElectronicProductListItemType(idTmpNode), idTmpNode);
                        int numberVisibleItemsForTheNode = GetNumVisibleElectronicProductForNode(posGrandParentNodeInVisibleItems);

                        IElectronicProductListItemMultiLevel parentNode = VisibleItems[posGrandParentNodeInVisibleItems];
                        InsertSubItemsInVisibleItems(this.VisibleItems.Count() + 1, parentNode, numberVisibleItemsForTheNode + 1);
                        posFirstElecProdInBuffertItems = this.BufferItems.IndexOf(VisibleItems[posGrandParentNodeInVisibleItems]);
                    }
                    else            // the last element is a node
                    {
                        posFirstElecProdInBuffertItems = this.BufferItems.IndexOf(VisibleItems[this.VisibleItems.Count() - 1]);

                        if (GetNumSubItems(tmpItem) > 0)
                        {
                            InsertSubItemsInVisibleItems(this.VisibleItems.Count() + 1, tmpItem, 1);
                        }

                    }
                }
                else
                {
                    // With no rows left, this is the 0-based index of the closed node itself, so
                    // the increment below starts at the root after it.
                    posFirstElecProdInBuffertItems = FindPosInBufferItems(item) - 1;
                }

                // A window that is already full needs no refill; only the total changes.
                if (!IsThereFreeSpaceInVisibleItems())
                {
                    this.TotalRecords = Math.Max(0, this.TotalRecords - basicInfoItem.NumElectronicProducts);
                    return;
                }

                if (posFirstElecProdInBuffertItems < 0)
                {
                    this.TotalRecords = Math.Max(0, this.TotalRecords - basicInfoItem.NumElectronicProducts);
                    return;
                }

                // look for visible items to complete visible items list
                posFirstElecProdInBuffertItems++;
                // When no roots follow, the list scrolls back by the rows that were removed,
                // unless it is already at the top. Total and position are set without change
                // notifications and MoveList runs. The root buffer position is then synced, and
                // change notifications are raised for both values.
                if (posFirstElecProdInBuffertItems >= this.BufferItems.Count())
                {
                    if (this.Position <= 1)
                    {
                        this.TotalRecords = Math.Max(0, this.TotalRecords - basicInfoItem.NumElectronicProducts);
                        return;
                    }
                    int forwardItemsToMove = (int)Math.Min(removedItems, this.TotalRecords + basicInfoItem.NumElectronicProducts - posFirstElecProdInBuffertItems) * -1;
                    SetTotalRecordsWithoutChanged = Math.Max(0, this.TotalRecords - basicInfoItem.NumElectronicProducts);
                    SetPositionWithoutChanged = this.Position + forwardItemsToMove;
                    this.MoveList(forwardItemsToMove, true, true);
                    this.BufferInfo.Position = (int)this.Position;
                    this.Changed("Position");
                    this.Changed("TotalRecords");
                }
                else
                {
                    this.TotalRecords = Math.Max(0, this.TotalRecords - basicInfoItem.NumElectronicProducts);
                }

                // update list with all visible items
                bool fill = true;
                // Appends following roots, each with its loaded children, until the window is full
                // or the roots run out.
                while (fill)
                {
                    if (!IsThereFreeSpaceInVisibleItems())
                    {
                        fill = false;
                    }

                    if (posFirstElecProdInBuffertItems >= this.BufferItems.Count())
                    {
                        fill = false;
                    }

                    if (fill)
                    {
                        this.InsertItemInVisibleItems(this.VisibleItems.Count() + 1, this.BufferItems[posFirstElecProdInBuffertItems]);
                    }

                    posFirstElecProdInBuffertItems++;
                }
            
                // update position, total items still smaller than num visible items
                if (this.IsThereFreeSpaceInVisibleItems() && this.Position > 1)
                {
                    int forwardItemsToMove = Math.Min(((int)this.Position - 1), (this.NumVisibleItems - this.VisibleItems.Count())) * -1;
                    this.SetPositionWithoutChanged = this.Position + forwardItemsToMove;
                    this.MoveList(forwardItemsToMove, true, false);
                }
            }
            catch (Exception ex)
            {
                GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
                GeneralExceptionUtilsFacade.LogException(ex);
            }
        }

        /// <summary>
        /// Open node
        /// </summary>
        /// <param name="fromRange"></param>
        /// <param name="toRange"></param>
        /// <param name="item"></param>
        /// <param name="position"></param>
        /// <param name="reopenNode"></param>
        private void OpenNode(int fromRange, int toRange, IElectronicProductListItemMultiLevel item, int position, bool reopenNode = false)
        {
            // Fetches children fromRange..toRange from the service and checks the service's total
            // against the cached count. On a match it adds the rows, marks the node Open in the
            // node manager, basic info and row, sets the node's window and thresholds, and inserts
            // child rows under the node row when that row is visible.
            try
            {
                // basic info
                IBasicInfoElectronicProductListItemMultiLevel basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(item.ElectronicProductListItem.ItemType, item.ElectronicProductListItem.ID);

                IElectronicProductsRangeInformation rangeInfo = ElectronicProductsService.GetElectronicProductsRangeByType(ElectronicProductListItemTypeToElectronicProductType(item.ElectronicProductListItem.ItemType), fromRange, toRange);

                // check if number of electronic products is the same
                if (rangeInfo.TotalElectronicProducts != basicInfo.NumElectronicProducts)
                {
                    ConcurrencyErrorDetected = true;
                    ConcurrencyListException ex = new ConcurrencyListException(null);
                    GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
                    GeneralExceptionUtilsFacade.LogException(ex);
                    return;
                }

                // A reopen leaves TotalRecords alone because its children are already counted.
                if (!reopenNode)
                {
                    this.TotalRecords = this.TotalRecords + rangeInfo.TotalElectronicProducts;
                    this.TotalRecords++;
                    this.TotalRecords--;
                }


                // generate sub items
                GenerateElectronicProductListSubItems(rangeInfo, item);

                ILoadOnDemandControllerNodeStatus ns = this.LoadOnDemandControllerNodeManager.FindNode(item.ElectronicProductListItem.ID);
                ns.NumSubItems = rangeInfo.TotalElectronicProducts;
                ns.Status = ListNodeState.Open;
                this.LoadOnDemandControllerNodeManager.UpdateNode(item.ElectronicProductListItem.ID, ns);

                basicInfo.NodeState = ListNodeState.Open;
                basicInfo.NumElectronicProducts = rangeInfo.TotalElectronicProducts;

                basicInfo.BufferInfo.Position = position;
                basicInfo.BufferInfo.BufferTop = fromRange;
                // The bottom is capped by the count. For example, range 1..50 with 30 products
                // gives top 1 and bottom 30.
                basicInfo.BufferInfo.BufferBottom = Math.Min(toRange, basicInfo.NumElectronicProducts);
                basicInfo.BufferInfo.TotalRecords = basicInfo.NumElectronicProducts;
                Tuple<int, int> thresholds = CalculateBufferThresholds(basicInfo.BufferInfo.Position, basicInfo.BufferInfo.BufferSize, (int)basicInfo.BufferInfo.TotalRecords, 0);
                basicInfo.BufferInfo.BufferTopThreshold = thresholds.Item1;
                basicInfo.BufferInfo.BufferBottomThreshold = thresholds.Item2;



                // look for init visible subitem
                int posItemInVisible = this.FindPosItemInVisibleItems(item);

                // update visible items
                if (posItemInVisible >= 0 && posItemInVisible < this.NumVisibleItems)
                {
                    // Only as many children as fit below the node row are shown. Trailing rows are
                    // trimmed first so that the window stays at NumVisibleItems. For example, with
                    // 10 visible rows, the node at index 2 and 20 children, 7 children are
                    // inserted.
                    int newSubItems = Math.Min(this.NumVisibleItems - (posItemInVisible + 1), rangeInfo.TotalElectronicProducts);

                    while ((VisibleItems.Count() + newSubItems) > this.NumVisibleItems)
                    {
                        VisibleItems.RemoveAt(VisibleItems.Count() - 1);
                    }

                    for (int j = 1; j <= newSubItems; j++)
                    {
                        IElectronicProductListItemMultiLevel subItem = item.SubBufferItems.GetItem(j);
                        VisibleItems.Insert(posItemInVisible + j, subItem);
                    }

                    item.VisibleFrom = 1;
                    item.VisibleTo = newSubItems;
                }

                item.ElectronicProductListItem.NodeState = ListNodeState.Open;
            }
            catch (Exception)
            {
                // Same first-failure-only error handling as LoadData.
                if (!Error)
                {
                    Error = true;
                    this.Initializating = false;
                    this.Initialized = false;
                    this.SettingUXList = false;
                    this.ClassFactory.Dialogs.GenerateMessageDialog().ShowError(StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingElectronicProductsList);
                    this.ClassFactory.Managers.MessageManager().Send(new ShowFrameMessage(FrameType.StandardSearchByListFrame));
                }
            }
        }

        /// <summary>
        /// Find item in visible items
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private IElectronicProductListItemMultiLevel FindItemInVisibleItems(ElectronicProductListItemType itemType, int id)
        {
            // Null rows are skipped. The first row matching both type and ID is returned, or null.
            if (VisibleItems == null)
            {
                return null;
            }

            for (int i = 0; i < VisibleItems.Count; i++)
            {
                if (VisibleItems[i] != null && VisibleItems[i].ElectronicProductListItem.ItemType == itemType && VisibleItems[i].ElectronicProductListItem.ID == id)
                {
                    return VisibleItems[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Insert item in visible items. 
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="item"></param>
        private void InsertItemInVisibleItems(int pos, IElectronicProductListItemMultiLevel item)
        {
            // An index past the end appends; otherwise Insert places the row at that index.
            // Callers here pass Count + 1, so the row is always appended.
            if (pos > VisibleItems.Count())
            {
                VisibleItems.Add(item);
            }
            else
            {
                VisibleItems.Insert(pos, item);
            }

            // Children are added only while the window has room.
            if (!IsThereFreeSpaceInVisibleItems())
            {
                return;
            }

            // insert children if is a node
            InsertSubItemsInVisibleItems(pos, item, 1);
        }

        /// <summary>
        /// Insert subitems in visible items
        /// </summary>
        /// <param name="posNode"></param>
        /// <param name="item"></param>
        /// <param name="fromElectronicProductPos"></param>
        private void InsertSubItemsInVisibleItems(int posNode, IElectronicProductListItemMultiLevel item, int fromElectronicProductPos)
        {
            // The number of children from fromElectronicProductPos to the end of the loaded ones:
            // with 5 loaded children and a start of 3, that is 3. Insertion stops as soon as the
            // window is full.
            int numSubitems = GetNumSubItems(item) - fromElectronicProductPos + 1;
            if (numSubitems <= 0)
            {
                return;
            }

            bool continueInserting = true;
            int i = 0;
            for (; continueInserting && (i < numSubitems); i++)
            {
                // With the callers in this class, the target index is always past the end, so
                // children are appended in order.
                if ((posNode + fromElectronicProductPos + i) > VisibleItems.Count)
                {
                    VisibleItems.Add(item.SubBufferItems.GetItem(fromElectronicProductPos + i));
                }
                else
                {
                    VisibleItems.Insert(posNode + fromElectronicProductPos + i, item.SubBufferItems.GetItem(i));
                }

                if (!IsThereFreeSpaceInVisibleItems())
                {
                    continueInserting = false;
                }
            }

            // The range records how many children were inserted, counted from 1.
            item.VisibleFrom = 1;
            item.VisibleTo = i;
        }

        /// <summary>
        /// Get num sub items
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private int GetNumSubItems(IElectronicProductListItemMultiLevel item)
        {
            // Counts loaded children only, not the node's product total; null rows and missing sub
            // buffers give 0.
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
        /// Get num visible electronic product for node
        /// </summary>
        /// <param name="posNodeInVisibleItems"></param>
        /// <returns></returns>
        private int GetNumVisibleElectronicProductForNode(int posNodeInVisibleItems)
        {
            // Counts product rows after the given index up to the next category row or the end of
            // VisibleItems; an index at or past the end gives 0.
            if (posNodeInVisibleItems >= VisibleItems.Count())
            {
                return 0;
            }

            int num = 0;
            bool continueLooking = true;
            for (int i = posNodeInVisibleItems + 1; continueLooking && (i < VisibleItems.Count()); i++)
            {
                if (!ItIsElectronicProductNode(VisibleItems[i]))
                {
                    num++;
                }
                else
                {
                    continueLooking = false;
                }
            }

            return num;
        }

        /// <summary>
        /// Is there free space in visible items?
        /// </summary>
        /// <returns></returns>
        private bool IsThereFreeSpaceInVisibleItems()
        {
            // True while fewer rows are shown than NumVisibleItems.
            return VisibleItems.Count() < NumVisibleItems;
        }

        /// <summary>
        /// Has item children?
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool HasChildren(IElectronicProductListItemMultiLevel item)
        {
            // True only when children are loaded, so a closed category row with products still
            // returns false.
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
        /// Has item a parent?
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool HasParent(IElectronicProductListItemMultiLevel item)
        {
            // Any row whose type is not one of the seven category types counts as having a parent,
            // whether or not that parent is loaded.
            if (item == null)
            {
                return false;
            }

            if (!ItIsElectronicProductNode(item))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Is node item?
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool IsNodeItem(IElectronicProductListItemMultiLevel item)
        {
            // True only for rows with at least one loaded child; a closed category row, whose
            // children were cleared, is false.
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
        /// Get item type from parent
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private ElectronicProductListItemType GetItemTypeFromParent(IElectronicProductListItemMultiLevel item)
        {
            // Maps a product row's type to its category type; any other type, category types
            // included, gives None.
            ElectronicProductListItemType nodeType = ElectronicProductListItemType.None;

            switch (item.ElectronicProductListItem.ItemType)
            {
                case ElectronicProductListItemType.DynamicKey:
                    nodeType = ElectronicProductListItemType.DynamicKeys;
                    break;

                case ElectronicProductListItemType.NormalKey:
                    nodeType = ElectronicProductListItemType.NormalKeys;
                    break;

                case ElectronicProductListItemType.NormalLock:
                    nodeType = ElectronicProductListItemType.NormalLocks;
                    break;

                case ElectronicProductListItemType.AAKey:
                    nodeType = ElectronicProductListItemType.AAKeys;
                    break;

                case ElectronicProductListItemType.CKey:
                    nodeType = ElectronicProductListItemType.CKeys;
                    break;

                case ElectronicProductListItemType.WallPD:
                    nodeType = ElectronicProductListItemType.WallPDs;
                    break;

                case ElectronicProductListItemType.MobilePD:
                    nodeType = ElectronicProductListItemType.MobilePDs;
                    break;
            }

            return nodeType;
        }

        /// <summary>
        /// Find item in buffer items
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="itemID"></param>
        /// <returns></returns>
        private IElectronicProductListItemMultiLevel FindItemInBufferItems(ElectronicProductListItemType itemType, int itemID)
        {
            // Searches only the root level; products inside SubBufferItems are not found here.
            if (this.BufferItems == null)
            {
                return null;
            }

            foreach (IElectronicProductListItemMultiLevel item in this.BufferItems)
            {
                if (item.ElectronicProductListItem.ItemType == itemType && item.ElectronicProductListItem.ID == itemID)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Find item in buffer items
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private IElectronicProductListItemMultiLevel FindItemInBufferItems(int pos)
        {
            // Takes a 1-based root index; an empty buffer or an index past the end gives null.
            if (this.BufferItems == null)
            {
                return null;
            }

            if (this.BufferItems.Count() <= 0)
            {
                return null;
            }

            if (pos > this.BufferItems.Count())
            {
                return null;
            }

            return this.BufferItems[pos - 1];
        }

        /// <summary>
        /// Find electronic product child
        /// </summary>
        /// <param name="item"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        private IElectronicProductListItemMultiLevel FindChild(IElectronicProductListItemMultiLevel item, int pos)
        {
            // Takes a 1-based index into the loaded children; null when there are none or the
            // index is past the end.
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
        /// Get next item from buffer items list
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private IElectronicProductListItemMultiLevel GetNextItemFromBufferItems(IElectronicProductListItemMultiLevel item)
        {
            // Returns the root after the matching one. The i < Count test is part of the match, so
            // for the last root the loop runs on and null is returned.
            if (this.BufferItems == null)
            {
                return null;
            }

            for (int i = 1; i <= this.BufferItems.Count(); i++)
            {
                if (this.BufferItems[i - 1].ElectronicProductListItem.ID == item.ElectronicProductListItem.ID && this.BufferItems[i - 1].ElectronicProductListItem.ItemType == item.ElectronicProductListItem.ItemType && i < this.BufferItems.Count())
                {
                    return this.BufferItems[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Get prev item from buffer items list
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private IElectronicProductListItemMultiLevel GetPreviousItemFromBufferItems(IElectronicProductListItemMultiLevel item)
        {
            // Mirror of GetNextItemFromBufferItems: the first root has no predecessor and yields
            // null.
            if (this.BufferItems == null)
            {
                return null;
            }

            for (int i = 1; i <= this.BufferItems.Count(); i++)
            {
                if (this.BufferItems[i - 1].ElectronicProductListItem.ID == item.ElectronicProductListItem.ID && this.BufferItems[i - 1].ElectronicProductListItem.ItemType == item.ElectronicProductListItem.ItemType && i > 1)
                {
                    return this.BufferItems[i - 2];
                }
            }

            return null;
        }

        /// <summary>
        /// Find parent
        /// </summary>
        /// <param name="child"></param>
        /// <returns></returns>
        private IElectronicProductListItemMultiLevel FindParent(IElectronicProductListItemMultiLevel child)
        {
            // Derives the category from the product's type; for example, NormalLock maps to
            // NormalLocks with ID 5. The visible copy of the node row is preferred over the buffer
            // copy.
            ElectronicProductListItemType nodeType = GetItemTypeFromParent(child);
            int electronicProductID = NodeTypeToID(nodeType);

            IElectronicProductListItemMultiLevel parentItem = FindItemInVisibleItems(nodeType, electronicProductID);
            if (parentItem == null)
            {
                parentItem = this.FindItemInBufferItems(nodeType, electronicProductID);
            }

            if (parentItem == null)
            {
                return null;
            }

            return parentItem;
        }

        /// <summary>
        /// Find pos in buffer items
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private int FindPosInBufferItems(IElectronicProductListItemMultiLevel item)
        {
            // 1-based root index matched by ID and type, or -1.
            if (this.BufferItems == null)
            {
                return -1;
            }

            for (int i = 1; i <= this.BufferItems.Count(); i++)
            {
                if (this.BufferItems[i-1].ElectronicProductListItem.ID == item.ElectronicProductListItem.ID && this.BufferItems[i-1].ElectronicProductListItem.ItemType == item.ElectronicProductListItem.ItemType)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Reset basic info
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        private IBasicInfoElectronicProductListItemMultiLevel ResetBasicInfo(ElectronicProductListItemType itemType, int ID)
        {
            // Returns the record after resetting it; null when no record exists for the type and
            // ID.
            IBasicInfoElectronicProductListItemMultiLevel basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(itemType, ID);
            ResetBasicInfo(basicInfo);

            return basicInfo;
        }

        /// <summary>
        /// Reset basic info
        /// </summary>
        /// <param name="basicInfo"></param>
        private void ResetBasicInfo(IBasicInfoElectronicProductListItemMultiLevel basicInfo)
        {
            // State follows the count: Close with products, None without. The window goes back to
            // 1..BufferSize and thresholds to -1, while the product count and total are kept.
            // Thresholds are computed again in InitializeBasicInfoItems and OpenNode.
            if (basicInfo == null)
            {
                return;
            }

            if (basicInfo.NumElectronicProducts > 0)
            {
                basicInfo.NodeState = ListNodeState.Close;
            }
            else
            {
                basicInfo.NodeState = ListNodeState.None;
            }

            basicInfo.BufferInfo.Position = 1;
            basicInfo.BufferInfo.BufferSize = this.BufferInfo.BufferSize;
            basicInfo.BufferInfo.BufferTop = 1;
            basicInfo.BufferInfo.BufferBottom = basicInfo.BufferInfo.BufferSize;
            basicInfo.BufferInfo.BufferTopThreshold = -1;
            basicInfo.BufferInfo.BufferBottomThreshold = -1;
        }

        /// <summary>
        /// Load only electronic product children
        /// </summary>
        /// <param name="fromRange"></param>
        /// <param name="toRange"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private ILoadOnDemandDataReadInformation<IElectronicProductListItemMultiLevel> LoadDataChildren(int fromRange, int toRange, IElectronicProductListItemMultiLevel item)
        {
            // Fetches the requested range of the node's children and marks its basic info Open
            // with the service's total. A missing basic info record throws inside the try block
            // and takes the error path.
            try
            {
                IElectronicProductsRangeInformation rangeInfo = ElectronicProductsService.GetElectronicProductsRangeByType(ElectronicProductListItemTypeToElectronicProductType(item.ElectronicProductListItem.ItemType), fromRange, toRange);

                ILoadOnDemandDataReadInformation<IElectronicProductListItemMultiLevel> returnData = new LoadOnDemandDataReadInformation<IElectronicProductListItemMultiLevel>();
                returnData.TotalRecords = rangeInfo.TotalElectronicProducts;
                returnData.Data = GenerateElectronicProductListSubItems(rangeInfo);

                IBasicInfoElectronicProductListItemMultiLevel basicInfo = (IBasicInfoElectronicProductListItemMultiLevel)this.BasicInfoItems.FindItem(item.ElectronicProductListItem.ItemType, item.ElectronicProductListItem.ID);
                basicInfo.NodeState = ListNodeState.Open;
                basicInfo.NumElectronicProducts = rangeInfo.TotalElectronicProducts;

                return returnData;
            }
            catch (Exception)
            {
                if (!Error)
                {
                    Error = true;
                    this.Initializating = false;
                    this.Initialized = false;
                    this.SettingUXList = false;
                    this.ClassFactory.Dialogs.GenerateMessageDialog().ShowError(StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingElectronicProductsList);
                    this.ClassFactory.Managers.MessageManager().Send(new ShowFrameMessage(FrameType.StandardSearchByListFrame));
                }
            }
            return null;
        }

        /// <summary>
        /// Get electronic product node type
        /// </summary>
        /// <param name="itemType"></param>
        private ElectronicProductListItemType GetElectronicProductNodeType(ElectronicProductListItemType itemType)
        {
            // Same mapping as GetItemTypeFromParent: product types map to their category and
            // anything else gives None.
            ElectronicProductListItemType nodeType = ElectronicProductListItemType.None;
            switch (itemType)
            {
                case ElectronicProductListItemType.DynamicKey:
                    return ElectronicProductListItemType.DynamicKeys;

                case ElectronicProductListItemType.NormalKey:
                    return ElectronicProductListItemType.NormalKeys;

                case ElectronicProductListItemType.NormalLock:
                    return ElectronicProductListItemType.NormalLocks;

                case ElectronicProductListItemType.AAKey:
                    return ElectronicProductListItemType.AAKeys;

                case ElectronicProductListItemType.CKey:
                    return ElectronicProductListItemType.CKeys;

                case ElectronicProductListItemType.MobilePD:
                    return ElectronicProductListItemType.MobilePDs;

                case ElectronicProductListItemType.WallPD:
                    return ElectronicProductListItemType.WallPDs;
            }

            return nodeType;
        }
    
        /// <summary>
        /// Get electronic product node type
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        private ElectronicProductListItemType GetElectronicProductNodeType(ElectronicProductTypeSO itemType)
        {
            // Maps the product type carried by IElectronicProduct to its category node type, as
            // used by AddItemToNode and RemoveItemFromNode; unlisted values give None.
            switch (itemType)
            {
                case ElectronicProductTypeSO.LNLock:
                    return ElectronicProductListItemType.NormalLocks;

                case ElectronicProductTypeSO.LNKey:
                    return ElectronicProductListItemType.NormalKeys;

                case ElectronicProductTypeSO.LDKey:
                    return ElectronicProductListItemType.DynamicKeys;

                case ElectronicProductTypeSO.AAKey:
                    return ElectronicProductListItemType.AAKeys;

                case ElectronicProductTypeSO.CKey:
                    return ElectronicProductListItemType.CKeys;

                case ElectronicProductTypeSO.MobilePD:
                    return ElectronicProductListItemType.MobilePDs;

                case ElectronicProductTypeSO.WallPD:
                    return ElectronicProductListItemType.WallPDs;
            }

            return ElectronicProductListItemType.None;
        }

        /// <summary>
        /// Electronicproduct node type to  electronicproduct type
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        private ElectronicProductType ElectronicProductListItemTypeToElectronicProductType(ElectronicProductListItemType itemType)
        {
            // Maps a category type to the product type the service expects for range queries;
            // product-level types give None.
            switch (itemType)
            {
                case ElectronicProductListItemType.AAKeys:
                    return ElectronicProductType.AAKey;

                case ElectronicProductListItemType.CKeys:
                    return ElectronicProductType.CKey;

                case ElectronicProductListItemType.NormalKeys:
                    return ElectronicProductType.LNKey;

                case ElectronicProductListItemType.DynamicKeys:
                    return ElectronicProductType.LDKey;

                case ElectronicProductListItemType.NormalLocks:
                    return ElectronicProductType.LNLock;

                case ElectronicProductListItemType.MobilePDs:
                    return ElectronicProductType.MobilePD;

                case ElectronicProductListItemType.WallPDs:
                    return ElectronicProductType.WallPD;
            }

            return ElectronicProductType.None;
        }

        /// <summary>
        /// Is electronic product node
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool ItIsElectronicProductNode(IElectronicProductListItemMultiLevel item)
        {
            // True only for the seven category types; item must be non-null.
            switch (item.ElectronicProductListItem.ItemType)
            {
                case ElectronicProductListItemType.DynamicKeys:
                case ElectronicProductListItemType.NormalKeys:
                case ElectronicProductListItemType.NormalLocks:
                case ElectronicProductListItemType.AAKeys:
                case ElectronicProductListItemType.CKeys:
                case ElectronicProductListItemType.WallPDs:
                case ElectronicProductListItemType.MobilePDs:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Node type to id
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        private int NodeTypeToID(ElectronicProductListItemType itemType)
        {
            // A category and its product type share one ID, so a product's parent node ID can be
            // computed directly. The IDs follow the row order of
            // GenerateElectronicProductNodeListItems; any other type gives 0.
            switch (itemType)
            {
                case ElectronicProductListItemType.AAKeys:
                case ElectronicProductListItemType.AAKey:
                    return 1;

                case ElectronicProductListItemType.CKeys:
                case ElectronicProductListItemType.CKey:
                    return 2;

                case ElectronicProductListItemType.NormalKeys:
                case ElectronicProductListItemType.NormalKey:
                    return 3;

                case ElectronicProductListItemType.DynamicKeys:
                case ElectronicProductListItemType.DynamicKey:
                    return 4;

                case ElectronicProductListItemType.NormalLocks:
                case ElectronicProductListItemType.NormalLock:
                    return 5;

                case ElectronicProductListItemType.WallPDs:
                case ElectronicProductListItemType.WallPD:
                    return 6;

                case ElectronicProductListItemType.MobilePDs:
                case ElectronicProductListItemType.MobilePD:
                    return 7;

            }

            return 0;
        }

        /// <summary>
        /// Convert node id to item type
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private ElectronicProductListItemType IDToNodeElectronicProductListItemType(int id)
        {
            // Inverse of NodeTypeToID for category types; any ID outside 1 to 7 gives None.
            switch (id)
            {
                case 1:
                    return ElectronicProductListItemType.AAKeys;

                case 2:
                    return ElectronicProductListItemType.CKeys;

                case 3:
                    return ElectronicProductListItemType.NormalKeys;

                case 4:
                    return ElectronicProductListItemType.DynamicKeys;

                case 5:
                    return ElectronicProductListItemType.NormalLocks;

                case 6:
                    return ElectronicProductListItemType.WallPDs;

                case 7:
                    return ElectronicProductListItemType.MobilePDs;
            }

            return ElectronicProductListItemType.None;
        }

        private void OpenNodesList()
        {
            // Opens each queued node with children 1..BufferSize at position 1 as a new open, so
            // TotalRecords grows each time, then empties the queue.
            if (this.ReopenNodesList == null)
            {
                return;
            }

            for (int i = 1; i <= this.ReopenNodesList.Count(); i++)
            {
                IElectronicProductListItemMultiLevel item = this.ReopenNodesList[i - 1];

                this.OpenNode(1, this.BufferInfo.BufferSize, item, 1, false);
            }

            this.ReopenNodesList.Clear();
        }

        /// <summary>
        /// Gets the last item
        /// </summary>
        /// <param name="bufferItems">    List of buffer items. </param>
        /// <returns> The last item. </returns>
        private IElectronicProductListItemMultiLevel GetLastItem(IDispatchingObservableCollection<IElectronicProductListItemMultiLevel> bufferItems)
        {
            // Returns the last element, or null for a null or empty collection; the indexer is
            // 0-based.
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
