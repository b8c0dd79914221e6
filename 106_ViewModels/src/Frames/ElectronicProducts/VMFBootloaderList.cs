using System.Collections.ObjectModel;
using Commands.BootloaderList;
using Commands.CmdParameters.ElectronicProducts.Bootloaders;
using Commands.CmdParameters.Fields;
using Commands.CmdParameters.Lists.BootloaderList;
using Commands.ElectronicProducts.Bootloaders;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using LoadOnDemandControllers;
using Messages.ElectronicProducts.Bootloaders;
using MessagesManager.Messages.ElectronicProducts.Bootloaders;
using Types.Entities.Users;
using UIModel;
using UIModel.ElectronicProducts.Bootloaders;
using ViewModels.Base;

namespace ViewModels.Frames.ElectronicProducts
{
    /// <summary>
    /// The bootloader list frame: the wall and mobile bootloader nodes with their bootloaders, as
    /// the load-on-demand controller reads them; only an administrator may create or delete
    /// bootloaders. The bootloader selected is renamed or annotated field by field, cloned,
    /// enabled or disabled, or deleted; the list is read again when a bootloader is created,
    /// changed or deleted.
    /// </summary>
    public class VMFBootloaderList : VMLanguage
    {
        /// <summary>
        /// The bootloader's fields on the server (the bootloaders' SetBootloaderField procedure of
        /// the schema).
        /// </summary>
        private const int NameField = 1, NotesField = 2;

        private readonly IClassFactory _classFactory;
        private readonly bool _isAdministrator;
        private readonly SubscriptionCache _subscriptions;
        private IBootloaderListItemMultiLevel _selectedItem;

        public VMFBootloaderList(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            var user = Context.User.AuthenticatedUser;
            _isAdministrator = user != null && user.UserType.IsAdmin();
            Load();
            Rows = new BootloaderListItems(classFactory);
            CmdCloneBootloader = classFactory.Commands.ResolveCommand<CmdCloneBootloader>();
            CmdEnableDisableBootloader = classFactory.Commands.ResolveCommand<CmdEnableDisableBootloader>();
            CmdDeleteSelectedBootloader = classFactory.Commands.ResolveCommand<CmdDeleteSelectedBootloader>();
            CmdUpdateBootloaderField = classFactory.Commands.ResolveCommand<CmdUpdateBootloaderField>();
            CmdRefreshBootloaderList = classFactory.Commands.ResolveCommand<CmdRefreshBootloaderList>();
            CmdParamsDeleteSelectedBootloader = new CmdParamsDeleteSelectedBootloader { IsAuthorized = _isAdministrator };
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<BootloaderCreatedMessage>(m => Reload());
            _subscriptions.Subscribe<BootloaderChangedMessage>(m => Reload());
            _subscriptions.Subscribe<BootloaderDeletedMessage>(m => Reload());
            _subscriptions.Subscribe<RefreshBootloaderListMessage>(m => Reload());
            _subscriptions.Subscribe<BootloaderNodeSelectedMessage>(m => SelectedItem = m.ItemMultiLevel);
        }

        private IApplicationContextService Context => _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();

        public LoadOnDemandControllerBootloaders List { get; private set; }

        /// <summary>
        /// The rows shown, as the clone command hands them to the new card.
        /// </summary>
        public BootloaderListItems Rows { get; }

        public CmdCloneBootloader CmdCloneBootloader { get; }

        public CmdParamsCloneBootloader CmdParamsCloneBootloader { get; } = new CmdParamsCloneBootloader();

        public CmdEnableDisableBootloader CmdEnableDisableBootloader { get; }

        public CmdParamsEnableDisableBootloader CmdParamsEnableDisableBootloader { get; } = new CmdParamsEnableDisableBootloader();

        public CmdDeleteSelectedBootloader CmdDeleteSelectedBootloader { get; }

        public CmdParamsDeleteSelectedBootloader CmdParamsDeleteSelectedBootloader { get; }

        public CmdUpdateBootloaderField CmdUpdateBootloaderField { get; }

        public CmdRefreshBootloaderList CmdRefreshBootloaderList { get; }

        /// <summary>
        /// The bootloader of the row selected, if the row is one.
        /// </summary>
        public IBootloader Bootloader => _selectedItem?.BootloaderListItem.Item as IBootloader;

        /// <summary>
        /// A node or a bootloader; only a bootloader is handed to the commands that act on one.
        /// </summary>
        public IBootloaderListItemMultiLevel SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                IBootloaderListItem bootloader = Bootloader != null ? value.BootloaderListItem : null;
                Rows.Data.Clear();
                foreach (IBootloaderListItemMultiLevel item in List.VisibleItems)
                {
                    Rows.Data.Add(item.BootloaderListItem);
                }

                var selection = bootloader == null ? null : new ObservableCollection<object> { bootloader };
                CmdParamsCloneBootloader.List = Rows;
                CmdParamsCloneBootloader.SelectedBootloaders = selection;
                CmdParamsEnableDisableBootloader.List = Rows;
                CmdParamsEnableDisableBootloader.SelectedBootloader = selection;
                CmdParamsDeleteSelectedBootloader.SelectedBootloader = bootloader;
                Changed(nameof(SelectedItem));
                Changed(nameof(Name));
                Changed(nameof(Notes));
            }
        }

        public string Name
        {
            get => Bootloader?.Name;
            set => UpdateField(NameField, Bootloader?.Name, value);
        }

        public string Notes
        {
            get => Bootloader?.Notes;
            set => UpdateField(NotesField, Bootloader?.Notes, value);
        }

        private void UpdateField(int idField, object oldValue, object newValue)
        {
            if (Bootloader == null)
            {
                return;
            }

            int idInstallation = Context.Installation.CurrentInstallation?.ID ?? 0;
            CmdUpdateBootloaderField.Execute(new CmdParamsUpdateEntityField { ID = idInstallation + ";" + Bootloader.ID, IDField = idField, OldValue = oldValue, NewValue = newValue, Entity = Bootloader });
        }

        private void Load()
        {
            List = new LoadOnDemandControllerBootloaders(_classFactory, _isAdministrator);
            List.Initialize();
        }

        /// <summary>
        /// The list is read anew, as many rows shown as before.
        /// </summary>
        private void Reload()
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
            _subscriptions.UnsubscribeAll();
            List.Dispose();
            base.Dispose();
        }
    }
}
