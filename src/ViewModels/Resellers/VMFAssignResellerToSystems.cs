using System.Collections.Generic;
using System.Linq;
using Commands.CmdParameters.Resellers;
using Commands.Reseller;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.UI.Systems;
using LoadOnDemandControllers;
using Messages.Resellers;
using Messages.Systems;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Resellers
{
    /// <summary>
    /// The frame that moves systems from one reseller to another: both resellers are chosen in the
    /// reseller picker, the systems of the first are listed to be marked, and all of them or the
    /// marked ones are transferred.
    /// </summary>
    public class VMFAssignResellerToSystems : VMLanguage
    {
        private readonly SubscriptionCache _subscriptions;
        private IInstallation _fromReseller;
        private IInstallation _toReseller;

        public VMFAssignResellerToSystems(IClassFactory classFactory)
        {
            CmdShowSelectResellerCard = classFactory.Commands.ResolveCommand<CmdShowSelectResellerCard>();
            CmdAssignSystemsToReseller = classFactory.Commands.ResolveCommand<CmdAssignSystemsToReseller>();
            Systems = new LoadOnDemandControllerSystemsToTransfer(classFactory, false);
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<FromResellerSelectedMessage>(m => OnFromResellerSelected(m.Reseller));
            _subscriptions.Subscribe<ToResellerSelectedMessage>(m => OnToResellerSelected(m.Reseller));
            _subscriptions.Subscribe<MarkSystemToTransferMessage>(OnMarkSystemToTransfer);
        }

        public IInstallation FromReseller
        {
            get => _fromReseller;
            private set { _fromReseller = value; Changed(nameof(FromReseller)); }
        }

        public IInstallation ToReseller
        {
            get => _toReseller;
            private set { _toReseller = value; Changed(nameof(ToReseller)); }
        }

        /// <summary>
        /// The systems of the reseller they are moved from, each with its mark command.
        /// </summary>
        public LoadOnDemandControllerSystemsToTransfer Systems { get; }

        public bool TransferAllSystem
        {
            get => CmdParamsAssignSystemsToReseller.TransferAllSystem;
            set => CmdParamsAssignSystemsToReseller.TransferAllSystem = value;
        }

        public CmdShowSelectResellerCard CmdShowSelectResellerCard { get; }

        public CmdParamsShowSelectResellerCard CmdParamsShowSelectFromResellerCard { get; } = new CmdParamsShowSelectResellerCard { SelectingFromReseller = true };

        public CmdParamsShowSelectResellerCard CmdParamsShowSelectToResellerCard { get; } = new CmdParamsShowSelectResellerCard { SelectingFromReseller = false };

        public CmdAssignSystemsToReseller CmdAssignSystemsToReseller { get; }

        public CmdParamsAssignSystemsToReseller CmdParamsAssignSystemsToReseller { get; } = new CmdParamsAssignSystemsToReseller { SystemsID = new List<int>(), SystemsCYMENEX = new List<string>() };

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            Systems.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// A new reseller to move from drops the marks and lists its systems; the other picker
        /// leaves it out.
        /// </summary>
        private void OnFromResellerSelected(IInstallation reseller)
        {
            FromReseller = reseller;
            CmdParamsAssignSystemsToReseller.FromReseller = reseller.ID;
            CmdParamsShowSelectToResellerCard.WithOutIDReseller = reseller.ID;
            CmdParamsAssignSystemsToReseller.SystemsID.Clear();
            CmdParamsAssignSystemsToReseller.SystemsCYMENEX.Clear();
            Systems.Reset();
            Systems.Installation = reseller;
            Systems.Initialize();
            Systems.NumVisibleItems = LoadOnDemandControllerBase<ISystemToTransferListItem>.DefaultBufferSize;
        }

        private void OnToResellerSelected(IInstallation reseller)
        {
            ToReseller = reseller;
            CmdParamsAssignSystemsToReseller.ToReseller = reseller.ID;
            CmdParamsShowSelectFromResellerCard.WithOutIDReseller = reseller.ID;
        }

        /// <summary>
        /// The mark command asks for the mark a system is to have: the system joins or leaves the
        /// ones to transfer, and its row shows the new mark.
        /// </summary>
        private void OnMarkSystemToTransfer(MarkSystemToTransferMessage message)
        {
            int index = CmdParamsAssignSystemsToReseller.SystemsID.IndexOf(message.IDSystem);
            if (index >= 0)
            {
                CmdParamsAssignSystemsToReseller.SystemsID.RemoveAt(index);
                CmdParamsAssignSystemsToReseller.SystemsCYMENEX.RemoveAt(index);
            }

            if (message.Mark)
            {
                CmdParamsAssignSystemsToReseller.SystemsID.Add(message.IDSystem);
                CmdParamsAssignSystemsToReseller.SystemsCYMENEX.Add(message.CYMENEX);
            }

            foreach (ISystemToTransferListItem row in Systems.VisibleItems.Where(r => r.Item?.ID == message.IDSystem))
            {
                row.MarkToTransfer = message.Mark;
                row.CmdParamsMarkToTransfer.Mark = message.Mark;
            }
        }
    }
}
