using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System;
using Backend.Tests.Fixture;
using Commands.CmdParameters.ElectronicProducts.Firmwares;
using Commands.CmdParameters.Lists.BootloaderList;
using Commands.DownloaderList;
using Commands.ElectronicProducts.Firmwares;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services;
using LoadOnDemandControllers;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Messages.Customization.Configuration;
using OnlineSOs.Messages.Downloaders;
using OnlineSOs.Messages.Firmwares;
using OnlineSOs.Replies.Downloaders;
using OnlineSOs.Replies.Firmwares;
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
using OnlineSOs.Enumerations.Bootloaders;
using OnlineSOs.Messages.Bootloaders;
using OnlineSOs.Replies.Bootloaders;
using ViewModels.ElectronicProducts.BootloaderCard;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Messages.ElectronicProducts;
using OnlineSOs.Replies.ElectronicProducts;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Types.ElectronicProducts.ElectronicProductList;
using Types.ElectronicProducts;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The electronic product jobs through the program as the start builds it, from the card's
    /// command to the server's answers.
    /// </summary>
    [Collection("IoC")]
    public partial class ElectronicProductsJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        private static FirmwareSO Firmware(int id, string name, int recordVersion = 1, FirmwareTypeSO type = FirmwareTypeSO.Factory) =>
            new FirmwareSO { ID = id, Name = name, Filename = name + ".hex", ASICType = ASICTypeSO.CLIQGO, FirmwareType = type, Active = true, RecordVersion = recordVersion };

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
            administrator.Verify(f => f.SetFirmwareField(It.Is<SetFirmwareFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDFirmware == 5 && m.RecordVersion == 3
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
            await ProgramFixture.Until(() => Lists(list, 31));
            list.SelectedItem = list.List.Data.Single(r => r?.ID == 31);
            return (list, downloaders);
        }

        /// <summary>
        /// Whether the downloader list holds the downloader; the list is refilled from another
        /// thread while it is read.
        /// </summary>
        private static bool Lists(VMFDownloaderList list, int id)
        {
            try { return list.List.Data.ToArray().Any(r => r?.ID == id); }
            catch (Exception e) when (e is InvalidOperationException || e is ArgumentException) { return false; }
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
            downloaders.Verify(d => d.SetDownloaderField(It.Is<SetDownloaderFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDDownloader == 31 && m.RecordVersion == 2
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
            downloaders.Verify(d => d.CreateDownloader(It.Is<CreateDownloaderServerMessage>(m => m.AccessToken == JobSteps.Token && m.Name == "d" && m.BinaryData.Single() == 6)), Times.Once);
            Assert.Equal(0, card.Downloader.ID);
        }

        /// <summary>
        /// The downloader selected is disabled through its active field.
        /// </summary>
        [Fact]
        public async Task TheDownloaderSelectedIsDisabledThroughItsActiveField()
        {
            var (list, downloaders) = await DownloaderList();

            list.CmdEnableDisableDownloader.Execute(list.CmdParamsEnableDisableDownloader);

            await ProgramFixture.Until(() => downloaders.Invocations.Any(i => i.Method.Name == nameof(IAdministratorDownloadersServiceContract.SetDownloaderField)));
            downloaders.Verify(d => d.SetDownloaderField(It.Is<SetDownloaderFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDDownloader == 31 && m.RecordVersion == 2
                && m.IDField == (int)IDFieldDownloader.Active && m.OldValue == "T" && m.NewValue == "F")), Times.Once);
        }

        /// <summary>
        /// The downloader selected is deleted.
        /// </summary>
        [Fact]
        public async Task TheDownloaderSelectedIsDeleted()
        {
            var (list, downloaders) = await DownloaderList();
            downloaders.Setup(d => d.DeleteDownloader(It.IsAny<DeleteDownloaderServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });

            list.CmdDeleteSelectedDownloader.Execute(list.CmdParamsDeleteSelectedDownloader);

            await ProgramFixture.Until(() => downloaders.Invocations.Any(i => i.Method.Name == nameof(IAdministratorDownloadersServiceContract.DeleteDownloader)));
            downloaders.Verify(d => d.DeleteDownloader(It.Is<DeleteDownloaderServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDDownloader == 31)), Times.Once);
        }

        /// <summary>
        /// The firmware list of a factory user, over one stored key firmware (11); the firmwares'
        /// contracts answer each operation.
        /// </summary>
        private async Task<(VMFFirmwareList List, Mock<IAdministratorFirmwaresServiceContract> Firmwares)> FirmwareList()
        {
            await _program.SignInAtTheFactoryAsync();
            var firmwares = _program.Contract<IAdministratorFirmwaresServiceContract>();
            firmwares.Setup(f => f.GetFirmwaresSummaryByType(It.IsAny<GetFirmwaresSummaryByTypeServerMessage>())).Returns(new GetFirmwaresSummaryByTypeServerReply { ASIC2_Keys = 1 });
            firmwares.Setup(f => f.GetFirmwaresRangeByType(It.Is<GetFirmwaresRangeByTypeServerMessage>(m => m.FirmwareType == FirmwareTypeSO.ASIC2Key))).Returns(() => new GetFirmwaresRangeByTypeServerReply
            {
                FirmwareType = FirmwareTypeSO.ASIC2Key, TotalFirmwares = 1, RangeFrom = 1, RangeTo = 1,
                Firmwares = new List<FirmwareSO> { Firmware(11, "a", 3, FirmwareTypeSO.ASIC2Key) }
            });
            _program.Contract<IFirmwaresServiceContract>().Setup(f => f.GetFirmwareByID(It.Is<GetFirmwareByIDServerMessage>(m => m.IDFirmware == 11))).Returns(() => Firmware(11, "a", 3, FirmwareTypeSO.ASIC2Key));
            firmwares.Setup(f => f.SetFirmwareField(It.IsAny<SetFirmwareFieldServerMessage>())).Returns((SetFirmwareFieldServerMessage m) => m.RecordVersion + 1);
            var list = _program.Resolve<VMFFirmwareList>();
            list.List.NumVisibleItems = 10;
            return (list, firmwares);
        }

        private static IFirmwareListItemMultiLevel Header(VMFFirmwareList list, FirmwareListItemType kind) =>
            list.List.VisibleItems.Single(h => h.FirmwareListItem.ItemType == kind);

        /// <summary>
        /// Opens the key firmwares' header and selects firmware 11 on it.
        /// </summary>
        private static void SelectKeyFirmware(VMFFirmwareList list)
        {
            var keys = Header(list, FirmwareListItemType.CaptureSmartKeyASIC2Type);
            keys.FirmwareListItem.CmdChangeNodeState.Execute(keys.FirmwareListItem.CmdParamsChangeNodeState);
            list.SelectedItem = list.List.VisibleItems.Single(r => r.FirmwareListItem.ID == 11 && r.FirmwareListItem.Item != null);
        }

        /// <summary>
        /// The key firmwares' header opens onto the firmwares the server lists of that kind; the
        /// one selected is deleted.
        /// </summary>
        [Fact]
        public async Task AKindOfFirmwareOpensOntoTheServersFirmwaresOfItAndTheOneSelectedIsDeleted()
        {
            var (list, firmwares) = await FirmwareList();
            firmwares.Setup(f => f.DeleteFirmware(It.IsAny<DeleteFirmwareServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });

            SelectKeyFirmware(list);
            list.CmdDeleteSelectedFirmware.Execute(list.CmdParamsDeleteSelectedFirmware);

            await ProgramFixture.Until(() => firmwares.Invocations.Any(i => i.Method.Name == nameof(IAdministratorFirmwaresServiceContract.DeleteFirmware)));
            firmwares.Verify(f => f.GetFirmwaresRangeByType(It.Is<GetFirmwaresRangeByTypeServerMessage>(m => m.AccessToken == JobSteps.Token && m.FirmwareType == FirmwareTypeSO.ASIC2Key && m.RangeFrom == 1)), Times.Once);
            firmwares.Verify(f => f.DeleteFirmware(It.Is<DeleteFirmwareServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDFirmware == 11)), Times.Once);
        }

        /// <summary>
        /// The firmware selected is disabled through its active field.
        /// </summary>
        [Fact]
        public async Task TheFirmwareSelectedIsDisabledThroughItsActiveField()
        {
            var (list, firmwares) = await FirmwareList();

            SelectKeyFirmware(list);
            list.CmdEnableDisableFirmware.Execute(list.CmdParamsEnableDisableFirmware);

            await ProgramFixture.Until(() => firmwares.Invocations.Any(i => i.Method.Name == nameof(IAdministratorFirmwaresServiceContract.SetFirmwareField)));
            firmwares.Verify(f => f.SetFirmwareField(It.Is<SetFirmwareFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDFirmware == 11 && m.RecordVersion == 3
                && m.IDField == (int)IDFieldFirmware.Active && m.OldValue == "T" && m.NewValue == "F")), Times.Once);
        }

        /// <summary>
        /// The firmware selected is cloned into a new card, which creates a firmware of its kind
        /// and ASIC from the file chosen; the list reads its kinds again.
        /// </summary>
        [Fact]
        public async Task TheFirmwareSelectedIsClonedIntoANewCardThatCreatesOneOfTheFileChosen()
        {
            var (list, firmwares) = await FirmwareList();
            firmwares.Setup(f => f.CreateFirmware(It.IsAny<CreateFirmwareServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0,
                Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(FirmwareSO), Firmware(20, "new", 1, FirmwareTypeSO.ASIC2Key)) });
            VMFirmwareCard card = null;
            _program.Frames.OnFrame(FrameType.SimpleNewASIC2FirmwareCard, () => card = new VMFirmwareCard(_program.ClassFactory));
            SelectKeyFirmware(list);

            list.CmdCloneFirmware.Execute(list.CmdParamsCloneFirmware);
            await ProgramFixture.Until(() => card?.Firmware != null);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            card.Firmware.Name = "new";
            card.FilePath = file;
            File.Delete(file);
            card.CmdUpdateOrCreateFirmware.Execute(card.CmdParamsUpdateOrCreateFirmware);

            await ProgramFixture.Until(() => firmwares.Invocations.Count(i => i.Method.Name == nameof(IAdministratorFirmwaresServiceContract.GetFirmwaresSummaryByType)) > 1);
            firmwares.Verify(f => f.CreateFirmware(It.Is<CreateFirmwareServerMessage>(m => m.AccessToken == JobSteps.Token && m.Name == "new" && m.FirmwareType == FirmwareTypeSO.ASIC2Key
                && m.ASICType == ASICTypeSO.ASIC2 && m.Filename == Path.GetFileName(file) && m.BinaryData.SequenceEqual(new byte[] { 1, 2, 3 }))), Times.Once);
        }

        /// <summary>
        /// The bootloader list of a factory user, over one stored wall PD bootloader (41); the
        /// bootloaders' contracts answer each operation.
        /// </summary>
        private async Task<(VMFBootloaderList List, Mock<IAdministratorBootloadersServiceContract> Bootloaders)> BootloaderList()
        {
            await _program.SignInAtTheFactoryAsync();
            var bootloaders = _program.Contract<IAdministratorBootloadersServiceContract>();
            BootloaderSO Stored() => new BootloaderSO { ID = 41, BootloaderType = BootloaderSOType.WallPD, Name = "b", Filename = "b.hex", Active = true, RecordVersion = 2 };
            bootloaders.Setup(b => b.GetBootloadersSummaryByType(It.IsAny<GetBootloadersSummaryByTypeServerMessage>())).Returns(new GetBootloadersSummaryByTypeServerReply { WallPDs = 1 });
            bootloaders.Setup(b => b.GetBootloadersRangeByType(It.Is<GetBootloadersRangeByTypeServerMessage>(m => m.BootloaderType == BootloaderSOType.WallPD))).Returns(() => new GetBootloadersRangeByTypeServerReply
            {
                BootloaderType = BootloaderSOType.WallPD, TotalBootloaders = 1, RangeFrom = 1, RangeTo = 1, Bootloaders = new List<BootloaderSO> { Stored() }
            });
            _program.Contract<IBootloadersServiceContract>().Setup(b => b.GetBootloaderByID(It.Is<GetBootloaderByIDServerMessage>(m => m.idBootloader == 41))).Returns(Stored);
            bootloaders.Setup(b => b.SetBootloaderField(It.IsAny<SetBootloaderFieldServerMessage>())).Returns((SetBootloaderFieldServerMessage m) => m.RecordVersion + 1);
            var list = _program.Resolve<VMFBootloaderList>();
            list.List.NumVisibleItems = 10;
            return (list, bootloaders);
        }

        /// <summary>
        /// Opens the wall PD bootloaders' header and selects bootloader 41 on it.
        /// </summary>
        private static void SelectWallPDBootloader(VMFBootloaderList list)
        {
            var wall = list.List.VisibleItems.First();
            wall.BootloaderListItem.CmdChangeNodeState.Execute(wall.BootloaderListItem.CmdParamsChangeNodeState);
            list.SelectedItem = list.List.VisibleItems.Single(r => r.BootloaderListItem.ID == 41);
        }

        /// <summary>
        /// The wall PD bootloaders' header creates one of its kind from the file chosen in the new
        /// card.
        /// </summary>
        [Fact]
        public async Task ABootloaderHeaderCreatesOneOfItsKindFromTheFileChosenInTheNewCard()
        {
            var (list, bootloaders) = await BootloaderList();
            bootloaders.Setup(b => b.CreateBootloader(It.IsAny<CreateBootloaderServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0,
                Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(BootloaderSO), new BootloaderSO { ID = 42, BootloaderType = BootloaderSOType.WallPD, Name = "new" }) });
            VMBootloaderCard card = null;
            _program.Frames.OnFrame(FrameType.SimpleNewBootloaderCard, () => card = new VMBootloaderCard(_program.ClassFactory));
            var wall = list.List.VisibleItems.First();

            wall.BootloaderListItem.CmdCreateBootloader.Execute(wall.BootloaderListItem.CmdParamsCreateBootloader);
            await ProgramFixture.Until(() => card?.Bootloader != null);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 4, 5 });
            card.Bootloader.Name = "new";
            card.FilePath = file;
            File.Delete(file);
            card.CmdUpdateOrCreateBootloader.Execute(card.CmdParamsUpdateOrCreateBootloader);

            await ProgramFixture.Until(() => bootloaders.Invocations.Any(i => i.Method.Name == nameof(IAdministratorBootloadersServiceContract.CreateBootloader)));
            bootloaders.Verify(b => b.CreateBootloader(It.Is<CreateBootloaderServerMessage>(m => m.AccessToken == JobSteps.Token && m.Name == "new" && m.BootloaderType == BootloaderSOType.WallPD
                && m.BinaryData.SequenceEqual(new byte[] { 4, 5 }))), Times.Once);
        }

        /// <summary>
        /// The bootloader selected is renamed through its name field, the server's field 1.
        /// </summary>
        [Fact]
        public async Task TheBootloaderSelectedIsRenamedThroughItsNameField()
        {
            var (list, bootloaders) = await BootloaderList();

            SelectWallPDBootloader(list);
            list.Name = "renamed";

            await ProgramFixture.Until(() => bootloaders.Invocations.Any(i => i.Method.Name == nameof(IAdministratorBootloadersServiceContract.SetBootloaderField)));
            bootloaders.Verify(b => b.SetBootloaderField(It.Is<SetBootloaderFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDBootloader == 41 && m.RecordVersion == 2
                && m.IDField == 1 && m.OldValue == "b" && m.NewValue == "renamed")), Times.Once);
        }

        /// <summary>
        /// A stored bootloader saved in the card's edit mode is renamed through its name field, not
        /// created again.
        /// </summary>
        [Fact]
        public async Task ABootloaderSavedInEditModeIsUpdatedNotCreatedAgain()
        {
            var (_, bootloaders) = await BootloaderList();
            IBootloader bootloader = _program.Service<IBootloadersService>().GetBootloaderByID(41);
            bootloader.Name = "renamed";

            _program.ClassFactory.Commands.ResolveCommand<CmdUpdateOrCreateBootloader>().Execute(new CmdParamsUpdateOrCreateBootloader { Bootloader = bootloader, Mode = UIBehaviour.Edit });

            await ProgramFixture.Until(() => bootloaders.Invocations.Any(i => i.Method.Name == nameof(IAdministratorBootloadersServiceContract.SetBootloaderField)));
            bootloaders.Verify(b => b.SetBootloaderField(It.Is<SetBootloaderFieldServerMessage>(m => m.IDBootloader == 41 && m.RecordVersion == 2 && m.IDField == 1 && m.NewValue == "renamed")), Times.Once);
            bootloaders.Verify(b => b.CreateBootloader(It.IsAny<CreateBootloaderServerMessage>()), Times.Never);
        }

        /// <summary>
        /// The bootloader selected is disabled through its active field, the server's field 3.
        /// </summary>
        [Fact]
        public async Task TheBootloaderSelectedIsDisabledThroughItsActiveField()
        {
            var (list, bootloaders) = await BootloaderList();

            SelectWallPDBootloader(list);
            list.CmdEnableDisableBootloader.Execute(list.CmdParamsEnableDisableBootloader);

            await ProgramFixture.Until(() => bootloaders.Invocations.Any(i => i.Method.Name == nameof(IAdministratorBootloadersServiceContract.SetBootloaderField)));
            bootloaders.Verify(b => b.SetBootloaderField(It.Is<SetBootloaderFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDBootloader == 41 && m.RecordVersion == 2
                && m.IDField == 3 && m.NewValue == "F")), Times.Once);
        }

        /// <summary>
        /// The bootloader selected is deleted.
        /// </summary>
        [Fact]
        public async Task TheBootloaderSelectedIsDeleted()
        {
            var (list, bootloaders) = await BootloaderList();
            bootloaders.Setup(b => b.DeleteBootloader(It.IsAny<DeleteBootloaderServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });

            SelectWallPDBootloader(list);
            list.CmdDeleteSelectedBootloader.Execute(list.CmdParamsDeleteSelectedBootloader);

            await ProgramFixture.Until(() => bootloaders.Invocations.Any(i => i.Method.Name == nameof(IAdministratorBootloadersServiceContract.DeleteBootloader)));
            bootloaders.Verify(b => b.DeleteBootloader(It.Is<DeleteBootloaderServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDBootloader == 41)), Times.Once);
        }

        /// <summary>
        /// A kind closed while its header is scrolled off and its twelve rows fill the window
        /// leaves the list's headers from the first, in the firmware, bootloader and product lists.
        /// </summary>
        [Fact]
        public async Task AKindClosedWhileItsHeaderIsScrolledOffLeavesTheListsHeaders()
        {
            await _program.SignInAtTheFactoryAsync();
            IEnumerable<int> Rows(int from, int to) => Enumerable.Range(from, Math.Min(to, 12) - from + 1);
            var firmwares = _program.Contract<IAdministratorFirmwaresServiceContract>();
            firmwares.Setup(f => f.GetFirmwaresSummaryByType(It.IsAny<GetFirmwaresSummaryByTypeServerMessage>())).Returns(new GetFirmwaresSummaryByTypeServerReply { ASIC2_Keys = 12 });
            firmwares.Setup(f => f.GetFirmwaresRangeByType(It.IsAny<GetFirmwaresRangeByTypeServerMessage>())).Returns((GetFirmwaresRangeByTypeServerMessage m) => new GetFirmwaresRangeByTypeServerReply
            {
                FirmwareType = FirmwareTypeSO.ASIC2Key, TotalFirmwares = 12, RangeFrom = m.RangeFrom, RangeTo = m.RangeTo,
                Firmwares = Rows(m.RangeFrom, m.RangeTo).Select(id => Firmware(id, "k", 1, FirmwareTypeSO.ASIC2Key)).ToList()
            });
            var bootloaders = _program.Contract<IAdministratorBootloadersServiceContract>();
            bootloaders.Setup(b => b.GetBootloadersSummaryByType(It.IsAny<GetBootloadersSummaryByTypeServerMessage>())).Returns(new GetBootloadersSummaryByTypeServerReply { WallPDs = 12 });
            bootloaders.Setup(b => b.GetBootloadersRangeByType(It.IsAny<GetBootloadersRangeByTypeServerMessage>())).Returns((GetBootloadersRangeByTypeServerMessage m) => new GetBootloadersRangeByTypeServerReply
            {
                BootloaderType = BootloaderSOType.WallPD, TotalBootloaders = 12, RangeFrom = m.RangeFrom, RangeTo = m.RangeTo,
                Bootloaders = Rows(m.RangeFrom, m.RangeTo).Select(id => new BootloaderSO { ID = id, BootloaderType = BootloaderSOType.WallPD, Name = "w" }).ToList()
            });
            var products = _program.Contract<IAdministratorElectronicProductsServiceContract>();
            products.Setup(p => p.GetElectronicProductsSummaryByType(It.IsAny<GetElectronicProductsSummaryByTypeServerMessage>())).Returns(new GetElectronicProductsSummaryByTypeServerReply { ASIC2_CKeys = 12 });
            products.Setup(p => p.GetElectronicProductsRangeByType(It.IsAny<GetElectronicProductsRangeByTypeServerMessage>())).Returns((GetElectronicProductsRangeByTypeServerMessage m) => new GetElectronicProductsRangeByTypeServerReply
            {
                ElectronicProductType = ElectronicProductTypeSO.ASIC2CKey, TotalElectronicProducts = 12, RangeFrom = m.RangeFrom, RangeTo = m.RangeTo,
                ElectronicProducts = Rows(m.RangeFrom, m.RangeTo).Select(id => new ElectronicProductSO { ID = id, ASICType = ASICTypeSO.ASIC2, ElectronicProductType = ElectronicProductTypeSO.ASIC2CKey, Name = "c" }).ToList()
            });

            async Task CloseScrolledOff<T>(LoadOnDemandControllerMultiLevels<T> list, int kind, Action<T> changeNodeState) where T : class
            {
                list.NumVisibleItems = 10;
                var headers = list.VisibleItems.ToList();
                changeNodeState(headers[kind]);
                await ProgramFixture.Until(() => list.TotalRecords == headers.Count + 12);
                list.Position = kind + 2;
                changeNodeState(headers[kind]);
                await ProgramFixture.Until(() => list.TotalRecords == headers.Count);
                Assert.Equal(headers, list.VisibleItems);
                Assert.Equal(1, list.Position);
            }

            await CloseScrolledOff(_program.Resolve<VMFFirmwareList>().List, 1, h => h.FirmwareListItem.CmdChangeNodeState.Execute(h.FirmwareListItem.CmdParamsChangeNodeState));
            await CloseScrolledOff(_program.Resolve<VMFBootloaderList>().List, 0, h => h.BootloaderListItem.CmdChangeNodeState.Execute(h.BootloaderListItem.CmdParamsChangeNodeState));
            await CloseScrolledOff(_program.Resolve<VMFElectronicProductList>().List, 1, h => h.ElectronicProductListItem.CmdChangeNodeState.Execute(h.ElectronicProductListItem.CmdParamsChangeNodeState));
        }

        /// <summary>
        /// The product list of a factory user, over one stored C key product (51) of firmware 11
        /// and of the motor driver given, selected; the products' contracts answer each operation.
        /// </summary>
        private async Task<(VMFElectronicProductList List, Mock<IAdministratorElectronicProductsServiceContract> Products)> ProductList(short motorDriver = 0)
        {
            await _program.SignInAtTheFactoryAsync();
            var products = _program.Contract<IAdministratorElectronicProductsServiceContract>();
            ElectronicProductSO Stored()
            {
                var stored = new ElectronicProductSO { ID = 51, IDFirmware = 11, ASICType = ASICTypeSO.ASIC2, ElectronicProductType = ElectronicProductTypeSO.ASIC2CKey, Name = "c", Active = true, RecordVersion = 6 };
                stored.ElectronicProductCylFeatures.MotorInfo.MotorDriver = motorDriver;
                return stored;
            }
            products.Setup(p => p.GetElectronicProductsSummaryByType(It.IsAny<GetElectronicProductsSummaryByTypeServerMessage>())).Returns(new GetElectronicProductsSummaryByTypeServerReply { ASIC2_CKeys = 1 });
            products.Setup(p => p.GetElectronicProductsRangeByType(It.IsAny<GetElectronicProductsRangeByTypeServerMessage>())).Returns(() =>
            {
                var range = new GetElectronicProductsRangeByTypeServerReply { ElectronicProductType = ElectronicProductTypeSO.ASIC2CKey, TotalElectronicProducts = 1, RangeFrom = 1, RangeTo = 1 };
                range.ElectronicProducts.Add(Stored());
                return range;
            });
            _program.Contract<IElectronicProductsServiceContract>().Setup(p => p.GetElectronicProductByID(It.Is<GetElectronicProductByIDServerMessage>(m => m.IDElectronicProduct == 51))).Returns(Stored);
            _program.Contract<IFirmwaresServiceContract>().Setup(f => f.GetFirmwareByID(It.Is<GetFirmwareByIDServerMessage>(m => m.IDFirmware == 11))).Returns(() => Firmware(11, "fw", 1, FirmwareTypeSO.ASIC2Key));
            var list = _program.Resolve<VMFElectronicProductList>();
            list.List.NumVisibleItems = 10;
            var cKeys = list.List.VisibleItems.Single(h => h.ElectronicProductListItem.ItemType == ElectronicProductListItemType.CKeys).ElectronicProductListItem;
            cKeys.CmdChangeNodeState.Execute(cKeys.CmdParamsChangeNodeState);
            await ProgramFixture.Until(() => list.List.VisibleItems.Any(r => r.ElectronicProductListItem.ID == 51));
            list.SelectedItem = list.List.VisibleItems.Single(r => r.ElectronicProductListItem.ID == 51);
            return (list, products);
        }

        /// <summary>
        /// The product selected opens in its card beside the list, whose save sets the name
        /// changed through the product's general field.
        /// </summary>
        [Fact]
        public async Task AProductSelectedOpensInItsCardBesideTheListAndIsSavedThroughItsNameField()
        {
            var (list, products) = await ProductList();
            products.Setup(p => p.SetElectronicProductGeneralField(It.IsAny<SetElectronicProductGeneralFieldServerMessage>())).Returns(7);
            _program.Frames.OnFrame<VMASIC2ElectronicProductCard>(FrameType.ElectronicProductCard);

            list.CmdShowElectronicProductCard.Execute(list.CmdParamsShowElectronicProductCard);
            await ProgramFixture.Until(() => list.Frame != null);
            var card = (VMASIC2ElectronicProductCard)((FakeWindow)list.Frame).ViewModel;
            card.ElectronicProduct.Name = "renamed";
            card.CmdUpdateOrCreateElectronicProduct.Execute(card.CmdParamsUpdateOrCreateElectronicProduct);

            await ProgramFixture.Until(() => card.ElectronicProduct.RecordVersion == 7);
            products.Verify(p => p.SetElectronicProductGeneralField(It.Is<SetElectronicProductGeneralFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDElectronicProduct == 51
                && m.RecordVersion == 6 && m.IDField == (int)ElectronicProductField.InternalName && m.NewValue == "renamed")), Times.Once);
        }

        /// <summary>
        /// The product selected is cloned into a new card, which creates a product of its kind and
        /// firmware.
        /// </summary>
        [Fact]
        public async Task TheProductSelectedIsClonedIntoANewCardThatCreatesItWithItsFirmware()
        {
            var (list, products) = await ProductList();
            products.Setup(p => p.CreateElectronicProduct(It.IsAny<CreateElectronicProductServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0,
                Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(ElectronicProductSO), new ElectronicProductSO { ID = 52, IDFirmware = 11, ElectronicProductType = ElectronicProductTypeSO.ASIC2CKey, Name = "c2" }) });
            _program.Views.OnShow<VMASIC2ElectronicProductCard>(ViewType.ASIC2ElectronicProductCard, clone =>
            {
                clone.ElectronicProduct.Name = "c2";
                clone.CmdUpdateOrCreateElectronicProduct.Execute(clone.CmdParamsUpdateOrCreateElectronicProduct);
            });

            list.CmdCloneElectronicProduct.Execute(list.CmdParamsCloneElectronicProduct);

            await ProgramFixture.Until(() => products.Invocations.Any(i => i.Method.Name == nameof(IAdministratorElectronicProductsServiceContract.CreateElectronicProduct)));
            products.Verify(p => p.CreateElectronicProduct(It.Is<CreateElectronicProductServerMessage>(m => m.AccessToken == JobSteps.Token && m.Name == "c2"
                && m.ElectronicProductType == ElectronicProductTypeSO.ASIC2CKey && m.IDFirmware == 11)), Times.Once);
        }

        /// <summary>
        /// The product selected is deleted.
        /// </summary>
        [Fact]
        public async Task TheProductSelectedIsDeleted()
        {
            var (list, products) = await ProductList();
            products.Setup(p => p.DeleteElectronicProduct(It.IsAny<DeleteElectronicProductServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });

            list.CmdDeleteSelectedElectronicProduct.Execute(list.CmdParamsDeleteSelectedElectronicProduct);

            await ProgramFixture.Until(() => products.Invocations.Any(i => i.Method.Name == nameof(IAdministratorElectronicProductsServiceContract.DeleteElectronicProduct)));
            products.Verify(p => p.DeleteElectronicProduct(It.Is<DeleteElectronicProductServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDElectronicProduct == 51)), Times.Once);
        }
    }
}
