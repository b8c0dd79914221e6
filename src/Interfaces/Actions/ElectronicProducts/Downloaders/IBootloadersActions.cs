/*
 * Declares bootloader operations for list and card views. These open new or cloned cards, create a
 * bootloader from raw binary data, update, delete, toggle active state and write single fields.
 * They also choose a bootloader by BootloaderType for an electronic product or for CLIQ
 * preparation.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using System.Threading.Tasks;
using Types.Entities.ElectronicProducts;

namespace Interfaces.Actions.ElectronicProducts.Downloaders
{
    public interface IBootloadersActions
    {
        void ShowNewBootloaderCard(IBootloaderListItemMultiLevel currentBootloaderListItem);
        /// <summary>
        /// The binary image is passed as a separate byte array next to the bootloader entity.
        /// </summary>
        Task CreateBootloaderAsync(IBootloader bootloader, byte[] binaryData);
        Task UpdateBootloaderAndCloseCard(IBootloader bootloader);
        Task DeleteSelectedBootloaderAsync(IBootloaderListItem selectedFirmwares);

        /// <summary>
        /// The new bootloader card opens filled from the selected bootloader.
        /// </summary>
        void CloneSelectedBootloader(IBootloaderListItems list, IBootloaderListItem bootloaderListItem);

        /// <summary>
        /// Each selected bootloader turns from active to inactive or back.
        /// </summary>
        Task EnableDisableBootloadersAsync(IBootloaderListItems list, System.Collections.ObjectModel.ObservableCollection<object> selectedBootloaders);
        /// <summary>
        /// Field writes carry both the previous and the new value, identified by installation,
        /// bootloader and field ids.
        /// </summary>
        void SetBootloaderField(IBootloader bootloader, int idInstallation, int idBootloader, int idField, object oldValue, object newValue);

        void LaunchBootloaderSelection(IBootloader bootloader);
        void SelectBootloaderForElectronicProduct(BootloaderType bootloaderType);
        void SelectBootloaderForCLIQPreparation(BootloaderType bootloaderType);
    }
}
