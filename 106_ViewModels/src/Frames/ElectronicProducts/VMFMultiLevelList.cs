using System;
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;
using LoadOnDemandControllers;
using Types.Entities.Users;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Frames.ElectronicProducts
{
    /// <summary>
    /// What the firmware, bootloader and product list frames share: the load-on-demand controller
    /// of their headers and rows, built for an administrator or not, read anew with as many rows
    /// shown as before when the list changes, and the row selected, which they hand to their
    /// commands. The messages they follow are let go with the frame.
    /// </summary>
    public abstract class VMFMultiLevelList<TController, TItem> : VMLanguage where TController : LoadOnDemandControllerMultiLevels<TItem> where TItem : class
    {
        private readonly Func<IClassFactory, bool, TController> _createList;
        private TItem _selectedItem;

        protected VMFMultiLevelList(IClassFactory classFactory, Func<IClassFactory, bool, TController> createList)
        {
            ClassFactory = classFactory;
            var user = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().User.AuthenticatedUser;
            IsAdministrator = user != null && user.UserType.IsAdmin();
            _createList = createList;
            Load();
            Subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
        }

        protected IClassFactory ClassFactory { get; }

        protected bool IsAdministrator { get; }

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
            List = _createList(ClassFactory, IsAdministrator);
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
