using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using MessagesManager.Messages.ElectronicProducts.Bootloaders;
using ParametersManager.Parameters.ElectronicProducts.Bootloader;
using Types.Entities.ElectronicProducts;
using Types.Views;

namespace ViewModels.ElectronicProducts.BootloaderCard
{
    /// <summary>
    /// View model of the card that selects a bootloader: it lists the bootloaders of the type its
    /// opener asks for that a product may be given, and hands the one chosen back.
    /// </summary>
    public class VMBootloaderSelectionCard : VMSelectionCard<IBootloaderListItem, IBootloader>
    {
        public VMBootloaderSelectionCard(IClassFactory classFactory) : base(classFactory, ViewType.BootloaderSelectionCard, row => row.Item)
        {
            BootloaderType = classFactory.Managers.ParameterManager().GetParameter<BootloaderSelectionCardParameter>().BootloaderType;
            Bootloaders = classFactory.UI.GenerateBootloaderSelectionListItems();
            Loading = LoadAsync(classFactory.Managers.ServiceManager().GetService<IBootloadersService>().GetElectronicProductAssignableBootloadersAsync(CompanyCode, BootloaderType), Bootloaders.AddBootloader);
        }

        public BootloaderType BootloaderType { get; }

        public IBootloaderSelectionListItems Bootloaders { get; }

        protected override void HandBack(IMessageManager messages, IBootloader bootloader) => messages.Send(new BootloaderWasSelectedMessage(bootloader));
    }
}
