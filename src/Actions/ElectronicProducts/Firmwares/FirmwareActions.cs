using System.Threading.Tasks;
using Interfaces.Actions.ElectronicProducts.Firmwares;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.GetFieldResults;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services;
using Interfaces.Services.IO.LanguagesService;
using Messages.ElectronicProducts.Firmwares;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using ParametersManager.Parameters.ElectronicProducts.Firmware;
using Types.ElectronicProducts.Firmwares;
using Types.General;
using Types.Views;
using UIModel.ElectronicProducts;

namespace Actions.ElectronicProducts.Firmwares
{
    public class FirmwareActions : ElectronicProductActionsBase, IFirmwareActions
    {
        public FirmwareActions(IClassFactory classFactory, IProgramDependentStrings programDependentStrings) : base(classFactory, programDependentStrings)
        {
        }

        private IFirmwaresService FirmwaresService => GetService<IFirmwaresService>();

        public void SetFirmwareField(IFirmware firmware, int idInstallation, int idFirmware, int idField, object oldValue, object newValue)
        {
            SetField(() => FirmwaresService.SetFirmwareField(idFirmware, firmware.RecordVersion, idField, oldValue, newValue),
                v => firmware.RecordVersion = v,
                () => MessageManager.Send(new FirmwareChangedMessage(firmware)),
                () => MessageManager.Send(new FirmwareFieldCancelUpdateMessage(idField, oldValue)),
                () => Utils.HandlerConflicts.HandleFirmwaresEditConflict(FirmwaresService.GetFirmwareByID(idFirmware), firmware, idInstallation, idFirmware, idField, newValue));
        }

        public void SelectFirmwareForCLIQPreparation(FirmwareType firmwareType) => LaunchSelection(firmwareType);

        public void SelectFirmwareForElectronicProduct(FirmwareType firmwareType) => LaunchSelection(firmwareType);

        public void LaunchFirmwareSelection(IFirmware firmware, FirmwareType realFirmwareType) => LaunchSelection(realFirmwareType);

        private void LaunchSelection(FirmwareType firmwareType)
        {
            OpenView(new FirmwareSelectionCardParameter(firmwareType), ViewType.FirmwareSelectionCard);
        }

        public void ShowFirmwareCard(IFirmware firmware, UIBehaviour behaviour, FrameType showFromFrameType)
        {
            ShowFrame(new ShowFirmwareCardParameter(firmware, behaviour, showFromFrameType), FrameType.SimpleASIC2FirmwareCard);
        }

        public void ShowNewFirmwareCard(IFirmwareListItemMultiLevel currentFirmwareListItem)
        {
            ShowFrame(new ShowFirmwareCardParameter(ClassFactory, currentFirmwareListItem, UIBehaviour.Create, FrameType.FirmwaresList), FrameType.SimpleNewASIC2FirmwareCard);
        }

        public async Task UpdateFirmwareAndCloseCard(IFirmware firmware)
        {
            await FirmwaresService.UpdateFirmwareAsync(firmware);
            MessageManager.Send(new FirmwareChangedMessage(firmware));
            CloseFrame(FrameType.SimpleASIC2FirmwareCard);
        }

        public async Task<IFirmware> CreateFirmwareAsync(IFirmware firmware, byte[] binaryData)
        {
            var created = await FirmwaresService.CreateFirmwareAsync(new NewElectronicProductInformation
            {
                FirmwareType = firmware.FirmwareType,
                ASICType = firmware.ASICType,
                Name = firmware.Name,
                VersionMajor = firmware.Version?.Major ?? 0,
                VersionMinor = firmware.Version?.Minor ?? 0,
                VersionStamp = firmware.Version?.Stamp ?? 0,
                Filename = firmware.Filename,
                BinaryData = binaryData,
                Active = firmware.Active,
                Notes = firmware.Notes,
                Unreleased = firmware.Features?.Unreleased ?? false,
                SupportCLIQGo = firmware.Features?.SupportCLIQGO ?? false,
                RemotePDOptionsType = firmware.Features?.RemotePDOptions ?? RemotePDOptionsType.None,
                SupportRemotePDAlternativeFCodes = firmware.Features?.SupportRemotePDAlternativeFCodes ?? false,
                ForCLIQConnectKeys = firmware.Features?.ForCLIQConnectKeys ?? false,
            });

            MessageManager.Send(new FirmwareCreatedMessage(created));
            CloseFrame(FrameType.SimpleNewASIC2FirmwareCard);

            return created;
        }

        public IGetASIC2FirmwareFieldResult GetFirmwareField(int idInstallation, int idFirmware, int idField)
        {
            var firmware = FirmwaresService.GetFirmwareByID(idFirmware);
            object value;

            switch ((IDFieldFirmware)idField)
            {
                case IDFieldFirmware.Application: value = firmware.Name; break;
                case IDFieldFirmware.FileName: value = firmware.Filename; break;
                case IDFieldFirmware.PDOptions: value = firmware.Features?.RemotePDOptions; break;
                default: value = null; break;
            }

            return new FirmwareFieldResult { IDInstallation = idInstallation, IDFirmware = idFirmware, IDField = idField, Value = value };
        }

        private class FirmwareFieldResult : IGetASIC2FirmwareFieldResult
        {
            public int IDInstallation { get; set; }
            public int IDFirmware { get; set; }
            public int IDField { get; set; }
            public object Value { get; set; }
        }
    }
}
