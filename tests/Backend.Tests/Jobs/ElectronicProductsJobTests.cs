using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System;
using Backend.Tests.Fixture;
using Commands.CmdParameters.ElectronicProducts.Firmwares;
using Commands.ElectronicProducts.Firmwares;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Messages.Customization.Configuration;
using OnlineSOs.Messages.Downloaders;
using OnlineSOs.Messages.Firmwares;
using OnlineSOs.Replies.Downloaders;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Utils;
using ParametersManager.Parameters.ElectronicProducts.Firmware;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.ElectronicProducts.Firmwares;
using Types.Entities.ElectronicProducts;
using Types.General;
using Types.Views;
using ViewModels.ElectronicProducts.DownloaderCard;
using ViewModels.ElectronicProducts.ElectronicProductCard;
using ViewModels.ElectronicProducts.FirmwareCard;
using ViewModels.Frames.ElectronicProducts;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The electronic product jobs through the program as the start builds it, from the card's
    /// command to the server's answers.
    /// </summary>
    [Collection("IoC")]
    public class ElectronicProductsJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        private static FirmwareSO Firmware(int id, string name, int recordVersion = 1) =>
            new FirmwareSO { ID = id, Name = name, Filename = name + ".hex", ASICType = ASICTypeSO.CLIQGO, FirmwareType = FirmwareTypeSO.Factory, RecordVersion = recordVersion };

        [Fact]
        public async Task TheKeyFirmwareChosenForTheCLIQPreparationIsSavedAsItsSettingAndShownOnceReadAgain()
        {
            await _program.SignInAsync();
            var configuration = _program.Contract<IAdministratorConfigurationServiceContract>();
            configuration.SetupSequence(c => c.GetCLIQPreparationSettingsConfiguration(It.IsAny<GetConfigurationDataCLIQPreparationSettingsServerMessage>()))
                .Returns(new ConfigurationCLIQPreparationSettingsSO { RecordVersion = 4 })
                .Returns(new ConfigurationCLIQPreparationSettingsSO { KeyFirmwareID = 11, RecordVersion = 5 });
            configuration.Setup(c => c.SetCLIQPreparationSettingsFieldConfiguration(It.IsAny<SetConfigurationDataCLIQPreparationSettingsServerMessage>())).Returns(5);
            _program.Contract<IFirmwaresServiceContract>().Setup(f => f.GetFirmwareByID(It.Is<GetFirmwareByIDServerMessage>(m => m.IDFirmware == 11))).Returns(() => Firmware(11, "fw"));
            _program.Frames.OnFrame(FrameType.SelectedFirmwareCard, () => new VMPreSelectedFirmwareDownloaderCard(_program.ClassFactory));
            // The selection card's list is a WPF collection view: the firmware chosen on it is
            // handed back for the kind its parameter names, as the card does.
            IFirmware chosen = _program.Service<IFirmwaresService>().GetFirmwareByID(11);
            var parameters = _program.ClassFactory.Managers.ParameterManager();
            _program.Views.OnShow<object>(ViewType.FirmwareSelectionCard, _ => _program.ClassFactory.Managers.MessageManager()
                .Send(new FirmwareWasSelectedMessage(chosen, parameters.GetParameter<FirmwareSelectionCardParameter>().FirmwareType)), () => null);

            _program.ClassFactory.Managers.ActionManager().CustomizationActions.ShowFrame(FrameType.SelectedFirmwareCard);
            await ProgramFixture.Until(() => _program.Context.AdminTool.ActiveFrame == FrameType.SelectedFirmwareCard);
            var card = (VMPreSelectedFirmwareDownloaderCard)((FakeWindow)_program.ClassFactory.Managers.MainFrameManager().GetFrame(FrameType.SelectedFirmwareCard)).ViewModel;
            await card.Loading;
            var keyFirmware = card.Choices.Single(c => c.Kind == "Key firmware");
            keyFirmware.Select.Execute(keyFirmware.Parameter);
            await card.Saving;
            await card.Loading;

            configuration.Verify(c => c.SetCLIQPreparationSettingsFieldConfiguration(It.Is<SetConfigurationDataCLIQPreparationSettingsServerMessage>(m => m.AccessToken == "acc"
                && m.RecordVersion == 4 && m.IDField == 5 && m.OldValue == "0" && m.NewValue == "11")), Times.Once);
            Assert.Equal((11, "fw"), (card.Choices.Single(c => c.Kind == "Key firmware").ID, card.Choices.Single(c => c.Kind == "Key firmware").Name));
        }

        [Fact]
        public async Task TheUnreleasedFlagSetOnAFirmwaresCardIsSavedAsTheServersField7()
        {
            await _program.SignInAsync();
            var administrator = _program.Contract<IAdministratorFirmwaresServiceContract>();
            administrator.Setup(f => f.SetFirmwareField(It.IsAny<SetFirmwareFieldServerMessage>())).Returns(4);
            _program.Contract<IFirmwaresServiceContract>().Setup(f => f.GetFirmwareByID(It.Is<GetFirmwareByIDServerMessage>(m => m.IDFirmware == 5))).Returns(() => Firmware(5, "fw", 3));
            _program.Frames.OnFrame<VMFirmwareCard>(FrameType.FirmwareCard);
            IFirmware firmware = _program.Service<IFirmwaresService>().GetFirmwareByID(5);

            _program.ClassFactory.Commands.ResolveCommand<CmdShowFirmwareCard>().Execute(new CmdParamsShowFirmwareCard { Firmware = firmware, ItemType = FirmwareListItemType.ASIC2Key, Mode = UIBehaviour.Edit, ShowFromFrameType = FrameType.FirmwareList });
            await ProgramFixture.Until(() => _program.Context.AdminTool.ActiveFrame == FrameType.FirmwareCard);
            var card = (VMFirmwareCard)((FakeWindow)_program.ClassFactory.Managers.MainFrameManager().GetFrame(FrameType.FirmwareCard)).ViewModel;
            card.Firmware.Features.Unreleased = true;
            card.CmdUpdateOrCreateFirmware.Execute(card.CmdParamsUpdateOrCreateFirmware);

            await ProgramFixture.Until(() => firmware.RecordVersion == 4);
            administrator.Verify(f => f.SetFirmwareField(It.Is<SetFirmwareFieldServerMessage>(m => m.AccessToken == "acc" && m.IDFirmware == 5 && m.RecordVersion == 3
                && m.IDField == 7 && m.OldValue == "F" && m.NewValue == "T")), Times.Once);
        }

        /// <summary>
        /// The downloader list of a factory user, over one stored downloader (31), selected; the
        /// downloaders' contracts answer each operation.
        /// </summary>
        private async Task<(VMFDownloaderList List, Mock<IAdministratorDownloadersServiceContract> Downloaders)> DownloaderList()
        {
            await _program.SignInAtTheFactoryAsync();
            var downloaders = _program.Contract<IAdministratorDownloadersServiceContract>();
            DownloaderSO Stored() => new DownloaderSO { ID = 31, Name = "d", Filename = "d.hex", Active = true, RecordVersion = 2 };
            downloaders.Setup(d => d.GetDownloadersRange(It.IsAny<GetDownloadersRangeServerMessage>())).Returns(() => new GetDownloadersRangeServerReply
            {
                TotalDownloaders = 1, RangeFrom = 1, RangeTo = 1, Downloaders = new List<DownloaderSO> { Stored() }
            });
            _program.Contract<IDownloadersServiceContract>().Setup(d => d.GetDownloaderByID(It.IsAny<GetDownloaderByIDServerMessage>())).Returns(Stored);
            downloaders.Setup(d => d.SetDownloaderField(It.IsAny<SetDownloaderFieldServerMessage>())).Returns((SetDownloaderFieldServerMessage m) => m.RecordVersion + 1);
            var list = _program.Resolve<VMFDownloaderList>();
            await ProgramFixture.Until(() => list.List.Data.Any(r => r?.ID == 31));
            list.SelectedItem = list.List.Data.Single(r => r?.ID == 31);
            return (list, downloaders);
        }

        /// <summary>
        /// The downloader selected is renamed in its card, through the name field.
        /// </summary>
        [Fact]
        public async Task TheDownloaderSelectedIsRenamedInItsCardThroughItsNameField()
        {
            var (list, downloaders) = await DownloaderList();
            VMDownloaderCard card = null;
            _program.Frames.OnFrame(FrameType.DownloaderCard, () => card = new VMDownloaderCard(_program.ClassFactory));

            list.CmdShowDownloaderCard.Execute(list.CmdParamsShowDownloaderCard);
            await ProgramFixture.Until(() => card?.Downloader != null);
            card.Downloader.Name = "renamed";
            card.CmdUpdateOrCreateDownloader.Execute(card.CmdParamsUpdateOrCreateDownloader);

            await ProgramFixture.Until(() => downloaders.Invocations.Any(i => i.Method.Name == nameof(IAdministratorDownloadersServiceContract.SetDownloaderField)));
            downloaders.Verify(d => d.SetDownloaderField(It.Is<SetDownloaderFieldServerMessage>(m => m.AccessToken == "acc" && m.IDDownloader == 31 && m.RecordVersion == 2
                && m.IDField == (int)IDFieldDownloader.Name && m.NewValue == "renamed")), Times.Once);
        }

        /// <summary>
        /// The downloader selected is cloned into a new card, which creates a downloader of the
        /// file chosen.
        /// </summary>
        [Fact]
        public async Task TheDownloaderSelectedIsClonedIntoANewCardThatCreatesOneOfTheFileChosen()
        {
            var (list, downloaders) = await DownloaderList();
            downloaders.Setup(d => d.CreateDownloader(It.IsAny<CreateDownloaderServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0,
                Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(DownloaderSO), new DownloaderSO { ID = 32, Name = "d", Filename = "d.hex", Active = true }) });
            VMDownloaderCard card = null;
            _program.Frames.OnFrame(FrameType.NewDownloaderCard, () => card = new VMDownloaderCard(_program.ClassFactory));

            list.CmdCloneDownloader.Execute(list.CmdParamsCloneDownloader);
            await ProgramFixture.Until(() => card?.Downloader != null);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 6 });
            card.FilePath = file;
            File.Delete(file);
            card.CmdUpdateOrCreateDownloader.Execute(card.CmdParamsUpdateOrCreateDownloader);

            await ProgramFixture.Until(() => downloaders.Invocations.Any(i => i.Method.Name == nameof(IAdministratorDownloadersServiceContract.CreateDownloader)));
            downloaders.Verify(d => d.CreateDownloader(It.Is<CreateDownloaderServerMessage>(m => m.AccessToken == "acc" && m.Name == "d" && m.BinaryData.Single() == 6)), Times.Once);
            Assert.Equal(0, card.Downloader.ID);
        }

        /// <summary>
        /// The downloader selected is disabled through its active field, and deleted.
        /// </summary>
        [Fact]
        public async Task TheDownloaderSelectedIsDisabledThroughItsActiveFieldAndDeleted()
        {
            var (list, downloaders) = await DownloaderList();
            downloaders.Setup(d => d.DeleteDownloader(It.IsAny<DeleteDownloaderServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });

            list.CmdEnableDisableDownloader.Execute(list.CmdParamsEnableDisableDownloader);
            await ProgramFixture.Until(() => downloaders.Invocations.Any(i => i.Method.Name == nameof(IAdministratorDownloadersServiceContract.SetDownloaderField)));
            // The list reads its page again once the downloader is updated: the row is selected anew.
            await ProgramFixture.Until(() => downloaders.Invocations.Count(i => i.Method.Name == nameof(IAdministratorDownloadersServiceContract.GetDownloadersRange)) > 1
                && list.List.Data.Any(r => r?.ID == 31));
            list.SelectedItem = list.List.Data.Single(r => r?.ID == 31);
            list.CmdDeleteSelectedDownloader.Execute(list.CmdParamsDeleteSelectedDownloader);

            await ProgramFixture.Until(() => downloaders.Invocations.Any(i => i.Method.Name == nameof(IAdministratorDownloadersServiceContract.DeleteDownloader)));
            downloaders.Verify(d => d.SetDownloaderField(It.Is<SetDownloaderFieldServerMessage>(m => m.AccessToken == "acc" && m.IDDownloader == 31 && m.IDField == (int)IDFieldDownloader.Active && m.NewValue == "F")), Times.Once);
            downloaders.Verify(d => d.DeleteDownloader(It.Is<DeleteDownloaderServerMessage>(m => m.AccessToken == "acc" && m.IDDownloader == 31)), Times.Once);
        }
    }
}
