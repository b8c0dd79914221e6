/*
 * Declares firmware card and entity operations. These read and write fields by installation,
 * firmware and field ids, show a card from a given FrameType, open new cards and update and close
 * a card. They also create a firmware from binary data and select by FirmwareType for an
 * electronic product or for CLIQ preparation.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.GetFieldResults;
using Interfaces.LoadOnDemanController.UIModel;
using System.Threading.Tasks;
using Types.ElectronicProducts.Firmwares;
using Types.General;
using Types.Views;

namespace Interfaces.Actions.ElectronicProducts.Firmwares
{
    public interface IFirmwareActions
    {
        void SetFirmwareField(IFirmware firmware, int idInstallation, int idFirmware, int idField, object oldValue, object newValue);
        void SelectFirmwareForCLIQPreparation(FirmwareType firmwareType);
        void ShowFirmwareCard(IFirmware firmware, UIBehaviour behaviour, FrameType showFromFrameType);
        /// <summary>
        /// Selection takes both the firmware and a separate FirmwareType argument.
        /// </summary>
        void LaunchFirmwareSelection(IFirmware firmware, FirmwareType realFirmwareType);
        void ShowNewFirmwareCard(IFirmwareListItemMultiLevel currentFirmwareListItem);
        Task UpdateFirmwareAndCloseCard(IFirmware firmware);
        Task<IFirmware> CreateFirmwareAsync(IFirmware firmware, byte[] binaryData);
        void SelectFirmwareForElectronicProduct(FirmwareType firmwareType);
        IGetASIC2FirmwareFieldResult GetFirmwareField(int idInstallation, int idFirmware, int idField);
    }
}
