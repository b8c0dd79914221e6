using System;
using System.Windows.Input;
using Commands;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Commands.CmdParameters.ElectronicProducts.Firmwares;
using Commands.ElectronicProducts.ElectronicProducts;
using Conversions.ElectronicProducts.ElectronicProducts;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Interfaces.UI.ElectronicProducts.Firmwares;
using MessagesManager.Messages.ElectronicProducts.Bootloaders;
using MessagesManager.Messages.ElectronicProducts.Downloaders;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using ParametersManager.Parameters.ElectronicProducts.ElectronicProducts;
using Types.General;
using UIModel;
using UIModel.ElectronicProducts.Firmwares;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// View model of the card of an ASIC2 electronic product, opened with the parameter its action
    /// leaves: a new or cloned product is created, a product of the list is saved. The firmware,
    /// bootloader and downloader of a new product are chosen on their selection cards, which hand
    /// the choice back to the card that asked; a product that exists keeps them, as its save
    /// sets its name and comments only.
    /// </summary>
    public class VMASIC2ElectronicProductCard : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly SubscriptionCache _subscriptions;
        private Type _asked;

        public VMASIC2ElectronicProductCard(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            ShowASIC2ElectronicProductCardParameter parameter = classFactory.Managers.ParameterManager().GetParameter<ShowASIC2ElectronicProductCardParameter>();
            IElectronicProduct product = parameter.ElectronicProduct;
            UIBehaviour mode = parameter.Behaviour == UIBehaviour.Add ? UIBehaviour.Create : UIBehaviour.Update;
            UIBehaviour assignedMode = product.Assigned ? UIBehaviour.ReadOnly : UIBehaviour.Edit;
            CmdParamsUpdateOrCreateElectronicProduct = new CmdParamsUpdateOrCreateElectronicProduct { ElectronicProduct = product, Mode = mode };
            CmdParamsSelectFirmwareForElectonicProduct = new CmdParamsSelectFirmwareForElectonicProduct { Mode = mode, AssignedMode = assignedMode, ElectronicProductType = product.ElectronicProductType };
            CmdParamsSelectBootloaderForElectonicProduct = new CmdParamsSelectBootloaderForElectonicProduct { Mode = mode, AssignedMode = assignedMode, ElectronicProductType = product.ElectronicProductType };
            CmdParamsSelectDownloaderForElectonicProduct = new CmdParamsSelectDownloaderForElectonicProduct { Mode = mode, AssignedMode = assignedMode, ElectronicProductASICType = product.ASICType };
            CmdUpdateOrCreateElectronicProduct = classFactory.Commands.ResolveCommand<CmdUpdateOrCreateElectronicProduct>();
            CmdSelectFirmwareForElectonicProduct = Asking<FirmwareWasSelectedMessage>(classFactory.Commands.ResolveCommand<CmdSelectFirmwareForElectonicProduct>());
            CmdSelectBootloaderForElectronicProduct = Asking<BootloaderWasSelectedMessage>(classFactory.Commands.ResolveCommand<CmdSelectBootloaderForElectronicProduct>());
            CmdSelectDownloaderForElectronicProduct = Asking<DownloaderWasSelectedMessage>(classFactory.Commands.ResolveCommand<CmdSelectDownloaderForElectronicProduct>());
            ShowFirmware();
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            Take<FirmwareWasSelectedMessage>(m =>
            {
                ElectronicProduct.Ref_IDFirmware = m.Item.ID;
                ShowFirmware();
            });
            Take<BootloaderWasSelectedMessage>(m =>
            {
                ElectronicProduct.Ref_IDBootloader = m.Item.ID;
                Changed(nameof(ElectronicProduct));
            });
            Take<DownloaderWasSelectedMessage>(m =>
            {
                ElectronicProduct.Ref_IDDownloader = m.Item.ID;
                Changed(nameof(ElectronicProduct));
            });
        }

        /// <summary>
        /// A product not yet created; one that exists shows its number, version, active flag and
        /// parts without offering them for edit.
        /// </summary>
        public bool IsNew => CmdParamsUpdateOrCreateElectronicProduct.Mode == UIBehaviour.Create;

        public IElectronicProduct ElectronicProduct => CmdParamsUpdateOrCreateElectronicProduct.ElectronicProduct;

        /// <summary>
        /// The product's firmware as a row, whose command opens the choice of another one of the
        /// type the product needs; none while the product has no firmware.
        /// </summary>
        public IFirmwareListItem Firmware { get; private set; }

        public CmdUpdateOrCreateElectronicProduct CmdUpdateOrCreateElectronicProduct { get; }

        public CmdParamsUpdateOrCreateElectronicProduct CmdParamsUpdateOrCreateElectronicProduct { get; }

        public ICommandBase CmdSelectFirmwareForElectonicProduct { get; }

        public CmdParamsSelectFirmwareForElectonicProduct CmdParamsSelectFirmwareForElectonicProduct { get; }

        public ICommandBase CmdSelectBootloaderForElectronicProduct { get; }

        public CmdParamsSelectBootloaderForElectonicProduct CmdParamsSelectBootloaderForElectonicProduct { get; }

        public ICommandBase CmdSelectDownloaderForElectronicProduct { get; }

        public CmdParamsSelectDownloaderForElectonicProduct CmdParamsSelectDownloaderForElectonicProduct { get; }

        private void ShowFirmware()
        {
            IFirmware firmware = ElectronicProduct.Firmware;
            Firmware = firmware == null ? null : new FirmwareListItem(_classFactory, firmware)
            {
                CmdLaunchFirmwareSelection = Asking<FirmwareWasSelectedMessage>(_classFactory.Commands.ResolveCommandLaunchFirmwareSelection()),
                CmdParamsLaunchFirmwareSelection = new CmdParamsLaunchFirmwareSelection
                {
                    Firmware = firmware,
                    FirmwareType = ElectronicProductListConversions.ElectronicProductTypeToFirmwareTypeNeeded(ElectronicProduct.ElectronicProductType)
                }
            };
            Changed(nameof(Firmware));
            Changed(nameof(ElectronicProduct));
        }

        /// <summary>
        /// Runs a selection for a new product, whose choice this card then takes.
        /// </summary>
        private ICommandBase Asking<TMessage>(ICommand selection)
        {
            bool canAsk(object parameter) => IsNew && selection.CanExecute(parameter);
            return RelayCommand.CreateFrom(canAsk, parameter =>
            {
                if (canAsk(parameter))
                {
                    _asked = typeof(TMessage);
                    selection.Execute(parameter);
                }
            });
        }

        /// <summary>
        /// The choice a selection card hands back is taken by the card that asked for it only.
        /// </summary>
        private void Take<TMessage>(Action<TMessage> take) where TMessage : IMessageBase => _subscriptions.Subscribe<TMessage>(message =>
        {
            if (_asked == typeof(TMessage))
            {
                _asked = null;
                take(message);
            }
        });

        protected override void Dispose(bool disposing) => _subscriptions.UnsubscribeAll();
    }
}
