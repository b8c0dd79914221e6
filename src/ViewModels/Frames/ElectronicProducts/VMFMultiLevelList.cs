using System;
using Interfaces.ClassFactory;
using LoadOnDemandControllers;
using Types.Services.Users.UserRights;
using UIModel;
using Utilities;
using ViewModels.Base;

namespace ViewModels.Frames.ElectronicProducts
{
    /// <summary>
    /// What the firmware, bootloader and product list frames share: the load-on-demand controller
    /// of their headers and rows, built for a user whose rights let create electronic products or
    /// not, read anew with as many rows shown as before when the list changes, and the row
    /// selected, which they hand to their commands. The messages they follow are let go with the
    /// frame.
    /// </summary>
    public abstract class VMFMultiLevelList<TController, TItem> : VMLanguage where TController : LoadOnDemandControllerMultiLevels<TItem> where TItem : class
    {
        private readonly Func<IClassFactory, bool, TController> _createList;
        private TItem _selectedItem;

        protected VMFMultiLevelList(IClassFactory classFactory, Func<IClassFactory, bool, TController> createList)
        {
            ClassFactory = classFactory;
            MayCreate = UserRightsUtils.CanPerformAction(UserRightItemType.ElectronicProducts_CreateModify);
            MayDelete = UserRightsUtils.CanPerformAction(UserRightItemType.ElectronicProducts_Delete);
            _createList = createList;
            Load();
            Subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
        }

        protected IClassFactory ClassFactory { get; }

        protected bool MayCreate { get; }

        protected bool MayDelete { get; }

        protected SubscriptionCache Subscriptions { get; }

        public TController List { get; private set; }

        public TItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                Select(value);
                Changed(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// Hands the row selected, or none, to the commands.
        /// </summary>
        protected abstract void Select(TItem item);

        private void Load()
        {
            List = _createList(ClassFactory, MayCreate);
            List.Initialize();
        }

        protected void Reload()
        {
            int visibleItems = List.NumVisibleItems;
            List.Dispose();
            Load();
            List.NumVisibleItems = visibleItems;
            SelectedItem = null;
            Changed(nameof(List));
        }

        public override void Dispose()
        {
            Subscriptions.UnsubscribeAll();
            List.Dispose();
            base.Dispose();
        }
    }
}
