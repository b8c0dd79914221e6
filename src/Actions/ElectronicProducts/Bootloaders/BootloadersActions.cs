using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.Actions.ElectronicProducts.Downloaders;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using MessagesManager.Messages.ElectronicProducts.Bootloaders;
using ParametersManager.Parameters.ElectronicProducts;
using ParametersManager.Parameters.ElectronicProducts.Bootloader;
using Types.Entities.ElectronicProducts;
using Types.General;
using Types.Views;
using UIModel.ElectronicProducts;

namespace Actions.ElectronicProducts.Bootloders
{
    public class BootloadersActions : ElectronicProductActionsBase, IBootloadersActions
    {
        public BootloadersActions(IClassFactory classFactory, IProgramDependentStrings programDependentStrings) : base(classFactory, programDependentStrings)
        {
        }

        private IBootloadersService BootloadersService => GetService<IBootloadersService>();

        public void ShowNewBootloaderCard(IBootloaderListItemMultiLevel currentBootloaderListItem)
        {
            ShowFrame(new ShowBootloaderCardParameter(ClassFactory, currentBootloaderListItem, UIBehaviour.Create, FrameType.BootloadersList), FrameType.SimpleNewBootloaderCard);
        }

        public async Task CreateBootloaderAsync(IBootloader bootloader, byte[] binaryData)
        {
            var created = await BootloadersService.CreateBootloaderAsync(new NewElectronicProductInformation
            {
                BootloaderType = bootloader.BootloaderType,
                Name = bootloader.Name,
                VersionMajor = bootloader.Version?.Major ?? 0,
                VersionMinor = bootloader.Version?.Minor ?? 0,
                VersionStamp = bootloader.Version?.Stamp ?? 0,
                Filename = bootloader.Filename,
                BinaryData = binaryData,
                Active = bootloader.Active,
                Notes = bootloader.Notes,
            });

            MessageManager.Send(new BootloaderCreatedMessage(created));
            CloseFrame(FrameType.SimpleNewBootloaderCard);
        }

        /// <summary>
        /// No operation updates a whole bootloader: the name, the notes and the active flag changed
        /// since the bootloader was stored are set one by one through the field operation, each
        /// under the record version the one before gave.
        /// </summary>
        public async Task UpdateBootloaderAndCloseCard(IBootloader bootloader)
        {
            IBootloader stored = await BootloadersService.GetBootloaderByIDAsync(bootloader.ID);
            bootloader.RecordVersion = SetChangedField(bootloader, NameField, stored.Name, bootloader.Name);
            bootloader.RecordVersion = SetChangedField(bootloader, NotesField, stored.Notes, bootloader.Notes);
            bootloader.RecordVersion = SetChangedField(bootloader, ActiveField, stored.Active, bootloader.Active);
            MessageManager.Send(new BootloaderChangedMessage(bootloader));
            CloseFrame(FrameType.BootloaderCard);
        }

        private int SetChangedField(IBootloader bootloader, int idField, object oldValue, object newValue) =>
            Equals(oldValue, newValue) ? bootloader.RecordVersion : BootloadersService.SetBootloaderField(bootloader.ID, bootloader.RecordVersion, idField, oldValue, newValue);

        public async Task DeleteSelectedBootloaderAsync(IBootloaderListItem selectedFirmwares)
        {
            await BootloadersService.DeleteBootloaderAsync(selectedFirmwares.ID);
            MessageManager.Send(new BootloaderDeletedMessage(selectedFirmwares));
        }

        public void CloneSelectedBootloader(IBootloaderListItems list, IBootloaderListItem bootloaderListItem)
        {
            ShowFrame(new ShowBootloaderCardParameter(ClassFactory, list, bootloaderListItem, FrameType.BootloadersList), FrameType.SimpleNewBootloaderCard);
        }

        /// <summary>
        /// The active flag is the bootloader's field 3 on the server (the bootloaders'
        /// SetBootloaderField procedure of the schema: 1 name, 2 notes, 3 active).
        /// </summary>
        public Task EnableDisableBootloadersAsync(IBootloaderListItems list, ObservableCollection<object> selectedBootloaders)
        {
            foreach (IBootloaderListItem item in selectedBootloaders.OfType<IBootloaderListItem>().ToList())
            {
                IBootloader bootloader = BootloadersService.GetBootloaderByID(item.ID);
                bootloader.RecordVersion = BootloadersService.SetBootloaderField(bootloader.ID, bootloader.RecordVersion, ActiveField, bootloader.Active, !bootloader.Active);
                bootloader.Active = !bootloader.Active;
                MessageManager.Send(new BootloaderChangedMessage(bootloader));
            }

            return Task.CompletedTask;
        }

        private const int NameField = 1;
        private const int NotesField = 2;
        private const int ActiveField = 3;

        public void SetBootloaderField(IBootloader bootloader, int idInstallation, int idBootloader, int idField, object oldValue, object newValue)
        {
            // A refused edit shows the bootloader as the server still holds it.
            SetField(() => BootloadersService.SetBootloaderField(idBootloader, bootloader.RecordVersion, idField, oldValue, newValue),
                v => bootloader.RecordVersion = v,
                () => MessageManager.Send(new BootloaderChangedMessage(bootloader)),
                () => MessageManager.Send(new BootloaderChangedMessage(BootloadersService.GetBootloaderByID(idBootloader))),
                () => Utils.HandlerConflicts.HandleBootloadersEditConflict(BootloadersService.GetBootloaderByID(idBootloader), bootloader, idInstallation, idBootloader, idField, newValue));
        }

        public void LaunchBootloaderSelection(IBootloader bootloader) => SelectBootloaderForElectronicProduct(bootloader?.BootloaderType ?? BootloaderType.Unknown);

        public void SelectBootloaderForCLIQPreparation(BootloaderType bootloaderType) => SelectBootloaderForElectronicProduct(bootloaderType);

        public void SelectBootloaderForElectronicProduct(BootloaderType bootloaderType)
        {
            OpenView(new BootloaderSelectionCardParameter(bootloaderType), ViewType.BootloaderSelectionCard);
        }
    }
}
