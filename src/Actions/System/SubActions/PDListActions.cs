/*
 * Expands, collapses and deletes entries in a PD list, where a node row (local, wall or mobile) is
 * followed directly by its child PD rows. OpenNode and CloseNode read the item's type and dispatch
 * to a private per-kind helper. Opening inserts child rows right after the node. Closing removes
 * the run of matching child rows that follows it. Every method logs and shows an error and then
 * swallows it, except DispatcherNotLoadedException, which is logged, shown and rethrown wrapped
 * around the original. Services and the logger are resolved lazily through the class factory;
 * local PD data comes from the system context.
 */
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Managers;
using Interfaces.UI.PDList;
using System.Threading.Tasks;
using Interfaces.Entities.Systems;
using ExceptionUtils;
using System.Collections.Generic;
using CustomExceptions.General.Transceivers;
using Interfaces.Collections;
using System;
using Strings;
using System.Collections.ObjectModel;

namespace Actions.System.SubActions
{
    public class PDListActions : IPDListActions
    {
        private IClassFactory _ClassFactory;
        /// <summary>
        /// Stays null when the single-argument constructor is used, so any path that reaches
        /// LocalPDsService needs the two-argument constructor.
        /// </summary>
        private ISystemContext _SystemContext;
        private IMessageManager _MessageManager;
        private IServiceManager _ServiceManager;
        private ILoggerService _Logger;

        /// <summary>
        /// Builds an instance without a system context; only members that avoid SystemContext work
        /// on it.
        /// </summary>
        public PDListActions(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            _SystemContext = null;
        }

        public PDListActions(IClassFactory classFactory, ISystemContext systemContext)
        {
            _ClassFactory = classFactory;
            _SystemContext = systemContext;
        }

        private IClassFactory ClassFactory { get => _ClassFactory; }
        private ISystemContext SystemContext { get => _SystemContext; }

        /// <summary>
        /// Resolved from the class factory on first access and cached in _MessageManager for later
        /// calls.
        /// </summary>
        private IMessageManager MessageManager
        {
            get
            {
                if (_MessageManager == null)
                {
                    _MessageManager = ClassFactory.Managers.MessageManager();
                }

                return _MessageManager;
            }
        }

        /// <summary>
        /// Not cached: each access goes through SystemContext.ServicesCache, so it throws
        /// NullReferenceException when SystemContext is null.
        /// </summary>
        private ILocalPDsService LocalPDsService
        {
            get
            {
                return SystemContext.ServicesCache.LocalPDsService;
            }
        }

        private IRemotePDsService RemotePDsService
        {
            get
            {
                return SystemContext.ServicesCache.RemotePDsService;
            }
        }

        private IServiceManager ServiceManager
        {
            get
            {
                if (_ServiceManager == null)
                {
                    _ServiceManager = ClassFactory.Managers.ServiceManager();
                }

                return _ServiceManager;
            }
        }

        /// <summary>
        /// Cached after the first access; it asks the factory for a service manager directly rather
        /// than going through the cached ServiceManager property.
        /// </summary>
        private ILoggerService Logger
        {
            get
            {
                if (_Logger == null)
                {
                    _Logger = ClassFactory.Managers.ServiceManager().GetService<ILoggerService>();
                }

                return _Logger;
            }
        }

