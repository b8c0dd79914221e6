using System.Collections.ObjectModel;
using System.Linq;
using Commands.CmdParameters.Lists.PDList;
using Commands.CmdParameters.Programming;
using Commands.PDList;
using Commands.Programming;
using Conversions.RemotePDs;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.Systems;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using LoadOnDemandControllers.UIModel.RemotePDList;
using MessagesManager.Messages.Programming;
using MessagesManager.Messages.RemotePDList;
using MessagesManager.Messages.Systems;
using Types.ElectronicProducts.RemotePDList;
using Types.Entities.CLIQ;
using Types.PDList;
using UIModel;
using UIModel.RemotePDList;
using ViewModels.Base;

namespace ViewModels.Frames
{
    /// <summary>
    /// The remote programming devices of the active system: a node for the wall devices and one
    /// for the mobile ones, each followed by its devices as the remote PDs service holds them. A
    /// device made, changed, programmed or deleted shows at once; the create and the range commands
    /// make one, or many, of the selected row's kind, the selected device is programmed again and
    /// its card opens.
    /// </summary>
    public class VMFRemotePDList : VMLanguage
    {
        private readonly IClassFactory _classFactory;
        private ISystemContext _systemContext;
        private readonly SubscriptionCache _subscriptions;
        private object _selectedItem;

        public VMFRemotePDList(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            CmdCreateRemotePDListItem = classFactory.Commands.ResolveCommandCreateRemotePDListItem();
            CmdParamsCreateRemotePDListItem = classFactory.Commands.ResolveCommandParameterCreateRemotePDListItem();
            CmdReprogramElement = classFactory.Commands.ResolveCommand<CmdReprogramElement>();
            CmdProgrammingSelectedElements = classFactory.Commands.ResolveCommand<CmdProgrammingSelectedElements>();
            CmdParamsProgrammingSelectedElements = new CmdParamsProgrammingSelectedElements();
            CmdShowExpandRemotePDElementsCard = classFactory.Commands.ResolveCommandShowExpandRemotePDElements();
            CmdParamsShowExpandRemotePDElements = classFactory.Commands.ResolveCommandParametersShowExpandRemotePDElements();
            CmdShowPDCard = classFactory.Commands.ResolveCommand<CmdShowPDCard>();
            CmdParamsShowPDCard = new CmdParamsShowPDCard { ItemType = PDListItemType.RemotePD };

            Load(classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem);

            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<ActiveSystemChangedMessage>(m => Load(m.SystemContext));
            _subscriptions.Subscribe<RemotePDCreatedMessage>(m => Insert(m.Item));
            _subscriptions.Subscribe<RemotePDCreateRangeMessage>(m => Load(_systemContext));
            _subscriptions.Subscribe<RemotePDDeletedMessage>(m => Remove(m.RemotePD));
            _subscriptions.Subscribe<RemotePDChangedMessage>(m => Replace(m.Item));
            _subscriptions.Subscribe<RemotePDProgrammedMessage>(m => Replace(m.RemotePD));
        }

        public ObservableCollection<IRemotePDListItemMultiLevel> Items { get; } = new ObservableCollection<IRemotePDListItemMultiLevel>();

