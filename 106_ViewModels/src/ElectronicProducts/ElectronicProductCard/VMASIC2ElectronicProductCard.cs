using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Commands.CmdParameters.ElectronicProducts.Firmwares;
using Commands.ElectronicProducts.ElectronicProducts;
using Conversions.ElectronicProducts.ElectronicProducts;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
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
    /// bootloader and downloader are chosen on their selection cards, which hand the choice back;
    /// a product already assigned keeps them.
    /// </summary>
    public class VMASIC2ElectronicProductCard : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly SubscriptionCache _subscriptions;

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
            CmdSelectFirmwareForElectonicProduct = classFactory.Commands.ResolveCommand<CmdSelectFirmwareForElectonicProduct>();
            CmdSelectBootloaderForElectronicProduct = classFactory.Commands.ResolveCommand<CmdSelectBootloaderForElectronicProduct>();
            CmdSelectDownloaderForElectronicProduct = classFactory.Commands.ResolveCommand<CmdSelectDownloaderForElectronicProduct>();
            ShowFirmware();
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<FirmwareWasSelectedMessage>(m =>
            {
                ElectronicProduct.Ref_IDFirmware = m.Item.ID;
                ShowFirmware();
            });
            _subscriptions.Subscribe<BootloaderWasSelectedMessage>(m =>
            {
                ElectronicProduct.Ref_IDBootloader = m.Item.ID;
                Changed(nameof(ElectronicProduct));
            });
            _subscriptions.Subscribe<DownloaderWasSelectedMessage>(m =>
            {
                ElectronicProduct.Ref_IDDownloader = m.Item.ID;
                Changed(nameof(ElectronicProduct));
            });
        }

        public IElectronicProduct ElectronicProduct => CmdParamsUpdateOrCreateElectronicProduct.ElectronicProduct;

        /// <summary>
        /// The product's firmware as a row, whose command opens the choice of another one of the
        /// type the product needs; none while the product has no firmware.
        /// </summary>
        public IFirmwareListItem Firmware { get; private set; }

        public CmdUpdateOrCreateElectronicProduct CmdUpdateOrCreateElectronicProduct { get; }

        public CmdParamsUpdateOrCreateElectronicProduct CmdParamsUpdateOrCreateElectronicProduct { get; }

        public CmdSelectFirmwareForElectonicProduct CmdSelectFirmwareForElectonicProduct { get; }

        public CmdParamsSelectFirmwareForElectonicProduct CmdParamsSelectFirmwareForElectonicProduct { get; }

        public CmdSelectBootloaderForElectronicProduct CmdSelectBootloaderForElectronicProduct { get; }

        public CmdParamsSelectBootloaderForElectonicProduct CmdParamsSelectBootloaderForElectonicProduct { get; }

        public CmdSelectDownloaderForElectronicProduct CmdSelectDownloaderForElectronicProduct { get; }

        public CmdParamsSelectDownloaderForElectonicProduct CmdParamsSelectDownloaderForElectonicProduct { get; }

        private void ShowFirmware()
        {
            IFirmware firmware = ElectronicProduct.Firmware;
            Firmware = firmware == null ? null : new FirmwareListItem(_classFactory, firmware)
            {
                CmdLaunchFirmwareSelection = _classFactory.Commands.ResolveCommandLaunchFirmwareSelection(),
                CmdParamsLaunchFirmwareSelection = new CmdParamsLaunchFirmwareSelection
                {
                    Firmware = firmware,
                    FirmwareType = ElectronicProductListConversions.ElectronicProductTypeToFirmwareTypeNeeded(ElectronicProduct.ElectronicProductType)
                }
            };
            Changed(nameof(Firmware));
            Changed(nameof(ElectronicProduct));
        }

        protected override void Dispose(bool disposing) => _subscriptions.UnsubscribeAll();
    }
}