        /// <summary>
        /// Only the local branch is awaited, because OpenWallNode and OpenMobileNode are
        /// synchronous; an item type with no matching case falls through to default and leaves the
        /// list unchanged.
        /// </summary>
        public async Task OpenNode(IPDListItems list, IPDListItem pdListItem)
        {
            try
            {
                switch (pdListItem.ItemType)
                {
                    case Types.PDList.PDListItemType.LocalPDNode:
                        {
                            Logger.LogVerbose("Opening Local PD Node");
                            await this.OpenLocalNode(list, pdListItem);
                            break;
                        }

                    case Types.PDList.PDListItemType.WallPDNode:
                        {
                            Logger.LogVerbose("Opening Wall PD Node");
                            this.OpenWallNode(list, pdListItem);
                            break;
                        }

                    case Types.PDList.PDListItemType.MobilePDNode:
                        {
                            Logger.LogVerbose("Opening Mobile PD Node");
                            this.OpenMobileNode(list, pdListItem);
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }
            catch (DispatcherNotLoadedException e)
            {
                // A DispatcherNotLoadedException raised inside a helper has already been logged,
                // shown and wrapped there, so here it is logged and shown a second time and
                // wrapped once more.
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                // The new exception keeps the same DispatcherName and carries the caught one as
                // its inner exception, so callers can still read the original.
                throw new DispatcherNotLoadedException(e.DispatcherName, e);
            }
            catch (Exception e)
            {
                // Any other failure ends here: it is reported to the log and the user, and the
                // returned task completes normally.
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
            }
        }

        /// <summary>
        /// Synchronous counterpart of OpenNode; the node's state becomes Collapsed only inside the
        /// matching helper, so an unknown type leaves it unchanged.
        /// </summary>
        public void CloseNode(IPDListItems list, IPDListItem pdListItem)
        {
            try
            {
                switch (pdListItem.ItemType)
                {
                    case Types.PDList.PDListItemType.LocalPDNode:
                        {
                            Logger.LogVerbose("Closing Local PD Node");
                            this.CloseLocalNode(list, pdListItem);
                            break;
                        }

                    case Types.PDList.PDListItemType.WallPDNode:
                        {
                            Logger.LogVerbose("Closing Wall PD Node");
                            this.CloseWallNode(list, pdListItem);
                            break;
                        }

                    case Types.PDList.PDListItemType.MobilePDNode:
                        {
                            Logger.LogVerbose("Closing Mobile PD Node");
                            this.CloseMobileNode(list, pdListItem);
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }
            catch (DispatcherNotLoadedException e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                throw new DispatcherNotLoadedException(e.DispatcherName, e);
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
            }
        }

        /// <summary>
        /// Asks for confirmation and then walks the selection from last to first. Node rows (local,
        /// mobile and wall) are taken out of selectedPDs, so only PD rows remain selected; null
        /// entries are skipped.
        /// </summary>
        public void DeleteSelectedPDs(IPDListItems list, ObservableCollection<object> selectedPDs)
        {
            try
            {
                Logger.LogInfo("Deleting PD");
                // Blocks until the user answers the localized yes/no question.
                var resp = this.ClassFactory.Dialogs.GenerateMessageDialog().ShowQuestion_Yes_No(StringHelper.StringGroups.StringGroup_PDList.PD_SureToDeleteSelectedPDs);

                // Any answer other than Yes, including a dialog closed without a choice, stops
                // before the selection is touched.
                if (resp != Types.Dialogs.MessageDialogButtonType.Yes)
                {
                    Logger.LogInfo("The proccess was canceled by the user");
                    return;
                }
                var ind = 0;
                var total = selectedPDs.Count;

                while (ind < total)
                {
                    // Counts down from the end. With 3 items, ind 0, 1 and 2 give i = 2, 1 and 0,
                    // so removing item i never shifts an index that has not been visited yet.
                    var i = total - ind - 1;

                    if (i < 0)
                    {
                        break;
                    }

                    // An element that is not an IPDListItem throws InvalidCastException here,
                    // which the general catch logs, shows and swallows; a null element casts to
                    // null.
                    IPDListItem pdItem = (IPDListItem)selectedPDs[i];

                    // Null entries are stepped over and stay in the collection.
                    if (pdItem == null)
                    {
                        ind++;
                    }
                    else if (pdItem.ItemType == Types.PDList.PDListItemType.LocalPDNode
                        || pdItem.ItemType == Types.PDList.PDListItemType.MobilePDNode
                        || pdItem.ItemType == Types.PDList.PDListItemType.WallPDNode)
                    {
                        ind++;
                        // ind was already incremented, so the loop moves to the next lower index
                        // even though the collection has shrunk by one.
                        selectedPDs.Remove(pdItem);
                    }
                    else
                    {
                        switch (pdItem.ItemType)
                        {
                            case Types.PDList.PDListItemType.LocalPD:
                                {
                                    break;
                                }

                            case Types.PDList.PDListItemType.MobilePD:
                                {
                                    break;
                                }

                            case Types.PDList.PDListItemType.WallPD:
                                {
                                    break;
                                }

                            default:
                                {
                                    break;
                                }
                        }

                        ind++;
                    }
                }
            }
            catch (DispatcherNotLoadedException e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                throw new DispatcherNotLoadedException(e.DispatcherName, e);
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
            }
        }

        /// <summary>
        /// Fetches every local PD from the service and inserts them in order directly below the
        /// local node. The node is marked Expanded only after all inserts have run.
        /// </summary>
        private async Task OpenLocalNode(IPDListItems list, IPDListItem pdListItem)
        {
            try
            {
                // request to the service all the localPds
                var localPds = await LocalPDsService.GeAllLocalPDs();

                // get list total count
                var total = localPds.Count();
                // The insert position starts at the node and advances one row per PD, which keeps
                // the service's order. With the node at 4 and three PDs, items 1, 2 and 3 of the
                // 1-based collection go to rows 5, 6 and 7.
                var ind = list.FindLocalNodePosition();

                // loop over all the localPds
                for (var i = 1; i <= total; i++)
                {
                    // get the current localPD
                    var localPD = localPds.Get(i);

                    // insert the localPD after previous location
                    list.InsertLocalPD(ind + 1, localPD);

                    // increment the previous location
                    ind++;
                }

                // set the local node as opened
                pdListItem.NodeState = Types.UI.ListNodeState.Expanded;
                // Reached only when the fetch and every insert succeed; if one of them throws, the
                // node keeps its previous state, though rows already inserted stay in the list.
                Logger.LogVerbose("Local PD node opened");
            }
            catch (DispatcherNotLoadedException e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                // The wrapped exception propagates to OpenNode, which catches it again.
                throw new DispatcherNotLoadedException(e.DispatcherName, e);
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
            }
        }

        /// <summary>
        /// Uses the wall node's position as the insert anchor and marks the item Expanded.
        /// </summary>
        private void OpenWallNode(IPDListItems list, IPDListItem pdListItem)
        {
            try
            {
                var total = 0;
                var ind = list.FindWallNodePosition();

                // loop over all the remote PDs
                for (var i = 1; i <= total; i++)
                {
                    // get the current remote PD
                    IRemotePD remotePD = null;

                    if (remotePD.RemotePDType == Types.Entities.CLIQ.RemotePDType.Wall)
                    {
                        list.InsertWallPD(ind + 1, remotePD);
                        ind++;
                    }
                }

                // set the wall node as opened
                pdListItem.NodeState = Types.UI.ListNodeState.Expanded;
                // Logged after the node state is set, so the message appears only when nothing
                // above has thrown.
                Logger.LogVerbose("Remote PD node opened");
            }
            catch (DispatcherNotLoadedException e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                throw new DispatcherNotLoadedException(e.DispatcherName, e);
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
            }
        }

        /// <summary>
        /// Same structure as OpenWallNode, but anchored at the mobile node's position and matching
        /// the Mobile remote PD type.
        /// </summary>
        private void OpenMobileNode(IPDListItems list, IPDListItem pdListItem)
        {
            try
            {
                var total = 0;
                var ind = list.FindMobileNodePosition();

                // loop over all the remote PDs
                for (var i = 1; i <= total; i++)
                {
                    // get the current remote PD
                    IRemotePD remotePD = null;

                    if (remotePD.RemotePDType == Types.Entities.CLIQ.RemotePDType.Mobile)
                    {
                        list.InsertMobilePD(ind + 1, remotePD);
                        ind++;
                    }
                }

                // set the mobile node as opened
                pdListItem.NodeState = Types.UI.ListNodeState.Expanded;
                // Written only after the state change succeeds.
                Logger.LogVerbose("Mobile PD node opened");
            }
            catch (DispatcherNotLoadedException e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                throw new DispatcherNotLoadedException(e.DispatcherName, e);
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
            }
        }

        /// <summary>
        /// Removes the contiguous LocalPD rows that follow this node and then marks it Collapsed.
        /// Removal stops at the first row of another type or at the end of the list.
        /// </summary>
        private void CloseLocalNode(IPDListItems list, IPDListItem pdListItem)
        {
            try
            {
                var ind = list.FindItemPosition(pdListItem);
                // The null-conditional yields null when no row follows the node, so the loop below
                // does not run and the node is simply collapsed.
                var nextType = list.Get(ind + 1)?.ItemType;

                // nextType is read only once, so after the first removal the loop ends only
                // through the break below; each pass removes row ind + 1 and then inspects the new
                // occupant of that row.
                while (nextType == Types.PDList.PDListItemType.LocalPD)
                {
                    list.RemoveItem(ind + 1);

                    var next = list.Get(ind + 1);

                    if (next == null || next.ItemType != Types.PDList.PDListItemType.LocalPD)
                    {
                        break;
                    }
                }

                // Set even when no child rows were present.
                pdListItem.NodeState = Types.UI.ListNodeState.Collapsed;
                Logger.LogVerbose("Local PD node closed");
            }
            catch (DispatcherNotLoadedException e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                throw new DispatcherNotLoadedException(e.DispatcherName, e);
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
            }
        }

        /// <summary>
        /// Mirrors CloseLocalNode for MobilePD rows under a mobile node.
        /// </summary>
        private void CloseMobileNode(IPDListItems list, IPDListItem pdListItem)
        {
            try
            {
                var ind = list.FindItemPosition(pdListItem);
                var nextType = list.Get(ind + 1)?.ItemType;

                while (nextType == Types.PDList.PDListItemType.MobilePD)
                {
                    list.RemoveItem(ind + 1);

                    var next = list.Get(ind + 1);

                    if (next == null || next.ItemType != Types.PDList.PDListItemType.MobilePD)
                    {
                        break;
                    }
                }

                // Collapsed regardless of how many rows were removed.
                pdListItem.NodeState = Types.UI.ListNodeState.Collapsed;
                Logger.LogVerbose("Mobile PD node closed");
            }
            catch (DispatcherNotLoadedException e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                throw new DispatcherNotLoadedException(e.DispatcherName, e);
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
            }
        }

        /// <summary>
        /// Mirrors CloseLocalNode for WallPD rows under a wall node.
        /// </summary>
        private void CloseWallNode(IPDListItems list, IPDListItem pdListItem)
        {
            try
            {
                var ind = list.FindItemPosition(pdListItem);
                var nextType = list.Get(ind + 1)?.ItemType;

                while (nextType == Types.PDList.PDListItemType.WallPD)
                {
                    list.RemoveItem(ind + 1);

                    var next = list.Get(ind + 1);

                    if (next == null || next.ItemType != Types.PDList.PDListItemType.WallPD)
                    {
                        break;
                    }
                }

                // Collapsed regardless of how many rows were removed.
                pdListItem.NodeState = Types.UI.ListNodeState.Collapsed;
                Logger.LogVerbose("Wall PD node closed");
            }
            catch (DispatcherNotLoadedException e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                throw new DispatcherNotLoadedException(e.DispatcherName, e);
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
            }
        }

        /// <summary>
        /// Deletes one local PD and keeps the list in step. It returns true on success or
        /// soft-delete, returns false after any other handled exception, and rethrows on a
        /// dispatcher error.
        /// </summary>
        private async Task<bool> DeleteLocalPD(IPDListItems list, ILocalPD localPD)
        {
            try
            {
                // When the PD's lockings report flags locked by an object, the PD is only marked
                // as deleted through the service and its row stays in the list.
                if (localPD.Lockings.HasFlagsLockedByObject())
                {
                    Logger.LogVerbose("Local PD has flags");

                    await LocalPDsService.SetLocalPDAsDeletedAsync(localPD);

                    Logger.LogInfo("Set Local PD as deleted");
                    
                    return true;
                }

                // The row is removed only after this call succeeds; if the service throws, the
                // list is left untouched and false is returned.
                await LocalPDsService.DeleteLocalPDAsync(localPD);

                // A PD with no row in the list is still deleted in the service; only the removal
                // below is skipped.
                var item = list.GetLocalPD(localPD);

                if (item != null)
                {
                    list.RemoveItem(item);
                }

                Logger.LogInfo("Local PD " + localPD.ID + " deleted");

                // Checks whether any LocalPD row still follows the local node. For example, with
                // the node at 0 and a WallPD node now at 1, the local node has no children left.
                var ind = list.FindLocalNodePosition();
                var next = list.Get(ind + 1);
                var collapse = false;

                if (next == null)
                {
                    collapse = true;
                }
                else
                {
                    if (next.ItemType != Types.PDList.PDListItemType.LocalPD)
                    {
                        collapse = true;
                    }
                }

                if (collapse)
                {
                    // With no children left, the node state becomes Blank instead of Expanded or
                    // Collapsed.
                    list.Get(ind).NodeState = Types.UI.ListNodeState.Blank;
                }

                return true;
            }
            catch (DispatcherNotLoadedException e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                // Wrapped and rethrown instead of returning false, so callers must handle it.
                throw new DispatcherNotLoadedException(e.DispatcherName, e);
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);

                // Reached for any other exception, after it has been logged and shown.
                return false;
            }
        }
    }
}