        /// <summary>
        /// The create and range commands take the selected row's kind (a device's, its node's);
        /// the reprogram and card commands its device.
        /// </summary>
        public object SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                var row = (value as IRemotePDListItemMultiLevel)?.RemotePDListItem;
                CmdParamsCreateRemotePDListItem.SelectedItem = value;
                CmdParamsReprogramElement.Item = row?.Item;
                CmdParamsShowPDCard.Item = row?.Item;
                CmdParamsShowExpandRemotePDElements.Type = row?.Item is IRemotePD remotePD
                    ? RemotePDListConversions.RemotePDTypeToNodeRemotePDListItemType(remotePD.RemotePDType)
                    : row?.ItemType ?? RemotePDListItemType.Unknown;
                Changed(nameof(SelectedItem));
            }
        }

        public ICommandBase CmdCreateRemotePDListItem { get; }

        public ICmdParamsCreateRemotePDListItem CmdParamsCreateRemotePDListItem { get; }

        public CmdReprogramElement CmdReprogramElement { get; }

        public CmdParamsReprogramElement CmdParamsReprogramElement { get; } = new CmdParamsReprogramElement();

        public CmdProgrammingSelectedElements CmdProgrammingSelectedElements { get; }

        public ICommandBase CmdShowExpandRemotePDElementsCard { get; }

        public ICmdParamsShowExpandElements CmdParamsShowExpandRemotePDElements { get; }

        public CmdShowPDCard CmdShowPDCard { get; }

        public CmdParamsShowPDCard CmdParamsShowPDCard { get; }

        public CmdParamsProgrammingSelectedElements CmdParamsProgrammingSelectedElements { get; }

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            base.Dispose();
        }

        private IRemotePDsService RemotePDsService => _systemContext.ServicesCache.RemotePDsService;

        /// <summary>
        /// The devices of the system given, which the commands then act on. With no system open,
        /// or a summary the service could not read (its error already shown), the nodes hold no
        /// device.
        /// </summary>
        private void Load(ISystemContext systemContext)
        {
            _systemContext = CmdParamsCreateRemotePDListItem.SystemContext = CmdParamsProgrammingSelectedElements.SystemContext = systemContext;
            CmdParamsShowExpandRemotePDElements.SystemContext = CmdParamsShowPDCard.SystemContext = systemContext;
            Items.Clear();
            var summary = _systemContext == null ? null : RemotePDsService.GetRemotePDsSummaryByType();
            AddGroup(RemotePDType.Wall, summary?.WallPD ?? 0);
            AddGroup(RemotePDType.Mobile, summary?.MobilePD ?? 0);
        }

        private void AddGroup(RemotePDType type, int count)
        {
            Items.Add(Row(RemotePDListConversions.RemotePDTypeToNodeRemotePDListItemType(type), null));
            if (count > 0)
            {
                foreach (IRemotePD remotePD in RemotePDsService.GetRemotePDsRangeByType(type, 1, count).RemotePDs)
                {
                    Items.Add(Row(RemotePDListConversions.RemotePDTypeToRemotePDListItemType(type), remotePD));
                }
            }
        }

        /// <summary>
        /// A new device goes last in its kind's group.
        /// </summary>
        private void Insert(IRemotePD remotePD)
        {
            var node = RemotePDListConversions.RemotePDTypeToNodeRemotePDListItemType(remotePD.RemotePDType);
            var device = RemotePDListConversions.RemotePDTypeToRemotePDListItemType(remotePD.RemotePDType);
            int position = Items.IndexOf(Items.First(i => i.RemotePDListItem.ItemType == node)) + 1;
            while (position < Items.Count && Items[position].RemotePDListItem.ItemType == device)
            {
                position++;
            }

            Items.Insert(position, Row(device, remotePD));
        }

        private void Remove(IRemotePD remotePD)
        {
            var row = Find(remotePD);
            if (row != null)
            {
                Items.Remove(row);
            }
        }

        private void Replace(IRemotePD remotePD)
        {
            var row = Find(remotePD);
            if (row != null)
            {
                Items[Items.IndexOf(row)] = Row(row.RemotePDListItem.ItemType, remotePD);
            }
        }

        private IRemotePDListItemMultiLevel Find(IRemotePD remotePD) =>
            Items.FirstOrDefault(i => i.RemotePDListItem.Item != null && i.RemotePDListItem.ID == remotePD.ID);

        private IRemotePDListItemMultiLevel Row(Types.ElectronicProducts.RemotePDList.RemotePDListItemType type, IRemotePD remotePD) =>
            new RemotePDListItemMultiLevel(_classFactory, new RemotePDListItem(type, remotePD));
    }
}
