/*
 * Pages the keys of one system into a load-on-demand list of CKeyListItem wrappers and keeps them
 * in step with selection and programming state. LoadData reads a range from the keys service bound
 * to the system context. GenerateCKeyListItems wraps each key, syncs its SelectedToProgram flag
 * with the application-wide selected keys, and applies SetExtraDataToItem. The other methods
 * locate or replace items in VisibleItems and BufferItems by ID plus installation and system.
 * FindItem also moves Position based on where a buffered key sits.
 */
namespace LoadOnDemandControllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Threading;

    using DataModel.Systems;

    using Interfaces.ClassFactory;
    using Interfaces.Entities.CLIQ;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.Entities.Systems;
    using Interfaces.Services;
    using Interfaces.Services.ApplicationContext;
    using Interfaces.Services.Functionality;
    using Interfaces.UI.CKeyList;

    using Messages.LoadOnDemand;

    using MessagesManager.Messages.Dialogs;
    using MessagesManager.Messages.FrameManager;

    using Types.Views;

    public class LoadOnDemandControllerCKeyList : LoadOnDemandController<ICKeyListItem>
    {
        private ICKeysService _CKeysService;

        private IApplicationContextService _ApplicationContextService;

        /// <summary>
        /// Supplied at construction; it scopes the keys service and provides the system for the
        /// placeholder key.
        /// </summary>
        private ISystemContext _SystemContext;

        private IInstallationRightsService _FunctionalityService;

        public LoadOnDemandControllerCKeyList(IClassFactory classfactory, ISystemContext systemContext)
            : base(classfactory, systemContext, false)
        {
            this._SystemContext = systemContext;
        }

        private ISystemContext SystemContext
        {
            get
            {
                return this._SystemContext;
            }
        }

        /// <summary>
        /// Resolved once with the system context, so every range and position query targets that
        /// system.
        /// </summary>
        private ICKeysService CKeysService
        {
            get
            {
                if (this._CKeysService == null)
                {
                    this._CKeysService = this.ClassFactory.Managers.ServiceManager().GetService<ICKeysService>(this.SystemContext);
                }

                return this._CKeysService;
            }
        }

        private IApplicationContextService ApplicationContextService
        {
            get
            {
                if (this._ApplicationContextService == null)
                {
                    this._ApplicationContextService = this.ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
                }

                return this._ApplicationContextService;
            }
        }

        private IInstallationRightsService FunctionalityService
        {
            get
            {
                if (this._FunctionalityService == null)
                {
                    this._FunctionalityService = this.ClassFactory.Managers.ServiceManager().GetService<IInstallationRightsService>();
                }

                return this._FunctionalityService;
            }
        }

        /// <summary>
        /// Returns the requested page of keys with the total count, or null when reading or
        /// wrapping the keys throws.
        /// </summary>
        public override ILoadOnDemandDataReadInformation<ICKeyListItem> LoadData(int fromRange, int toRange)
        {
            try
            {
                ICKeysRangeInformation rangeinfo = this.CKeysService.GetCKeysRangeBySystem(fromRange, toRange);

                LoadOnDemandDataReadInformation<ICKeyListItem> readinfo = new LoadOnDemandDataReadInformation<ICKeyListItem>();
                readinfo.TotalRecords = rangeinfo.TotalCKeys;
                readinfo.Data = this.GenerateCKeyListItems(rangeinfo);

                return readinfo;
            }
            catch (Exception)
            {
                // Only the first failure resets the flags, shows the error, shows the list-of-keys
                // frame and sends ErrorLoadingKeyListMessage. While Error stays set, later
                // failures just return null.
                if (!this.Error)
                {
                    this.Error = true;

                    this.Initializating = false;
                    this.Initialized = false;
                    this.SettingUXList = false;

                    this.ClassFactory.Dialogs.GenerateMessageDialog().ShowError(Strings.StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingKeysList);
                    this.ClassFactory.Managers.MessageManager().Send<ShowFrameMessage>(new ShowFrameMessage(FrameType.Systems_Keys_ListOfKeys));
                    this.ClassFactory.Managers.MessageManager().Send<ErrorLoadingKeyListMessage>(new ErrorLoadingKeyListMessage());
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a new key for the current system and copies the system and installation IDs onto
        /// it. After setting SettingUXList, it queues the key's wrapper into VisibleItems at
        /// Background priority on the calling thread's dispatcher.
        /// </summary>
        public void SetupCKeyList()
        {
            this.SettingUXList = true;

            ICKey item = CKey.Create(this.SystemContext.System);
            item.Ref_IDSystem = this.SystemContext.System.ID;
            item.Ref_IDInstallation = this.SystemContext.System.Ref_IDInstallation;

            ICKeyListItem citem = new CKeyListItem(this.ClassFactory, item);

            Action act = new Action(
                             () =>
                                 {
                                     this.VisibleItems.Add(citem);
                                 });

            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, act);
        }

        /// <summary>
        /// Replaces the first matching item in each list. Visible items must match ItemType, ID,
        /// installation and IDSystem; buffer items match the same fields except ItemType. The
        /// visible loop breaks rather than returns, so the buffer is always searched too.
        /// </summary>
        public void UpdateRecord(ICKeyListItem keyListItem)
        {
            for (int index = 0; index < this.VisibleItems.Count; index++)
            {
                ICKeyListItem item = this.VisibleItems[index];
                if ((item != null) && (item.ItemType == keyListItem.ItemType) && (item.ID == keyListItem.ID) && (item.System.Ref_IDInstallation == keyListItem.System.Ref_IDInstallation) && (item.IDSystem == keyListItem.IDSystem))
                {
                    this.VisibleItems[index] = keyListItem;
                    break;
                }
            }

            for (int index = 0; index < this.BufferItems.Count; index++)
            {
                ICKeyListItem item = this.BufferItems[index];
                if ((item != null) && (item.ID == keyListItem.ID) && (item.System.Ref_IDInstallation == keyListItem.System.Ref_IDInstallation) && (item.IDSystem == keyListItem.IDSystem))
                {
                    this.BufferItems[index] = keyListItem;
                    return;
                }
            }
        }

        /// <summary>
        /// Blocks until the service's asynchronous position lookup completes. A null position makes
        /// Value throw InvalidOperationException, and a failed task surfaces as an
        /// AggregateException from Result.
        /// </summary>
        public int GetItemPosition(ICKey item)
        {
            int? position = this.CKeysService.GetCKeyPositionAsync(item.ID).Result;
            return position.Value;
        }

        /// <summary>
        /// Returns the index of the first non-null visible item whose ID, installation and
        /// System.ID equal the argument's, or -1 when VisibleItems is null or nothing matches.
        /// </summary>
        public int FindIndexSelectedItem(ICKeyListItem selectedItem)
        {
            double? pos = this.Position;

            if (this.VisibleItems == null)
            {
                return -1;
            }

            for (int i = 0; i < this.VisibleItems.Count; i++)
            {
                if (this.VisibleItems[i] != null)
                {
                    if ((this.VisibleItems[i].ID == selectedItem.ID) && (this.VisibleItems[i].System.Ref_IDInstallation == selectedItem.System.Ref_IDInstallation) && (this.VisibleItems[i].System.ID == selectedItem.System.ID))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Runs the same visible-list search as FindIndexSelectedItem but takes a bare key; the
        /// comparison reads selectedItem.System, so the key needs its System set.
        /// </summary>
        public int FindIndexItem(ICKey selectedItem)
        {
            double? pos = this.Position;

            if (this.VisibleItems == null)
            {
                return -1;
            }

            for (int i = 0; i < this.VisibleItems.Count; i++)
            {
                if (this.VisibleItems[i] != null)
                {
                    if ((this.VisibleItems[i].ID == selectedItem.ID) && this.VisibleItems[i].System.Ref_IDInstallation == selectedItem.System.Ref_IDInstallation && (this.VisibleItems[i].System.ID == selectedItem.System.ID))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Searches BufferItems by ID, installation and IDSystem. On the first match it moves
        /// Position, then returns the item's index in VisibleItems, or -1 when it is not there.
        /// When nothing matches, Position is left unchanged and -1 is returned.
        /// </summary>
        public int FindItem(ICKeyListItem selectedItem)
        {
            int pos = this.Position;

            if (this.BufferItems == null)
            {
                return -1;
            }

            for (int i = 0; i < this.BufferItems.Count; i++)
            {
                if ((this.BufferItems[i] != null) && (this.BufferItems[i].ID == selectedItem.ID) && (this.BufferItems[i].System.Ref_IDInstallation == selectedItem.System.Ref_IDInstallation) && (this.BufferItems[i].IDSystem == selectedItem.IDSystem))
                {
                    // Position is the match's one-based buffer slot minus NumVisibleItems, plus 2,
                    // with a floor of 1. Example: a match at i = 9 with NumVisibleItems 5 gives
                    // max(1, 1 + 10 - 5 + 1) = 7; at i = 2 the expression is 0, so Position
                    // becomes 1.
                    this.Position = Math.Max(1, 1 + ((i + 1) - this.NumVisibleItems) + 1);

                    // IncPosition changes only when Position grew: with the example above and an
                    // old Position of 3, IncPosition becomes 6. A decrease leaves IncPosition as
                    // it was.
                    if (this.Position - pos > 0)
                    {
                        this.IncPosition = this.Position - 1;
                    }

                    // VisibleItems is scanned right after Position changes, so the result reflects
                    // whatever the list holds at this moment.
                    for (int j = 0; j < this.VisibleItems.Count; j++)
                    {
                        if (this.VisibleItems[j] != null)
                        {
                            if ((this.VisibleItems[j].ID == selectedItem.ID) && (this.VisibleItems[j].System.Ref_IDInstallation == selectedItem.System.Ref_IDInstallation) && (this.VisibleItems[j].System.ID == selectedItem.System.ID))
                            {
                                return j;
                            }
                        }
                    }

                    return -1;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the stored instance from VisibleItems first, then from BufferItems, matching ID,
        /// installation and System.ID. Returns null when VisibleItems is null or no item matches.
        /// </summary>
        public ICKeyListItem FindSelectedCKeyItem(ICKeyListItem selectedItem)
        {
            double? pos = this.Position;

            if (this.VisibleItems == null)
            {
                return null;
            }

            for (int i = 0; i < this.VisibleItems.Count; i++)
            {
                if (this.VisibleItems[i] != null)
                {
                    if ((this.VisibleItems[i].ID == selectedItem.ID) && this.VisibleItems[i].System.Ref_IDInstallation == selectedItem.System.Ref_IDInstallation && (this.VisibleItems[i].System.ID == selectedItem.System.ID))
                    {
                        return this.VisibleItems[i];
                    }
                }
            }

            for (int i = 0; i < this.BufferItems.Count; i++)
            {
                if (this.BufferItems[i] != null)
                {
                    if ((this.BufferItems[i].ID == selectedItem.ID) && (this.BufferItems[i].System.Ref_IDInstallation == selectedItem.System.Ref_IDInstallation) && (this.BufferItems[i].System.ID == selectedItem.System.ID))
                    {
                        return this.BufferItems[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Null items are ignored. CanMarkToProgram is recomputed from the item's programming
        /// information, and a key that is programmed but not exported is flagged NotPublished. This
        /// method never clears that flag.
        /// </summary>
        public override void SetExtraDataToItem(ICKeyListItem item)
        {
            if (item == null)
            {
                return;
            }

            item.CanMarkToProgram = this.CanMarkToProgram(item.CLIQProgrammingInformation);

            if (item.Lockings.Programmed && !item.Lockings.Exported)
            {
                item.Item.NotPublished = true;
            }
        }

        /// <summary>
        /// Wraps the keys of the range in order, giving one list item per entry in rangeInfo.CKeys.
        /// </summary>
        private List<ICKeyListItem> GenerateCKeyListItems(ICKeysRangeInformation rangeInfo)
        {
            List<ICKeyListItem> keyListItems = new List<ICKeyListItem>();

            for (int i = 0; i < rangeInfo.CKeys.Count; i++)
            {
                ICKey key = rangeInfo.CKeys[i];

                // Hotel keys are removed from the shared selected-keys dictionary here. This
                // changes application-wide state and makes their SelectedToProgram false just
                // below.
                if (key.CKeyType == Types.Entities.Systems.CKeyType.HotelKey)
                {
                    if (this.ApplicationContextService.SelectedListProgramItems.SelectedCKeys.ContainsKey(key.ID))
                    {
                        this.ApplicationContextService.SelectedListProgramItems.SelectedCKeys.Remove(key.ID);
                    }
                }

                // For every other key, SelectedToProgram mirrors whether the key ID is in the
                // application-wide selection.
                ICKeyListItem keyListItem = new CKeyListItem(this.ClassFactory, key) { SelectedToProgram = this.ApplicationContextService.SelectedListProgramItems.SelectedCKeys.ContainsKey(key.ID) };

                this.SetExtraDataToItem(keyListItem);

                keyListItems.Add(keyListItem);
            }

            return keyListItems;
        }

        /// <summary>
        /// Takes an object and casts it to ICLIQProgrammingInformation, so a non-null argument of
        /// another type throws InvalidCastException. Returns true only for non-null information
        /// that is not yet programmed; null gives false.
        /// </summary>
        public bool CanMarkToProgram(object item)
        {
            ICLIQProgrammingInformation programmingInformation = (ICLIQProgrammingInformation)item;

            if (item != null)
            {
                if (!programmingInformation.Programmed)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
