using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.ElectronicProducts.Firmwares;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using ParametersManager.Parameters.ElectronicProducts.Firmware;
using Types.ElectronicProducts.Firmwares;
using Types.Views;

namespace ViewModels.ElectronicProducts.FirmwareCard
{
    /// <summary>
    /// View model of the card that selects a firmware: it lists the firmwares of the type its
    /// opener asks for that a product may be given, and hands the one chosen back.
    /// </summary>
    public class VMFirmwareSelectionCard : VMSelectionCard<IFirmwareListItem, IFirmware>
    {
        public VMFirmwareSelectionCard(IClassFactory classFactory) : base(classFactory, ViewType.FirmwareSelectionCard, row => row.Item)
        {
            FirmwareType = classFactory.Managers.ParameterManager().GetParameter<FirmwareSelectionCardParameter>().FirmwareType;
            Firmwares = classFactory.UI.GenerateFirmwareSelectionListItems();
            Loading = LoadAsync(classFactory.Managers.ServiceManager().GetService<IFirmwaresService>().GetElectronicProductAssignableFirmwaresAsync(CompanyCode, FirmwareType), Firmwares.AddFirmware);
        }

        public FirmwareType FirmwareType { get; }

        public IFirmwareSelectionListItems Firmwares { get; }

        protected override void HandBack(IMessageManager messages, IFirmware firmware) => messages.Send(new FirmwareWasSelectedMessage(firmware, FirmwareType));
    }
}
