using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Alvelio.ViewModels;
using Backend.Tests.Fixture;
using CLIQAPI.Exceptions.CommunicationPort;
using CLIQAPI.Types.Communication;
using CustomExceptions.Customization.ConfigurationData;
using CustomExceptions.Online.Communication;
using CustomExceptions.TransceiverReaders;
using ExceptionUtils;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Systems;
using Interfaces.IO;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using Moq;
using OnlineErrorManager;
using OnlineSOs;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Faults;
using OnlineSOs.Messages.AAKeys;
using OnlineSOs.Messages.Customization.Configuration;
using OnlineSOs.Messages.CustomTasks;
using OnlineSOs.Messages.Downloaders;
using OnlineSOs.Messages.ElectronicProducts;
using OnlineSOs.Messages.Firmwares;
using OnlineSOs.Messages.InstallationRights;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.Systems;
using OnlineSOs.Replies.AAKeys;
using OnlineSOs.Replies.Downloaders;
using OnlineSOs.Replies.ElectronicProducts;
using OnlineSOs.Replies.Installations;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Strings;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.ElectronicProducts.ElectronicProductList;
using Types.ElectronicProducts.Firmwares;
using Types.Entities.Systems;
using Types.FixedReports;
using Types.Views;
using Utilities;
using ViewModels.Backups;
using ViewModels.Dialogs;
using ViewModels.ElectronicInformation;
using ViewModels.ElectronicProducts.ElectronicProductCard;
using ViewModels.Frames;
using ViewModels.Frames.ElectronicProducts;
using ViewModels.PD;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The rights the program's own checks read, as the server's answers give them at the
    /// sign-in, decide what the lists offer; and the errors of the jobs that meet no device, a
    /// refused read or a gap of the program are shown while the program goes on.
    /// </summary>
    [Collection("IoC")]
    public class RightsAndErrorsJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();
        private readonly List<string> _messages = new List<string>();

        public RightsAndErrorsJobTests()
        {
            _program.Views.OnShow<VMMessage>(ViewType.MessageDialog, message => _messages.Add(message.Text));
        }

        public void Dispose() => _program.Dispose();


        /// <summary>
        /// The user of the type given signs in to installation 1, of the type given, which is the
        /// one installation the server lists.
        /// </summary>
        private Task<VMMain_CLIQExpressDesktop> SignedIn(UserSOType userType, InstallationSOType installationType)
        {
            var installation = new InstallationSO { ID = 1, Name = "Own", InstallationType = installationType };
            _program.Contract<IAdministratorInstallationsServiceContract>().Setup(a => a.GetInstallationsRange(It.IsAny<GetInstallationsRangeServerMessage>()))
                .Returns(new GetInstallationsRangeServerReply { RangeFrom = 1, RangeTo = 1, TotalInstallations = 1, Installations = new[] { installation }.ToList() });
            return _program.SignedIn(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = userType }, installation);
        }

        /// <summary>
        /// The active system as the open action leaves it, with the containers of its local PDs;
        /// its other sections are not read.
        /// </summary>
        private ISystemContext OpenedSystem(SystemType systemType)
        {
            var installation = _program.Context.Installation.CurrentInstallation;
            var system = global::DataModel.Systems.System.Create(installation);
            system.Ref_IDInstallation = installation.ID;
            system.SystemType = systemType;
            ISystemContext opened = _program.ClassFactory.Services.ApplicationContext.GenerateSystemContext(system, OpenMethod.Normally());
            opened.GenerateServicesCache();
            opened.DataContainer = _program.ClassFactory.Containers.DataContainers.ResolveDataContainer<ICLIQGoSystemDataContainer>();
            opened.DataContainer.GetEntityContainer<ILocalPDsEntityContainer>().SystemContext = opened;
            _program.Context.Systems.OpenedSystems.AddSystem(opened);
            return opened;
        }

        /// <summary>
        /// The rights of the electronic products are the factory's: a super user of the factory
        /// holds them, an administrator holds none, nor does a super user elsewhere.
        /// </summary>
        [Theory]
        [InlineData(UserSOType.SuperUser, InstallationSOType.Factory, true)]
        [InlineData(UserSOType.Administrator, InstallationSOType.Factory, false)]
        [InlineData(UserSOType.SuperUser, InstallationSOType.CLIQExpress, false)]
        public async Task TheElectronicProductListsOfferCreatingDeletingAndThePreselectedProductsByTheUsersRights(UserSOType userType, InstallationSOType installationType, bool allowed)
        {
            _program.Contract<IAdministratorElectronicProductsServiceContract>().Setup(c => c.GetElectronicProductsSummaryByType(It.IsAny<GetElectronicProductsSummaryByTypeServerMessage>()))
                .Returns(new GetElectronicProductsSummaryByTypeServerReply());
            var downloaders = new GetDownloadersRangeServerReply { TotalDownloaders = 1, RangeFrom = 1, RangeTo = 1 };
            downloaders.Downloaders.Add(new DownloaderSO { ID = 31, Name = "d", Filename = "d.hex", Active = true });
            _program.Contract<IAdministratorDownloadersServiceContract>().Setup(c => c.GetDownloadersRange(It.IsAny<GetDownloadersRangeServerMessage>())).Returns(downloaders);
            await SignedIn(userType, installationType);

            var products = _program.Resolve<VMFElectronicProductList>();
            products.List.NumVisibleItems = 10;
            var header = products.List.VisibleItems.First(h => h.ElectronicProductListItem.ItemType == ElectronicProductListItemType.AAKeys).ElectronicProductListItem;
            var downloaderList = _program.Resolve<VMFDownloaderList>();
            await ProgramFixture.Until(() => downloaderList.List.Data.Count == 2);
            downloaderList.SelectedItem = downloaderList.List.Data.Single(r => r.ID == 31);

            Assert.Equal(allowed, header.CmdCreateElectronicProduct.CanExecute(header.CmdParamsCreateElectronicProduct));
            Assert.Equal(allowed, products.CmdShowPreSelectedElectronicProducts.CanExecute(null));
            Assert.Equal(allowed, downloaderList.CmdCreateDownloader.CanExecute(downloaderList.CmdParamsCreateDownloader));
            Assert.Equal(allowed, downloaderList.CmdDeleteSelectedDownloader.CanExecute(downloaderList.CmdParamsDeleteSelectedDownloader));
        }

        /// <summary>
        /// No right of the AA keys stands apart in the rights tree: they are the installation's
        /// keys, which a user who does not manage them, an administrator, neither creates nor
        /// deletes, though the list shows them.
        /// </summary>
        [Fact]
        public async Task TheAAKeyListOffersAnAdministratorNoCreatingNorDeletingOfTheKeyItShows()
        {
            var keys = new GetKeysRangeByInstallationServerReply { RangeFrom = 1, RangeTo = 1, TotalKeys = 1 };
            keys.Keys.Add(new AAKeySO { ID = 9, IDInstallation = 1, Name = "k", KeyType = AAKeySOConversions.ByteToKeySOType(0x0A), KeyMode = AAKeySOConversions.ByteToKeySOMode(0x01),
                CLIQProgrammingInformation = global::OnlineSOs.Entities.SubEntities.CLIQ.Programming.CLIQProgrammingInformationSO.CreateWithDefaultValues() });
            _program.Contract<IAdministratorAAKeysServiceContract>().Setup(c => c.GetKeysRangeByInstallation(It.IsAny<GetKeysRangeByInstallationServerMessage>())).Returns(keys);
            await SignedIn(UserSOType.Administrator, InstallationSOType.Factory);

            var list = _program.Resolve<VMFAAKeyList>();
            await ProgramFixture.Until(() => list.List.VisibleItems.Count == 1);
            list.SelectedAAKey = list.List.VisibleItems.Single();

            Assert.False(list.CmdCreateAAKey.CanExecute(list.CmdParamsCreateAAKey));
            Assert.False(list.CmdCreateAAKey.CanExecute(list.CmdParamsCreateRKey));
            Assert.False(list.CmdDeleteAAKey.CanExecute(list.CmdParamsDeleteAAKey));
        }

        /// <summary>
        /// The system list made by the frame class factory's CreateSystemList, once it has read the
        /// page of systems the server lists.
        /// </summary>
        private async Task<VMFSystemList> SystemList()
        {
            _program.Contract<ISystemsServiceContract>().Setup(c => c.GetSystemsRange(It.IsAny<GetSystemsRangeServerMessage>())).Returns(new RangeInformation<ViewSystemSo> { Total = 1, TotalFiltered = 1 });
            VMFSystemList systemList = JobSteps.CreateSystemList();
            await ProgramFixture.Until(() => systemList.List.DataSource.Source.TotalItemCount == 1);
            return systemList;
        }

        /// <summary>
        /// The installation's rights, read again as the main window reads them for the
        /// installation chosen.
        /// </summary>
        private void InstallationRights(VMMain_CLIQExpressDesktop main, InstallationRightsSO rights)
        {
            _program.Contract<IInstallationRightsServiceContract>().Setup(r => r.GetInstallationRightsByID(It.IsAny<GetInstallationRightsByIDServerMessage>())).Returns(rights);
            main.SelectedInstallation = main.SelectedInstallation;
        }

        /// <summary>
        /// The card is asked for as the open command opens a system: with the right to open
        /// systems, and, in an express installation, while no other system is open.
        /// </summary>
        [Theory]
        [InlineData(UserSOType.SuperUser, InstallationSOType.LockingSystem, true, false, true)]
        [InlineData(UserSOType.SuperUser, InstallationSOType.LockingSystem, false, false, false)]
        [InlineData(UserSOType.Administrator, InstallationSOType.LockingSystem, true, false, false)]
        [InlineData(UserSOType.SuperUser, InstallationSOType.CLIQExpress, true, true, false)]
        public async Task OpeningASystemByIDCardIsOfferedAsTheInstallationAllowsAndAsksForTheCardAsTheOpenCommandWould(UserSOType userType, InstallationSOType installationType,
            bool allowedByInstallation, bool aSystemIsOpen, bool asked)
        {
            var main = await SignedIn(userType, installationType);
            InstallationRights(main, new InstallationRightsSO { AllowOpeningSystemWithIDCard = allowedByInstallation });
            if (aSystemIsOpen)
                OpenedSystem(SystemType.CliqGo);
            bool swiped = false;
            _program.Views.OnShow<object>(ViewType.MagneticCardSwipeOrTypeIn, card => swiped = true, () => new object());
            var list = await SystemList();

            Assert.Equal(allowedByInstallation, list.OffersOpeningWithIDCard);
            if (list.OffersOpeningWithIDCard)
                list.CmdOpenSystemWithMagneticCard.Execute(null);

            Assert.Equal(asked, swiped);
            // Only the right refused is told.
            Assert.Equal(userType == UserSOType.Administrator, _messages.Contains(StringHelper.StringGroups.StringGroup_UserRights.MessageDialog_YouNoHavePrivileges));
        }

        /// <summary>
        /// A tile of the main menu, run as the user picks it.
        /// </summary>
        private static void Pick(VMMain_CLIQExpressDesktop main, ContextOptionType tile)
        {
            IContextOption option = main.MainMenu.GetContextOption(tile);
            option.Command.Execute(option.CommandParameter);
        }

        internal static FaultException<HeimdalServicesFault> Refused(int faultCode) => new FaultException<HeimdalServicesFault>(new HeimdalServicesFault("refused", faultCode, null));

        /// <summary>
        /// The README's own case: no device on the port. The programming cards show a device's
        /// error as this card's command does.
        /// </summary>
        [Fact]
        public async Task AnElementReadFromAPortWithNoDeviceIsShownAndOpensNoCard()
        {
            var noDevice = new CLIQAPIComPortNotOpenedException();
            _program.Device.Setup(d => d.GetElementCLIQAPIElementIdentityExtended(CLIQAPIPDPort.Key)).Throws(noDevice);
            _program.Views.OnShow<VMElectronicInformationPortSelection>(ViewType.ElectronicInformationPortSelection,
                ports => ports.CmdShowElectronicInformationCard.Execute(ports.CmdParamsShowElectronicInformation));
            var main = await SignedIn(UserSOType.SuperUser, InstallationSOType.LockingSystem);

            Pick(main, ContextOptionType.ElectronicInformation);

            Assert.Equal(new[] { GeneralExceptionUtilsFacade.GetExceptionMessage(noDevice) }, _messages);
            Assert.DoesNotContain(_program.Views.Shown, v => Equals(v.Type, ViewType.ElectronicInformationCard));
        }

        /// <summary>
        /// The server refuses the automatic backup times and the rebuild of the backup list: the
        /// frame shows each refusal and stays, without times to pick.
        /// </summary>
        [Fact]
        public async Task TheBackupsFrameShowsARefusedReadOfItsTimesAndOfTheBackupListRebuildAndStays()
        {
            var timesRefused = Refused((int)OnlineErrorCodesConfigurationDataManagerType.NotFound);
            _program.Contract<IAdministratorConfigurationServiceContract>().Setup(c => c.GetAutomaticBackupSettingsConfiguration(It.IsAny<GetConfigurationDataAutomaticBackupSettingsServerMessage>()))
                .Throws(timesRefused);
            _program.Contract<IAdministratorCustomTasksServiceContract>().Setup(c => c.StartRebuildingBackupInfoList(It.IsAny<StartRebuildingBackupInfoListServerMessage>()))
                .Throws(Refused((int)OnlineErrorCodesCustomTaskTransceiverReaderType.AllValuesNotEmpty));
            _program.Frames.OnFrame<VMAutomaticBackupSettings>(FrameType.AutomaticBackupSettings);
            var main = await SignedIn(UserSOType.SuperUser, InstallationSOType.LockingSystem);

            Pick(main, ContextOptionType.Electronics_ShowAutomaticBackupCategory);
            await ProgramFixture.Until(() => _program.ClassFactory.Managers.MainFrameManager().GetFrame(FrameType.AutomaticBackupSettings) != null);
            var frame = (VMAutomaticBackupSettings)((FakeWindow)_program.ClassFactory.Managers.MainFrameManager().GetFrame(FrameType.AutomaticBackupSettings)).ViewModel;
            frame.CmdRebuildBackupList.Execute(null);
            await ProgramFixture.Until(() => _messages.Count == 2);

            Assert.Equal(new[] { new ConfigurationDataNotFoundException(), (Exception)new TransceiverReaderCustomTaskException() }.Select(GeneralExceptionUtilsFacade.GetExceptionMessage), _messages);
            Assert.Null(frame.Settings);
            Assert.False(frame.CmdSelectStart.CanExecute(frame.CmdParamsSelectStart));
            Assert.Equal(FrameType.AutomaticBackupSettings, _program.Context.AdminTool.ActiveFrame);
        }

        /// <summary>
        /// The server does not answer the read of the automatic backup times in time: the frame
        /// shows the time-out as such, not as an unknown error.
        /// </summary>
        [Fact]
        public async Task TheBackupsFrameShowsAReadOfItsTimesThatTimesOutAsATimeOut()
        {
            _program.Contract<IAdministratorConfigurationServiceContract>().Setup(c => c.GetAutomaticBackupSettingsConfiguration(It.IsAny<GetConfigurationDataAutomaticBackupSettingsServerMessage>()))
                .Throws(new TimeoutException());
            _program.Frames.OnFrame<VMAutomaticBackupSettings>(FrameType.AutomaticBackupSettings);
            var main = await SignedIn(UserSOType.SuperUser, InstallationSOType.LockingSystem);

            Pick(main, ContextOptionType.Electronics_ShowAutomaticBackupCategory);
            await ProgramFixture.Until(() => _messages.Count == 1);

            Assert.Equal(GeneralExceptionUtilsFacade.GetExceptionMessage(new OnlineTimeOutCallException(null)), _messages.Single());
        }

        /// <summary>
        /// No operation serves the local PDs: a new one is loaded among them as the system's own
        /// load ends, edited in its card and waits among the system's changes.
        /// </summary>
        [Fact]
        public async Task WithoutTheLocalPDsDispatcherANewLocalPDOfThePDListIsEditedInItsCardAndWaitsInTheSystemsChanges()
        {
            await SignedIn(UserSOType.SuperUser, InstallationSOType.LockingSystem);
            ISystemContext system = OpenedSystem(SystemType.CliqGo);
            ILocalPD edited = null;
            _program.Views.OnShow<VMLocalPDCard>(ViewType.LocalPDCard, card =>
            {
                edited = card.LocalPDSource;
                card.LocalPD.Name = "Desk";
                card.CmdUpdateLocalPDAndCloseCard.Execute(card.CmdParamsUpdateLocalPDAndCloseCard);
            });
            var list = new VMFPDList(_program.ClassFactory, system);

            list.CmdCreateNewPD.Execute(list.CmdParamsCreateNewPD);
            await ProgramFixture.Until(() => edited?.Name == "Desk" && system.PendingChanges);

            Assert.True(system.ServicesCache.LocalPDsService.AreTherePendingChanges());
            Assert.Empty(_messages);
        }

        /// <summary>
        /// No access rules of a standard CLIQ system are here (the README's gap): its lock chart
        /// is not built, and the error is shown.
        /// </summary>
        [Fact]
        public async Task TheLockChartOfAStandardCLIQSystemShowsTheErrorOfItsMissingAccessRulesAndOpensNoFrame()
        {
            var main = await SignedIn(UserSOType.SuperUser, InstallationSOType.LockingSystem);
            OpenedSystem(SystemType.StandardCLIQ);

            Pick(main, ContextOptionType.ShowLockChart);

            Assert.Single(_messages);
            Assert.Null(_program.ClassFactory.Managers.MainFrameManager().GetFrame(FrameType.Lockchart));
        }

        private static FirmwareSO Firmware(int id) => new FirmwareSO { ID = id, Name = "fw" + id, ASICType = ASICTypeSO.ASIC2, FirmwareType = FirmwareTypeSO.Production, Active = true };

        /// <summary>
        /// The save of a product that exists sets its name and comments only: its card shows the
        /// rest without offering it for edit, and a firmware chosen for a new product's card
        /// goes to that card alone. (The selection card's hand-back is sent as it sends it.)
        /// </summary>
        [Fact]
        public async Task AProductCardOffersNoPartOfAStoredProductForEditAndAFirmwareChosenGoesToTheNewProductsCardThatAskedOnly()
        {
            var products = _program.Contract<IAdministratorElectronicProductsServiceContract>();
            products.Setup(c => c.GetElectronicProductsSummaryByType(It.IsAny<GetElectronicProductsSummaryByTypeServerMessage>()))
                .Returns(new GetElectronicProductsSummaryByTypeServerReply { ASIC2_CKeys = 1 });
            var range = new GetElectronicProductsRangeByTypeServerReply { ElectronicProductType = ElectronicProductTypeSO.ASIC2CKey, TotalElectronicProducts = 1, RangeFrom = 1, RangeTo = 1 };
            range.ElectronicProducts.Add(new ElectronicProductSO { ID = 51, IDFirmware = 11, ASICType = ASICTypeSO.ASIC2, ElectronicProductType = ElectronicProductTypeSO.ASIC2CKey, Name = "c", Active = true });
            products.Setup(c => c.GetElectronicProductsRangeByType(It.IsAny<GetElectronicProductsRangeByTypeServerMessage>())).Returns(range);
            _program.Contract<IFirmwaresServiceContract>().Setup(c => c.GetFirmwareByID(It.IsAny<GetFirmwareByIDServerMessage>())).Returns((GetFirmwareByIDServerMessage m) => Firmware(m.IDFirmware));
            _program.Frames.OnFrame<VMASIC2ElectronicProductCard>(FrameType.ElectronicProductCard);
            _program.Views.OnShow<object>(ViewType.FirmwareSelectionCard,
                selection => _program.ClassFactory.Managers.MessageManager().Send(new FirmwareWasSelectedMessage(_program.Service<IFirmwaresService>().GetFirmwareByID(12), FirmwareType.ASIC2Key)), () => new object());
            VMASIC2ElectronicProductCard added = null;
            _program.Views.OnShow<VMASIC2ElectronicProductCard>(ViewType.ASIC2ElectronicProductCard, card =>
            {
                added = card;
                card.CmdSelectFirmwareForElectonicProduct.Execute(card.CmdParamsSelectFirmwareForElectonicProduct);
            });
            await SignedIn(UserSOType.SuperUser, InstallationSOType.Factory);
            var list = _program.Resolve<VMFElectronicProductList>();
            list.List.NumVisibleItems = 10;
            var header = list.List.VisibleItems.Single(h => h.ElectronicProductListItem.ItemType == ElectronicProductListItemType.CKeys).ElectronicProductListItem;
            header.CmdChangeNodeState.Execute(header.CmdParamsChangeNodeState);
            await ProgramFixture.Until(() => list.List.VisibleItems.Any(r => r.ElectronicProductListItem.ID == 51));
            list.SelectedItem = list.List.VisibleItems.Single(r => r.ElectronicProductListItem.ID == 51);

            list.CmdShowElectronicProductCard.Execute(list.CmdParamsShowElectronicProductCard);
            await ProgramFixture.Until(() => list.Frame != null);
            var stored = (VMASIC2ElectronicProductCard)((FakeWindow)list.Frame).ViewModel;
            header.CmdCreateElectronicProduct.Execute(header.CmdParamsCreateElectronicProduct);

            Assert.False(stored.IsNew);
            Assert.False(stored.CmdSelectFirmwareForElectonicProduct.CanExecute(stored.CmdParamsSelectFirmwareForElectonicProduct));
            Assert.False(stored.CmdSelectBootloaderForElectronicProduct.CanExecute(stored.CmdParamsSelectBootloaderForElectonicProduct));
            Assert.False(stored.CmdSelectDownloaderForElectronicProduct.CanExecute(stored.CmdParamsSelectDownloaderForElectonicProduct));
            Assert.False(stored.Firmware.CmdLaunchFirmwareSelection.CanExecute(stored.Firmware.CmdParamsLaunchFirmwareSelection));
            Assert.True(added.IsNew);
            Assert.Equal((12, 11), (added.Firmware.ID, stored.Firmware.ID));
        }

        /// <summary>
        /// The viewer's report prints on its viewer's Print until the viewer closes, by its
        /// close command or by its window: here the window's modal show returns at once, as when
        /// the user closes it, and nothing else closes the first viewer. (The viewer's view model
        /// holds the WPF PDF viewer, which does not load here: each viewer shown holds the report
        /// it builds, and prints it as its Print does.)
        /// </summary>
        [Fact]
        public async Task AReportViewerClosedByItsWindowLeavesItsReportSoTheNextViewersPrintPrintsOnlyItsOwn()
        {
            var printer = new Mock<IPrinterDialog>();
            _program.Register(printer.Object);
            // The temporary PDF each report renders goes to the file system, faked at its edge.
            _program.Register(new Mock<IStorage> { DefaultValue = DefaultValue.Mock }.Object);
            var aaKeys = _program.Contract<IAdministratorAAKeysServiceContract>();
            aaKeys.Setup(c => c.GetKeysRangeByInstallation(It.IsAny<GetKeysRangeByInstallationServerMessage>())).Returns(new GetKeysRangeByInstallationServerReply());
            aaKeys.Setup(c => c.ListPINPUK(It.IsAny<ListPINPUKServerMessage>())).Returns(new MulticommandServerReply
            {
                Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(ListPINPUKServerReply), new ListPINPUKServerReply { InstallationName = "Own" })
            });
            int viewers = 0;
            _program.Views.OnShow<Telerik.Reporting.Report>(ViewType.ReportViewer, report =>
            {
                if (++viewers == 2)
                    _program.ClassFactory.FixedReports.PrintReport(report, FixedReportType.PINPUKListReceipt);
            }, () => _program.ClassFactory.FixedReports.GenerateReport(FixedReportType.PINPUKListReceipt, null));
            await SignedIn(UserSOType.SuperUser, InstallationSOType.Factory);
            var list = _program.Resolve<VMFAAKeyList>();

            list.CmdShowPINPUKListReport.Execute(list.CmdParamsPINPUKListReport);
            await ProgramFixture.Until(() => viewers == 1);
            list.CmdShowPINPUKListReport.Execute(list.CmdParamsPINPUKListReport);
            await ProgramFixture.Until(() => viewers == 2);

            printer.Verify(p => p.ShowDialog(), Times.Once);
        }
    }
}
