using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Commands.ElectronicProducts.ElectronicProducts;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ConfigurationService;
using MessagesManager.Messages.ElectronicProducts.Bootloaders;
using MessagesManager.Messages.ElectronicProducts.Downloaders;
using MessagesManager.Messages.ElectronicProducts.ElectronicProducts;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Types.ElectronicProducts.Firmwares;
using Types.Entities.ElectronicProducts;
using Types.General;
using Types.Views;
using UIModel;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// The card of the downloader, bootloaders and firmwares the CLIQ preparation uses, as the
    /// installation's CLIQ preparation settings hold them (read again once one is saved). Each is
    /// chosen on its selection card, which hands it back; while this card is the frame shown, the
    /// one handed back is saved as the setting of its kind. The flag that forces the firmware
    /// download is saved as it is set.
    /// </summary>
    public class VMPreSelectedFirmwareDownloaderCard : VMLanguage
    {
        private readonly IClassFactory _classFactory;
        private readonly SubscriptionCache _subscriptions;

        public VMPreSelectedFirmwareDownloaderCard(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            CmdSelectFirmwareForBRISANIAPreparation = classFactory.Commands.ResolveCommand<CmdSelectFirmwareForBRISANIAPreparation>();
            CmdSelectBootloaderForBRISANIAPreparation = classFactory.Commands.ResolveCommand<CmdSelectBootloaderForBRISANIAPreparation>();
            CmdSelectDownloaderForBRISANIAPreparation = classFactory.Commands.ResolveCommand<CmdSelectDownloaderForBRISANIAPreparation>();
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<FirmwareWasSelectedMessage>(m => Take(p => (p as CmdParamsSelectFirmwareForCLIQPreparation)?.FirmwareType == m.FirmwareType, m.Item.ID));
            _subscriptions.Subscribe<BootloaderWasSelectedMessage>(m => Take(p => (p as CmdParamsSelectBootloaderForCLIQPreparation)?.BootloaderType == m.Item.BootloaderType, m.Item.ID));
            _subscriptions.Subscribe<DownloaderWasSelectedMessage>(m => Take(p => p is CmdParamsSelectDownloaderForCLIQPreparation, m.Item.ID));
            _subscriptions.Subscribe<PreSelectedFirmwareDownloaderSavedMessage>(m => Loading = LoadAsync());
            Loading = LoadAsync();
        }

        private IApplicationContextService Context => _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();

        private ICustomizationActions Actions => _classFactory.Managers.ActionManager().CustomizationActions;

        /// <summary>
        /// The settings as they are stored; none while they are read or when they could not be.
        /// </summary>
        public IConfigurationDataCLIQPreparationSettings Settings { get; private set; }

        /// <summary>
        /// The downloader, the bootloaders and the firmwares, each with its selection command.
        /// </summary>
        public IReadOnlyList<PreparationChoice> Choices { get; private set; } = new PreparationChoice[0];

        public bool ForceDownloadingFirmware
        {
            get => Settings?.ForceDownloadingFirmware ?? false;
            set => Actions.SetCLIQPreparationForceFieldAsync(Settings.RecordVersion, (int)CLIQPreparationSettingsField.ForceDownloadFirmware, Settings.ForceDownloadingFirmware, value);
        }

        public CmdSelectFirmwareForBRISANIAPreparation CmdSelectFirmwareForBRISANIAPreparation { get; }

        public CmdSelectBootloaderForBRISANIAPreparation CmdSelectBootloaderForBRISANIAPreparation { get; }

        public CmdSelectDownloaderForBRISANIAPreparation CmdSelectDownloaderForBRISANIAPreparation { get; }

        /// <summary>
        /// Ends once the settings stored are shown.
        /// </summary>
        public Task Loading { get; private set; }

        /// <summary>
        /// Ends once the last setting chosen is saved.
        /// </summary>
        public Task Saving { get; private set; } = Task.CompletedTask;

        private async Task LoadAsync()
        {
            Settings = await _classFactory.Managers.ServiceManager().GetService<IConfigurationService>().GetConfigurationDataCLIQPreparationSettingsAsync();
            Choices = Settings == null ? new PreparationChoice[0] : ChoicesOf(Settings).ToArray();
            Changed(string.Empty);
        }

        private IEnumerable<PreparationChoice> ChoicesOf(IConfigurationDataCLIQPreparationSettings s)
        {
            yield return new PreparationChoice("Downloader", CLIQPreparationSettingsField.Downloader, s.DownloaderID, s.Downloader?.Name, CmdSelectDownloaderForBRISANIAPreparation, new CmdParamsSelectDownloaderForCLIQPreparation { Mode = UIBehaviour.Edit });
            yield return Bootloader("Wall PD bootloader", CLIQPreparationSettingsField.WallPDBootloader, BootloaderType.WallPD, s.WallPDBootloaderID, s.WallPDBootloader?.Name);
            yield return Bootloader("Mobile PD bootloader", CLIQPreparationSettingsField.MobilePDBootloader, BootloaderType.MobilePD, s.MobilePDBootloaderID, s.MobilePDBootloader?.Name);
            yield return Firmware("System key firmware", CLIQPreparationSettingsField.SystemKeyFirmware, FirmwareType.ASIC2SystemKey, s.SystemKeyFirmwareID, s.SystemKeyFirmware?.Name);
            yield return Firmware("Key firmware", CLIQPreparationSettingsField.KeyFirmware, FirmwareType.ASIC2Key, s.KeyFirmwareID, s.KeyFirmware?.Name);
            yield return Firmware("Cylinder firmware", CLIQPreparationSettingsField.CylinderFirmware, FirmwareType.ASIC2Cylinder, s.CylinderFirmwareID, s.CylinderFirmware?.Name);
            yield return Firmware("Wall PD firmware", CLIQPreparationSettingsField.WallPDFirmware, FirmwareType.WallPD, s.WallPDFirmwareID, s.WallPDFirmware?.Name);
            yield return Firmware("Mobile PD firmware", CLIQPreparationSettingsField.MobilePDFirmware, FirmwareType.MobilePD, s.MobilePDFirmwareID, s.MobilePDFirmware?.Name);
            yield return Firmware("System key BLE firmware", CLIQPreparationSettingsField.SystemKeyBLEFirmware, FirmwareType.ASIC2SystemKeyBLE, s.SystemKeyBLEFirmwareID, s.SystemKeyBLEFirmware?.Name);
            yield return Firmware("Key BLE firmware", CLIQPreparationSettingsField.KeyBLEFirmware, FirmwareType.ASIC2KeyBLE, s.KeyBLEFirmwareID, s.KeyBLEFirmware?.Name);
        }

        private PreparationChoice Bootloader(string kind, CLIQPreparationSettingsField field, BootloaderType type, int id, string name) =>
            new PreparationChoice(kind, field, id, name, CmdSelectBootloaderForBRISANIAPreparation, new CmdParamsSelectBootloaderForCLIQPreparation { Mode = UIBehaviour.Edit, BootloaderType = type });

        private PreparationChoice Firmware(string kind, CLIQPreparationSettingsField field, FirmwareType type, int id, string name) =>
            new PreparationChoice(kind, field, id, name, CmdSelectFirmwareForBRISANIAPreparation, new CmdParamsSelectFirmwareForCLIQPreparation { Mode = UIBehaviour.Edit, FirmwareType = type });

        /// <summary>
        /// A choice handed back while another frame is shown was made for another card.
        /// </summary>
        private void Take(System.Func<object, bool> ofKind, int id)
        {
            PreparationChoice choice = Choices.FirstOrDefault(c => ofKind(c.Parameter));
            if (Context.AdminTool.ActiveFrame == FrameType.SelectedFirmwareCard && choice != null && choice.ID != id)
            {
                Saving = Actions.SetCLIQPreparationFieldAsync(Settings.RecordVersion, (int)choice.Field, choice.ID, id);
            }
        }

        protected override void Dispose(bool disposing) => _subscriptions.UnsubscribeAll();

        /// <summary>
        /// One setting of the CLIQ preparation: what it is, the one stored, and how another one is
        /// chosen.
        /// </summary>
        public class PreparationChoice
        {
            public PreparationChoice(string kind, CLIQPreparationSettingsField field, int id, string name, ICommand select, object parameter)
            {
                Kind = kind;
                Field = field;
                ID = id;
                Name = name;
                Select = select;
                Parameter = parameter;
            }

            public string Kind { get; }

            public CLIQPreparationSettingsField Field { get; }

            public int ID { get; }

            public string Name { get; }

            public ICommand Select { get; }

            public object Parameter { get; }
        }
    }
}
