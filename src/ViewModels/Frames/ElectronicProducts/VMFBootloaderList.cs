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
using Types.Views;
using UIModel.ElectronicProducts.Bootloaders;
using ViewModels.Base;

namespace ViewModels.Frames.ElectronicProducts
{
    /// <summary>
    /// The bootloader list frame: the wall and mobile bootloader nodes with their bootloaders, as
    /// the load-on-demand controller reads them; the user's rights decide who may create or
    /// delete bootloaders. The bootloader selected is renamed or annotated field by field,
    /// cloned, enabled or disabled, or deleted; the list is read again when a bootloader is
    /// created, changed or deleted.
    /// </summary>
    public class VMFBootloaderList : VMFMultiLevelList<LoadOnDemandControllerBootloaders, IBootloaderListItemMultiLevel>
    {
        /// <summary>
        /// The bootloader's fields on the server (the bootloaders' SetBootloaderField procedure of
        /// the schema).
        /// </summary>
        private const int NameField = 1, NotesField = 2;

        private readonly ListContextMenuCommands _contextMenu;

        public VMFBootloaderList(IClassFactory classFactory) : base(classFactory, (factory, mayCreate) => new LoadOnDemandControllerBootloaders(factory, mayCreate))
        {
            Rows = new BootloaderListItems(classFactory);
            CmdCloneBootloader = classFactory.Commands.ResolveCommand<CmdCloneBootloader>();
            CmdEnableDisableBootloader = classFactory.Commands.ResolveCommand<CmdEnableDisableBootloader>();
            CmdDeleteSelectedBootloader = classFactory.Commands.ResolveCommand<CmdDeleteSelectedBootloader>();
            CmdUpdateBootloaderField = classFactory.Commands.ResolveCommand<CmdUpdateBootloaderField>();
            CmdRefreshBootloaderList = classFactory.Commands.ResolveCommand<CmdRefreshBootloaderList>();
            CmdParamsDeleteSelectedBootloader = new CmdParamsDeleteSelectedBootloader { IsAuthorized = MayDelete };
            // The list's context menu enables or disables the bootloader selected as well.
            _contextMenu = new ListContextMenuCommands(classFactory, FrameType.BootloaderList)
                .Offer(ContextOptionType.Enable, CmdEnableDisableBootloader, CmdParamsEnableDisableBootloader)
                .Offer(ContextOptionType.Disable, CmdEnableDisableBootloader, CmdParamsEnableDisableBootloader);
            Subscriptions.Subscribe<BootloaderCreatedMessage>(m => Reload());
            Subscriptions.Subscribe<BootloaderChangedMessage>(m => Reload());
            Subscriptions.Subscribe<BootloaderDeletedMessage>(m => Reload());
            Subscriptions.Subscribe<RefreshBootloaderListMessage>(m => Reload());
            Subscriptions.Subscribe<BootloaderNodeSelectedMessage>(m => SelectedItem = m.ItemMultiLevel);
        }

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
        public IBootloader Bootloader => SelectedItem?.BootloaderListItem.Item as IBootloader;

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

        /// <summary>
        /// Only a bootloader, not a node, is handed to the commands that act on one.
        /// </summary>
        protected override void Select(IBootloaderListItemMultiLevel item)
        {
            IBootloaderListItem bootloader = Bootloader != null ? item.BootloaderListItem : null;
            Rows.Data.Clear();
            foreach (IBootloaderListItemMultiLevel shown in List.VisibleItems)
            {
                Rows.Data.Add(shown.BootloaderListItem);
            }

            var selection = bootloader == null ? null : new ObservableCollection<object> { bootloader };
            CmdParamsCloneBootloader.List = Rows;
            CmdParamsCloneBootloader.SelectedBootloaders = selection;
            CmdParamsEnableDisableBootloader.List = Rows;
            CmdParamsEnableDisableBootloader.SelectedBootloader = selection;
            CmdParamsDeleteSelectedBootloader.SelectedBootloader = bootloader;
            Changed(nameof(Name));
            Changed(nameof(Notes));
        }

        public override void Dispose()
        {
            _contextMenu.Dispose();
            base.Dispose();
        }

        private void UpdateField(int idField, object oldValue, object newValue)
        {
            if (Bootloader == null)
            {
                return;
            }

            int idInstallation = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.CurrentInstallation?.ID ?? 0;
            CmdUpdateBootloaderField.Execute(new CmdParamsUpdateEntityField { ID = idInstallation + ";" + Bootloader.ID, IDField = idField, OldValue = oldValue, NewValue = newValue, Entity = Bootloader });
        }
    }
}
