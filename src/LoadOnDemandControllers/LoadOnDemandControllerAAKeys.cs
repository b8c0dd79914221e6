/*
 * Pages keys for one installation into a load-on-demand list. LoadData asks the keys service for
 * one range, using the current installation's company code and the IDInstallation property, and
 * wraps the total count and the keys in a read-information result. Both services are fetched
 * lazily from the class factory's service manager on first use and then cached in their fields.
 * The other methods find or replace entries in the base class's VisibleItems and BufferItems
 * lists, matching on ID together with Ref_IDInstallation.
 */
using DataModel.General;
using Interfaces.ClassFactory;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Strings;
using System;
using Interfaces.Entities.General;
using System.Windows.Threading;
using Interfaces.Entities.Base;

namespace LoadOnDemandControllers
{
    public class LoadOnDemandControllerAAKeys : LoadOnDemandController<IAAKey>
    {
        private IAAKeysService _AAKeysService;
        private IApplicationContextService _ApplicationContextService;
        private int _IDInstallation;

        public LoadOnDemandControllerAAKeys(IClassFactory classfactory) : base(classfactory, null, false)
        { }

        private IAAKeysService AAKeysService
        {
            get
            {
                if(_AAKeysService == null)
                {
                    _AAKeysService = ClassFactory.Managers.ServiceManager().GetService<IAAKeysService>();
                }

                return _AAKeysService;
            }
        }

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
        /// Starts at 0 and is passed straight to the service in LoadData, so it has to be set
        /// before any range is requested.
        /// </summary>
        public int IDInstallation
        {
            get { return _IDInstallation; }
            set { _IDInstallation = value; }
        }

        /// <summary>
        /// Returns null whenever the service call or the result building throws, so callers must
        /// handle a null read.
        /// </summary>
        public override ILoadOnDemandDataReadInformation<IAAKey> LoadData(int fromRange, int toRange)
        {
            try
            {
                IAAKeysRangeInformation info = AAKeysService.GetAAKeysRangeByInstallation(ApplicationContextService.Installation.CurrentInstallation.AACompanyCode, IDInstallation, fromRange, toRange);

                LoadOnDemandDataReadInformation<IAAKey> result = new LoadOnDemandDataReadInformation<IAAKey>();
                result.TotalRecords = info.TotalKeys;
                result.Data = info.Keys;

                return result;
            }
            catch(Exception)
            {
                // The Error flag stays set after the first failure, so only that failure resets
                // the base state flags, shows the dialog, returns to the main menu frame and
                // broadcasts the error message; any later failure just returns null without
                // notice.
                if (!Error)
                {
                    Error = true;
                    Initializating = false;
                    Initialized = false;
                    SettingUXList = false;

                    ClassFactory.Dialogs.GenerateMessageDialog().ShowError(StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingAAKeysList);
                    ClassFactory.Managers.MessageManager().Send(new MessagesManager.Messages.FrameManager.ShowFrameMessage(Types.Views.FrameType.MainMenuFrame));
                    ClassFactory.Managers.MessageManager().Send(new MessagesManager.Messages.LoadOnDemand.ErrorLoadingAAKeysListMessage());
                }
            }

            return null;
        }

        /// <summary>
        /// Marks the list as being set up, then queues adding one new empty key to VisibleItems.
        /// The add is posted at Background priority on the current thread's dispatcher, so it runs
        /// after that dispatcher's pending higher-priority work rather than during this call.
        /// </summary>
        public void SettupAAKeyList()
        {
            SettingUXList = true;

            IAAKey eksample = new AAKey();

            Action action = new Action(() =>
            {
                VisibleItems.Add(eksample);
            });

            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, action);
        }

        /// <summary>
        /// Each list is searched separately, and only its first matching entry is replaced. A key
        /// found in neither list is not added, and null slots are skipped.
        /// </summary>
        public void UpdateRecord(IAAKey aaKey)
        {
            for (int i = 0; i < VisibleItems.Count; i++)
            {
                IAAKey item = VisibleItems[i];

                if (item != null)
                {
                    if (aaKey.Ref_IDInstallation == item.Ref_IDInstallation &&
                        aaKey.ID == item.ID)
                    {
                        VisibleItems[i] = aaKey.Clone();
                        break;
                    }
                }
            }

            // Buffered items are updated too, so a clone from this update is used instead of the
            // old entry when buffered data is shown again.
            for (int i = 0; i < BufferItems.Count; i++)
            {
                IAAKey item = BufferItems[i];

                if (item != null &&
                    aaKey.Ref_IDInstallation == item.Ref_IDInstallation &&
                    aaKey.ID == item.ID)
                {
                    BufferItems[i] = aaKey.Clone();
                    break;
                }
            }
        }

        /// <summary>
        /// VisibleItems is checked before BufferItems, and the stored instance is returned rather
        /// than the argument. For example, a key that is only buffered returns the buffered entry,
        /// and a key in neither list returns null.
        /// </summary>
        public IAAKey FindSelectedItemForDelete(IAAKey selectedItem)
        {
            int position = Position;

            if (VisibleItems == null) return null;

            for (int i = 0; i < VisibleItems.Count; i++)
            {
                if (VisibleItems[i] != null && VisibleItems[i].ID == selectedItem.ID && VisibleItems[i].Ref_IDInstallation == selectedItem.Ref_IDInstallation)
                {
                    return VisibleItems[i];
                }
            }

            for (int i = 0; i < BufferItems.Count; i++)
            {
                if (BufferItems[i] != null && BufferItems[i].ID == selectedItem.ID && BufferItems[i].Ref_IDInstallation == selectedItem.Ref_IDInstallation)
                {
                    return BufferItems[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Looks only in VisibleItems and returns an index into that list, or -1 when the list is
        /// null or has no match.
        /// </summary>
        public int FindSelectedItem(IAAKey selectedItem)
        {
            int position = Position;

            if (VisibleItems != null)
            {
                for (int i = 0; i < VisibleItems.Count; i++)
                {
                    if (VisibleItems[i] != null && VisibleItems[i].ID == selectedItem.ID && VisibleItems[i].Ref_IDInstallation == selectedItem.Ref_IDInstallation)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// The key must be present in BufferItems. Once it is found there, the last selection is
        /// repositioned, and the returned index is where the key sits in VisibleItems after that.
        /// If the key is buffered but still not visible after repositioning, the result is -1.
        /// </summary>
        public int FindItem(IAAKey selectedItem)
        {
            int position = Position;

            if (BufferItems == null) return -1;
            if (selectedItem == null) return -1;

            for (int i = 0; i < BufferItems.Count; i++)
            {
                if (BufferItems[i] != null && BufferItems[i].ID == selectedItem.ID && BufferItems[i].Ref_IDInstallation == selectedItem.Ref_IDInstallation)
                {
                    RePositionLastSelected();

                    for (int j = 0; j < VisibleItems.Count; j++)
                    {
                        if (VisibleItems[j] != null && VisibleItems[j].ID == selectedItem.ID && VisibleItems[j].Ref_IDInstallation == selectedItem.Ref_IDInstallation)
                        {
                            return j;
                        }
                    }

                    return -1;
                }
            }

            return -1;
        }
    }
}
