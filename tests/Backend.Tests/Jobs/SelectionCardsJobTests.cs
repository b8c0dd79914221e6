using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.Bootloaders;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Messages.Bootloaders;
using OnlineSOs.Messages.Customization.Configuration;
using OnlineSOs.Messages.Downloaders;
using OnlineSOs.Messages.Firmwares;
using OnlineSOs.Replies.Bootloaders;
using OnlineSOs.Replies.Configuration;
using OnlineSOs.Replies.Downloaders;
using OnlineSOs.Replies.Firmwares;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Views;
using ViewModels.ElectronicProducts;
using ViewModels.ElectronicProducts.BootloaderCard;
using ViewModels.ElectronicProducts.DownloaderCard;
using ViewModels.ElectronicProducts.ElectronicProductCard;
using ViewModels.ElectronicProducts.FirmwareCard;
using ViewModels.Frames.ElectronicProducts;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The firmware, bootloader and downloader selection cards, each listing what the server
    /// offers and handing the one chosen back to the card that opened it, through the program as
    /// the start builds it (the product selection card: ElectronicProductsExportImportJobTests).
    /// </summary>
    [Collection("IoC")]
    public class SelectionCardsJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        /// <summary>
        /// The selection card of the type given, once the program opens it.
        /// </summary>
        private Func<TCard> Opened<TCard>(ViewType view)
        {
            TCard opened = default;
            _program.Views.OnShow<TCard>(view, card => opened = card);
            return () => opened;
        }

        /// <summary>
        /// The CLIQ preparation card's system key firmware, wall PD bootloader and downloader are
        /// each chosen among what their selection card lists for the installation, and saved as
        /// that setting; the flag forcing the firmware download is saved as it is set.
        /// </summary>
        [Fact]
        public async Task TheCLIQPreparationsFirmwareBootloaderAndDownloaderAreChosenFromTheirCardsListsAndItsForceFlagSaved()
        {
            await _program.SignInAsync();
            var configuration = _program.Contract<IAdministratorConfigurationServiceContract>();
            configuration.SetupSequence(c => c.GetCLIQPreparationSettingsConfiguration(It.IsAny<GetConfigurationDataCLIQPreparationSettingsServerMessage>()))
                .Returns(new ConfigurationCLIQPreparationSettingsSO { RecordVersion = 4 })
                .Returns(new ConfigurationCLIQPreparationSettingsSO { SystemKeyFirmwareID = 12, RecordVersion = 5 })
                .Returns(new ConfigurationCLIQPreparationSettingsSO { SystemKeyFirmwareID = 12, WallPDBootloaderID = 41, RecordVersion = 6 })
                .Returns(new ConfigurationCLIQPreparationSettingsSO { SystemKeyFirmwareID = 12, WallPDBootloaderID = 41, DownloaderID = 31, RecordVersion = 7 });
            configuration.Setup(c => c.SetCLIQPreparationSettingsFieldConfiguration(It.IsAny<SetConfigurationDataCLIQPreparationSettingsServerMessage>()))
                .Returns((SetConfigurationDataCLIQPreparationSettingsServerMessage m) => m.RecordVersion + 1);
            _program.Contract<IAdministratorFirmwaresServiceContract>().Setup(f => f.GetElectronicProductAssignableFirmwares(It.IsAny<GetElectronicProductAssignableFirmwaresServerMessage>()))
                .Returns(new GetElectronicProductAssignableFirmwaresServerReply { AssignableFirmwares = new List<FirmwareSO> { new FirmwareSO { ID = 12, Name = "f12", ASICType = ASICTypeSO.ASIC2, FirmwareType = FirmwareTypeSO.Production } } });
            var bootloaders = _program.Contract<IAdministratorBootloadersServiceContract>();
            bootloaders.Setup(b => b.GetElectronicProductAssignableBootloaders(It.IsAny<GetElectronicProductAssignableBootloadersServerMessage>()))
                .Returns(new GetElectronicProductAssignableBootloadersServerReply { AssignableBootloaders = new List<BootloaderSO> { new BootloaderSO { ID = 41, Name = "b41", BootloaderType = BootloaderSOType.WallPD } } });
            _program.Contract<IAdministratorDownloadersServiceContract>().Setup(d => d.GetElectronicProductAssignableDownloaders(It.IsAny<GetElectronicProductAssignableDownloadersServerMessage>()))
                .Returns(new GetElectronicProductAssignableDownloadersServerReply { AssignableDownloaders = new List<DownloaderSO> { new DownloaderSO { ID = 30, Name = "d30" }, new DownloaderSO { ID = 31, Name = "d31" } } });
            var firmwares = Opened<VMFirmwareSelectionCard>(ViewType.FirmwareSelectionCard);
            var bootloaderCards = Opened<VMBootloaderSelectionCard>(ViewType.BootloaderSelectionCard);
            var downloaderCards = Opened<VMDownloaderSelectionCard>(ViewType.DownloaderSelectionCard);
            _program.Frames.OnFrame(FrameType.SelectedFirmwareCard, () => new VMPreSelectedFirmwareDownloaderCard(_program.ClassFactory));
            _program.ClassFactory.Managers.ActionManager().CustomizationActions.ShowFrame(FrameType.SelectedFirmwareCard);
            var card = (VMPreSelectedFirmwareDownloaderCard)((FakeWindow)_program.ClassFactory.Managers.MainFrameManager().GetFrame(FrameType.SelectedFirmwareCard)).ViewModel;
            await card.Loading;

            // The selection card of the row of the kind given is opened; the one chosen on it is
            // handed back and saved, and the settings read again.
            void Open(string kind)
            {
                var row = card.Choices.Single(c => c.Kind == kind);
                row.Select.Execute(row.Parameter);
            }
            async Task Choose<TRow, TEntity>(VMSelectionCard<TRow, TEntity> selection, TRow chosen) where TRow : class
            {
                selection.SelectedItem = chosen;
                selection.CmdSelect.Execute(null);
                await card.Saving;
                await card.Loading;
            }

            Open("System key firmware");
            await firmwares().Loading;
            Assert.Equal(new[] { "f12" }, firmwares().Firmwares.Data.Select(f => f.Name));
            await Choose(firmwares(), firmwares().Firmwares.Data.Single());
            Open("Wall PD bootloader");
            await bootloaderCards().Loading;
            Assert.Equal(new[] { "b41" }, bootloaderCards().Bootloaders.Data.Select(b => b.Name));
            await Choose(bootloaderCards(), bootloaderCards().Bootloaders.Data.Single());
            Open("Downloader");
            await downloaderCards().Loading;
            Assert.Equal(new[] { "d30", "d31" }, downloaderCards().Downloaders.Data.Select(d => d.Name));
            await Choose(downloaderCards(), downloaderCards().Downloaders.Data.Single(d => d.ID == 31));
            card.ForceDownloadingFirmware = true;

            await ProgramFixture.Until(() => configuration.Invocations.Count(i => i.Method.Name == nameof(IAdministratorConfigurationServiceContract.SetCLIQPreparationSettingsFieldConfiguration)) == 4);
            bootloaders.Verify(b => b.GetElectronicProductAssignableBootloaders(It.Is<GetElectronicProductAssignableBootloadersServerMessage>(m => m.AccessToken == JobSteps.Token && m.BootloaderType == BootloaderSOType.WallPD)), Times.Once);
            foreach (var (field, recordVersion, value) in new[] { (CLIQPreparationSettingsField.SystemKeyFirmware, 4, "12"), (CLIQPreparationSettingsField.WallPDBootloader, 5, "41"),
                (CLIQPreparationSettingsField.Downloader, 6, "31"), (CLIQPreparationSettingsField.ForceDownloadFirmware, 7, "T") })
                configuration.Verify(c => c.SetCLIQPreparationSettingsFieldConfiguration(It.Is<SetConfigurationDataCLIQPreparationSettingsServerMessage>(m => m.AccessToken == JobSteps.Token
                    && m.IDField == (int)field && m.RecordVersion == recordVersion && m.NewValue == value)), Times.Once);
        }
    }
}
