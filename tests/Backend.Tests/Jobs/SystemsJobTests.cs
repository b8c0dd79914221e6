using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System;
using Alvelio.ViewModels;
using Backend.Tests.Fixture;
using FixedReports.Business_Objects;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Lockchart;
using InternationalPhoneCodes;
using IoCContainer;
using MessagesManager.Messages.SystemLoader;
using Moq;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.PublishisingRequest;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Customers;
using OnlineSOs.Messages.Diagnostics;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.Publishing;
using OnlineSOs.Messages.System;
using OnlineSOs.Messages.SystemCYMENEXGenerator;
using OnlineSOs.Messages.Systems;
using OnlineSOs.Misc.Customers;
using OnlineSOs.Replies.Installations;
using OnlineSOs.Replies.Special;
using OnlineSOs.Replies.Systems;
using OnlineSOs;
using OnlineSOUtils.Utils;
using Optional;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.DataContainers.SystemLoaders;
using Types.Dialogs;
using Types.Entities.Systems;
using Types.Views;
using ViewModels.Customers;
using ViewModels.Dialogs;
using ViewModels.Frames.Cards;
using ViewModels.Frames;
using ViewModels.MagneticCard;
using ViewModels.SystemCard;
using ViewModels.SystemCYMENEXGenerator;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The system list's jobs through the program as the start builds it, from the list's
    /// commands down to the server's answers.
    /// </summary>
    [Collection("IoC")]
    public class SystemsJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();
        private readonly Mock<ISystemsServiceContract> _systems;
        private VMMain_CLIQExpressDesktop _main;

        public SystemsJobTests()
        {
            _systems = _program.Contract<ISystemsServiceContract>();
        }

        public void Dispose() => _program.Dispose();

        /// <summary>
        /// A system as the server sends it: its last export, backup and restore have a state, its key accesses a mode and its cylinders a type.
        /// </summary>
        internal static TSystem Exported<TSystem>(TSystem system) where TSystem : SystemSO
        {
            system.ExportingInformation.ExportingInformation_CMX.Status = PublishingRequestStatusSOType.Completed;
            system.BackupInformation.Status = global::OnlineSOs.Enumerations.Backups.BackupRequestStatusSOType.Completed;
            system.RestoreInformation.Status = global::OnlineSOs.Enumerations.Backups.BackupRequestStatusSOType.Completed;
            system.KeyAccessesMode = global::OnlineSOs.Enumerations.KeyAccesses.KeyAccessesModeSO.LocalList;
            system.SystemCylinderType = SystemCylinderSOType.Undefined;
            return system;
        }

        private static ViewSystemSo Row(int id, SystemSOType type) => Exported(new ViewSystemSo
        {
            ID = id, IDInstallation = 1, SystemNo = "S-" + id, Project = "Project " + id, SystemType = type, IDCustomer = 40 + id, RecordVersion = 2,
            ActivationCodeRandomPart = "ACT" + id, Customer = Option.Some(Customer(id)), BrandingCode = new BrandingCodeSO { Brand = "CLIQ" }
        });

        private static CustomerSO Customer(int id) => new CustomerSO { ID = 40 + id, DisplayName = "Owner " + id, Email = "o@shop.example", RecordVersion = 1, Address = new global::OnlineSOs.Entities.SubEntities.General.AddressSO() };

        /// <summary>
        /// The signed-in user's system list, made by the frame class factory's CreateSystemList,
        /// once the server's first page is selected.
        /// </summary>
        private Task<VMFSystemList> SystemList(params ViewSystemSo[] rows) => SystemList(new InstallationSO { ID = 1, Name = "Shop", InstallationType = InstallationSOType.CLIQExpress }, rows);

        private async Task<VMFSystemList> SystemList(InstallationSO installation, params ViewSystemSo[] rows)
        {
            _systems.Setup(s => s.GetSystemsRange(It.Is<GetSystemsRangeServerMessage>(m => m.IdInstallation == 1)))
                    .Returns(new RangeInformation<ViewSystemSo> { Elements = rows.ToList(), Total = rows.Length, TotalFiltered = rows.Length });
            _main = await _program.SignedIn(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser }, installation);
            VMFSystemList list = JobSteps.CreateSystemList();
            await ProgramFixture.Until(() => list.SelectedSystem != null);
            return list;
        }

        private void Select(VMFSystemList list, int id) =>
            list.List.DataSource.SelectedItem = list.List.DataSource.Source.Cast<SystemListItemViewModel>().Single(r => r.System.ID == id);

        /// <summary>
        /// The system card as the class factory's views build it around its view model.
        /// </summary>
        private VMSystemCard SystemCard() => new VMSystemCard(_program.ClassFactory,
            global::InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<ILanguagesService>()),
            new global::TimeZoneServices.TimeZoneService.TimeZoneService(_program.ClassFactory, new global::TimeZoneService.IanaTimeZoneFormatter()));

        /// <summary>
        /// The card of a listed system saves each field edited; the receipt is the active
        /// system's customer's, so only the active system's card offers it, and it prints that
        /// card's customer. Stopping the processing closes the active system: only its card's view
        /// shows that request, read, not run.
        /// </summary>
        [Fact]
        public async Task TheCardOfAListedSystemSavesTheFieldsEditedAndTheActiveSystemsCardPrintsItsCustomersReceipt()
        {
            VMFSystemList list = await SystemList(Row(5, SystemSOType.CLIQGo), Row(6, SystemSOType.CLIQGo));
            _systems.Setup(s => s.SetSystemField(It.IsAny<SetSystemFieldServerMessage>())).Returns(3);
            _program.Contract<ICustomersServiceContract>().Setup(c => c.SetCustomerField(It.IsAny<SetCustomerFieldServerMessage>())).Returns(2);
            // Opened as the open does, its sections (served by other operations) left unread.
            Select(list, 5);
            _program.Context.Systems.OpenedSystems.AddSystem(_program.ClassFactory.Services.ApplicationContext.GenerateSystemContext(list.SelectedSystem, OpenMethod.Normally()));

            VMSystemCard card = null;
            _program.Views.OnShow<VMSystemCard>(ViewType.SystemCard, vm =>
            {
                card = vm;
                vm.Project = "Hall";
                vm.CustomerName = "New owner";
                vm.CustomerEmail = "hall@shop.example";
                vm.CmdUpdateSystemAndCloseCard.Execute(vm.CmdParamsUpdateSystem);
            }, SystemCard);
            Select(list, 6);
            list.CmdShowSystemCard.Execute(list.CmdParamsShowSystemCard);

            string view = JobSteps.SourceFile(Path.Combine("src", "Heimdal", "Frames", "Cards", "FrameSimpleSystemCard.xaml"));
            string shown = global::System.Xml.Linq.XDocument.Load(view).Descendants()
                .Single(e => (string)e.Attribute("Command") == "{Binding CmdStopProcessingCustomerData}").Attribute("Visibility").Value.Split(' ', ',')[1];
            bool StopOffered() => (bool)typeof(VMSystemCard).GetProperty(shown).GetValue(card);

            Assert.Equal(6, card.System.ID);
            Assert.False(card.IsActiveSystemsCard);
            Assert.False(StopOffered());
            await ProgramFixture.Until(() => _program.Views.Shown.Single(v => Equals(v.Type, ViewType.SystemCard)).Closed);
            _systems.Verify(s => s.SetSystemField(It.Is<SetSystemFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 6 && m.RecordVersion == 2
                && m.IDField == (int)SystemField.Project && m.OldValue == "Project 6" && m.NewValue == "Hall")), Times.Once);
            _program.Contract<ICustomersServiceContract>().Verify(c => c.SetCustomerField(It.Is<SetCustomerFieldServerMessage>(m => m.IDInstallation == 1 && m.IDCustomer == 46
                && m.OldValue == "Owner 6" && m.NewValue == "New owner")), Times.Once);
            // The e-mail is the customer's field 3, as the server's customer update numbers it.
            _program.Contract<ICustomersServiceContract>().Verify(c => c.SetCustomerField(It.Is<SetCustomerFieldServerMessage>(m => m.IDCustomer == 46 && m.IDField == 3
                && m.OldValue == "o@shop.example" && m.NewValue == "hall@shop.example")), Times.Once);

            _program.Views.OnShow<VMSystemCard>(ViewType.SystemCard, vm =>
            {
                card = vm;
                vm.CmdPrintActivationCodeReport.Execute(null);
            }, SystemCard);
            list.CmdShowCurrentSystemCard.Execute(null);

            Assert.Equal(5, card.System.ID);
            Assert.True(card.IsActiveSystemsCard);
            Assert.True(StopOffered());
            Assert.Contains(_program.Views.Shown, v => Equals(v.Type, ViewType.ReportViewer));
            // What the receipt renders, read as its report reads it once the viewer builds it.
            var before = BOCustomerActivationCode.ClassFactory;
            BOCustomerActivationCode.ClassFactory = _program.ClassFactory;
            var printed = new BOCustomerActivationCode().GetCustomerActivationCode();
            BOCustomerActivationCode.ClassFactory = before;
            Assert.Equal(("ACT5", "Owner 5"), (printed.ActivationCode, printed.Name));
        }

        /// <summary>
        /// A listed system that is not open is published under the number the server holds for it,
        /// by the action the list's Publish runs. That command offers only the system types its
        /// rule names (CYMENEX3, SystemCLM, Virtual), and no type the server sends converts to one.
        /// </summary>
        [Fact]
        public async Task AListedSystemThatIsNotOpenIsPublishedUnderItsOwnNumber()
        {
            VMFSystemList list = await SystemList(Row(5, SystemSOType.CLIQGo), Row(6, SystemSOType.CLIQGo));
            _systems.Setup(s => s.GetSystemByID(It.Is<GetSystemByIDServerMessage>(m => m.IDInstallation == 1 && m.IDSystem == 6)))
                    .Returns(Exported(new SystemSO { ID = 6, IDInstallation = 1, SystemNo = "S-6", SystemType = SystemSOType.CLIQGo }));
            var publishing = _program.Contract<IPublishingServiceContract>();
            publishing.Setup(p => p.PublishSystem(It.IsAny<PublishSystemServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });

            Select(list, 6);
            Assert.False(list.CmdUploadSystemToDCS.CanExecute(list.CmdParamsUploadSystemToDCS));
            _program.ClassFactory.Managers.ActionManager().PublishingActions.PublishSystem(list.CmdParamsUploadSystemToDCS.SelectedSystem);

            await ProgramFixture.Until(() => publishing.Invocations.Count > 0);
            Assert.Null(_program.Context.Systems.OpenedSystems.ActiveSystem);
            publishing.Verify(p => p.PublishSystem(It.Is<PublishSystemServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDSystemInstallation == 1 && m.IDSystem == 6
                && m.CYMENEX == "S-6" && m.IDUserInstallation == 1 && m.IDUser == 3)), Times.Once);
        }
        private IInternationalPhoneCodesService PhoneCodes() => InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(_program.Service<ILanguagesService>());

        /// <summary>
        /// The list reads the current installation's systems and selects the first; opening it
        /// reads it through the open operation and loads it section by section, the sections no
        /// operation serves left unloaded.
        /// </summary>
        [Fact]
        public async Task TheListShowsTheSystemsOfTheCurrentInstallationAndOpensTheSelectedOneSectionBySection()
        {
            VMFSystemList list = await SystemList(Row(5, SystemSOType.CLIQGo));
            _systems.Setup(s => s.OpenSystem(It.Is<OpenSystemServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 5)))
                    .Returns(JobSteps.Done(typeof(SystemSO), Exported(new SystemSO { ID = 5, IDInstallation = 1, SystemNo = "S-5", SystemType = SystemSOType.CLIQGo })));
            ISystemContext loaded = null;
            _program.ClassFactory.Managers.MessageManager().Subscribe<EndLoadSystemMessage>(m => loaded = m.SystemContext);

            list.CmdOpenSystem.Execute(list.CmdParamsOpenSystem);

            await ProgramFixture.Until(() => loaded != null);
            _systems.Verify(s => s.GetSystemsRange(It.Is<GetSystemsRangeServerMessage>(m => m.AccessToken == JobSteps.Token && m.IdInstallation == 1)));
            _systems.Verify(s => s.OpenSystem(It.IsAny<OpenSystemServerMessage>()), Times.Once);
            Assert.Same(loaded, _program.Context.Systems.OpenedSystems.ActiveSystem);
            Assert.Equal("S-5", loaded.System.SystemNo);
            Assert.Equal(SystemLoaderSectionStatus.Completed, loaded.LoaderProgress.DetailedStatus.SystemInformation);
            Assert.Equal(SystemLoaderSectionStatus.NotStarted, loaded.LoaderProgress.DetailedStatus.KeyGroups);
        }

        /// <summary>
        /// A system the server no longer finds when its load reads it still ends its load, its
        /// system information left unloaded.
        /// </summary>
        [Fact]
        public async Task ASystemWhoseReadIsRefusedDuringItsLoadStillEndsItsLoad()
        {
            await _program.SignInAsync();
            _systems.Setup(s => s.GetSystemByID(It.IsAny<GetSystemByIDServerMessage>()))
                    .Throws(RightsAndErrorsJobTests.Refused((int)OnlineErrorManager.OnlineErrorCodesSystemsManagerType.SystemNotFound));

            ISystemContext opened = await _program.OpenSystemAsync(7, SystemSOType.CLIQGo);

            Assert.NotEqual(SystemLoaderSectionStatus.Completed, opened.LoaderProgress.DetailedStatus.SystemInformation);
        }

        /// <summary>
        /// The card beside the list shows the selected system; a field edited there is saved under
        /// the system's record version, and a field the server refuses is put back.
        /// </summary>
        [Fact]
        public async Task TheCardBesideTheListSavesAnEditedFieldAndPutsBackARefusedOne()
        {
            var row = Row(5, SystemSOType.CLIQGo);
            row.Notes = "Kept";
            _systems.Setup(s => s.SetSystemField(It.Is<SetSystemFieldServerMessage>(m => m.IDField == (int)SystemField.Project))).Returns(3);
            _systems.Setup(s => s.SetSystemField(It.Is<SetSystemFieldServerMessage>(m => m.IDField == (int)SystemField.Notes))).Throws(new InvalidOperationException());
            _program.Frames.OnFrame(FrameType.SystemCardIR, () => new VMSystemCardInList(_program.ClassFactory, PhoneCodes()));
            VMFSystemList list = await SystemList(row);
            var card = (VMSystemCardInList)((FakeWindow)list.SystemCard).ViewModel;
            await ProgramFixture.Until(() => card.System != null);

            card.Project = "New";
            await ProgramFixture.Until(() => card.System.RecordVersion == 3);
            card.Notes = "Lost";

            await ProgramFixture.Until(() => card.Notes == "Kept");
            _systems.Verify(s => s.SetSystemField(It.Is<SetSystemFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 5
                && m.RecordVersion == 2 && m.OldValue == "Project 5" && m.NewValue == "New")));
            _systems.Verify(s => s.SetSystemField(It.Is<SetSystemFieldServerMessage>(m => m.RecordVersion == 3 && m.OldValue == "Kept" && m.NewValue == "Lost")));
            Assert.Equal("New", card.Project);
        }

        /// <summary>
        /// The list's customer search shows the customers the server finds; the customer of the
        /// system selected is edited in the card beside the list under the customer's version.
        /// </summary>
        [Fact]
        public async Task ACustomerSearchShowsTheCustomersFoundAndTheSystemsCustomerIsEditedInTheCardBesideTheList()
        {
            var customers = _program.Contract<ICustomersServiceContract>();
            var found = new SearchCustomerResultsSO { Filter = "Owner" };
            found.Results.Add(new SearchCustomerResultSO { ID = 45, DisplayName = "Owner 5", CYMENEX = "S-5" });
            customers.Setup(c => c.SearchCustomers(It.Is<SearchCustomerServerMessage>(m => m.AccessToken == JobSteps.Token && m.Filter == "Owner"))).Returns(found);
            customers.Setup(c => c.SetCustomerField(It.IsAny<SetCustomerFieldServerMessage>())).Returns(2);
            VMSearchCustomerResults results = null;
            _program.Views.OnShow<VMSearchCustomer>(ViewType.SearchCustomer, search =>
            {
                search.Filter = "Owner";
                search.CmdSearchCustomer.Execute(null);
            });
            _program.Views.OnShow<VMSearchCustomerResults>(ViewType.SearchCustomerResults, shown => results = shown);
            _program.Frames.OnFrame(FrameType.SystemCardIR, () => new VMSystemCardInList(_program.ClassFactory, PhoneCodes()));
            VMFSystemList list = await SystemList(Row(5, SystemSOType.CLIQGo));
            var card = (VMSystemCardInList)((FakeWindow)list.SystemCard).ViewModel;

            list.CmdShowSearchCustomer.Execute(null);
            await ProgramFixture.Until(() => results != null && card.Customer != null);
            card.CustomerName = "Anna";

            Assert.Equal("S-5", results.Results.Single().CYMENEX);
            await ProgramFixture.Until(() => card.Customer.RecordVersion == 2);
            customers.Verify(c => c.SetCustomerField(It.Is<SetCustomerFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDCustomer == 45
                && m.RecordVersion == 1 && m.IDField == VMSystemCardInList.CustomerNameField && m.OldValue == "Owner 5" && m.NewValue == "Anna")));
        }

        /// <summary>
        /// The SIQ file of the system selected and open is read from the server and written where
        /// the user chooses.
        /// </summary>
        [Fact]
        public async Task TheListExportsTheSIQFileOfTheSelectedOpenedSystemWhereTheUserChooses()
        {
            VMFSystemList list = await SystemList(Row(5, SystemSOType.StandardCLIQ));
            await _program.OpenSystemAsync(5);
            _program.Contract<IDiagnosticsServiceContract>().Setup(d => d.GetSIQFile(It.Is<GetSIQFileServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 5)))
                .Returns(JobSteps.Done(typeof(byte[]), new byte[] { 1, 2, 3 }));
            var file = new MemoryStream();
            _program.SaveDialog.Setup(d => d.SaveFileDialog()).Returns("system.siq");
            _program.SaveDialog.Setup(d => d.OpenBinaryWriter("system.siq")).Returns(new BinaryWriter(file));

            list.CmdExportSIQFile.Execute(list.CmdParamsExportSIQFile);

            await ProgramFixture.Until(() => file.ToArray().Length == 3);
            Assert.Equal(new byte[] { 1, 2, 3 }, file.ToArray());
        }

        /// <summary>
        /// A user of the factory, who holds the installations' rights, opens the generator card
        /// from the list; the first generator typed in is created and the card closes.
        /// </summary>
        [Fact]
        public async Task TheListOpensTheGeneratorCardWhichCreatesTheFirstGeneratorAndCloses()
        {
            var factory = new InstallationSO { ID = 1, Name = "Factory", InstallationType = InstallationSOType.Factory };
            _program.Contract<IAdministratorInstallationsServiceContract>().Setup(i => i.GetInstallationsRange(It.IsAny<GetInstallationsRangeServerMessage>()))
                .Returns(new GetInstallationsRangeServerReply { RangeFrom = 1, RangeTo = 1, TotalInstallations = 1, Installations = { factory } });
            var generators = _program.Contract<IAdministratorSystemCYMENEXGeneratorServiceContract>();
            _program.Views.OnShow<VMSystemCYMENEXGeneratorCard>(ViewType.SystemCYMENEXGeneratorCard, card =>
            {
                Assert.True(card.IsNew);
                card.SystemCYMENEXGenerator.Prefix = "AB";
                card.SystemCYMENEXGenerator.NumDigits = 4;
                card.SystemCYMENEXGenerator.StartingCounter = 1;
                card.CmdCreateAndCloseSystemCYMENEXGeneratorCard.Execute(card.CmdParamsCreateAndCloseSystemCYMENEXGeneratorCard);
            });
            VMFSystemList list = await SystemList(factory, Row(5, SystemSOType.CLIQGo));
            var closed = _program.AskedToClose(ViewType.SystemCYMENEXGeneratorCard);

            list.CmdShowSystemCYMENEXGeneratorCard.Execute(list.CmdParamsShowSystemCYMENEXGeneratorCard);

            await ProgramFixture.Until(() => generators.Invocations.Any(i => i.Method.Name == nameof(IAdministratorSystemCYMENEXGeneratorServiceContract.InitializeSystemCYMENEXGenerator)));
            generators.Verify(g => g.InitializeSystemCYMENEXGenerator(It.Is<InitializeSystemCYMENEXGenerateServerMessage>(m => m.AccessToken == JobSteps.Token && m.Prefix == "AB" && m.NumDigits == 4 && m.StartingCounter == 1)));
            await ProgramFixture.Until(closed);
        }

        /// <summary>
        /// The generator card of a stored generator refuses a current counter below the starting
        /// counter, and nothing is saved.
        /// </summary>
        [Fact]
        public async Task TheGeneratorCardRefusesACurrentCounterBelowTheStartingCounter()
        {
            var factory = new InstallationSO { ID = 1, Name = "Factory", InstallationType = InstallationSOType.Factory };
            _program.Contract<IAdministratorInstallationsServiceContract>().Setup(i => i.GetInstallationsRange(It.IsAny<GetInstallationsRangeServerMessage>()))
                .Returns(new GetInstallationsRangeServerReply { RangeFrom = 1, RangeTo = 1, TotalInstallations = 1, Installations = { factory } });
            var generators = _program.Contract<IAdministratorSystemCYMENEXGeneratorServiceContract>();
            generators.Setup(g => g.GetSystemCYMENEXGenerator(It.IsAny<GetSystemCYMENEXGeneratorServerMessage>()))
                .Returns(new SystemCYMENEXGeneratorSO { ID = 1, Prefix = "AB", NumDigits = 4, StartingCounter = 100, CurrentCounter = 120, RecordVersion = 3 });
            var told = new List<string>();
            _program.Views.OnShow<VMMessage>(ViewType.MessageDialog, message => told.Add(message.Text));
            _program.Views.OnShow<VMSystemCYMENEXGeneratorCard>(ViewType.SystemCYMENEXGeneratorCard, card =>
            {
                Assert.True(card.IsExisting);
                card.SystemCYMENEXGenerator.CurrentCounter = 50;
                card.CmdUpdateAndCloseSystemCYMENEXGeneratorCard.Execute(card.CmdParamsUpdateAndCloseSystemCYMENEXGeneratorCard);
            });
            VMFSystemList list = await SystemList(factory, Row(5, SystemSOType.CLIQGo));

            list.CmdShowSystemCYMENEXGeneratorCard.Execute(list.CmdParamsShowSystemCYMENEXGeneratorCard);

            await ProgramFixture.Until(() => told.Count == 1);
            Assert.Equal(global::Strings.StringHelper.StringGroups.StringGroup_SystemCYMENEXGenerator.Error_CurrentCounterMustBeEqualOrGreaterThanStartingCounter, told[0]);
            generators.Verify(g => g.SetSystemCYMENEXGenerator(It.IsAny<SetSystemCYMENEXGenerateServerMessage>()), Times.Never);
        }

        /// <summary>
        /// The ID card swiped in its window opens the system the server finds for it.
        /// </summary>
        [Fact]
        public async Task TheListOpensTheSystemOfTheIDCardSwiped()
        {
            _systems.Setup(s => s.OpenSystemByIDCard(It.Is<OpenSystemByIDCardServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDCard == "0042" && m.CardVersion == 2)))
                .Returns(JobSteps.Done(typeof(OpenSystemByIDCardServerReply), new OpenSystemByIDCardServerReply { System = Exported(new SystemSO { ID = 5, IDInstallation = 1, SystemNo = "S-5", SystemType = SystemSOType.CLIQGo }) }));
            _program.Views.OnShow<VMSwipeMagneticCard>(ViewType.MagneticCardSwipeOrTypeIn, swipe =>
            {
                swipe.IDCardNo = "0042";
                swipe.CardVersion = 2;
                swipe.CmdCloseMagneticCardSwipeOrTypeIn.Execute(swipe.CmdParamsCloseMagneticCardSwipeOrTypeIn);
            });
            VMFSystemList list = await SystemList(Row(6, SystemSOType.CLIQGo));

            list.CmdOpenSystemWithMagneticCard.Execute(null);

            await ProgramFixture.Until(() => _program.Context.Systems.OpenedSystems.ActiveSystem?.System.ID == 5);
        }

        /// <summary>
        /// The list's new system card creates the system of the type a new system takes when its
        /// card sets none, with the customer typed in; the card closes and the list reads its page
        /// again.
        /// </summary>
        [Fact]
        public async Task TheListsNewSystemCardCreatesASystemOfTheNewSystemsTypeWithItsCustomer()
        {
            VMFSystemList list = await SystemList(Row(5, SystemSOType.CLIQGo));
            // The phone codes are named in the invariant culture: a language holds its flag, a WPF image, which does not load here.
            typeof(global::Actions.Systems.SystemsActions).GetField("_phoneCodesService", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(_program.ClassFactory.Managers.ActionManager().SystemsActions, InternationalPhoneCodesService.CreateLanguageInvariantPhoneCodesService());
            _systems.Setup(s => s.CreateSystem(It.IsAny<CreateSystemServerMessage>())).Returns(JobSteps.Done(typeof(CreateSystemServerReply),
                new CreateSystemServerReply { System = Exported(new SystemSO { ID = 9, IDInstallation = 1, SystemNo = "S-9", SystemType = SystemSOType.LSM }) }));
            _program.Views.OnShow<VMSystemCard>(ViewType.SystemCard, card =>
            {
                card.Project = "Hall";
                card.CustomerName = "Owner";
                card.CustomerEmail = "o@shop.example";
                card.CmdCreateSystemAndCloseCard.Execute(card.CmdParamsCreateSystemAndCloseCard);
            }, SystemCard);
            var closed = _program.AskedToClose(ViewType.SystemCard);

            list.CmdShowNewSystemCard.Execute(list.CmdParamsShowNewSystemCard);

            await ProgramFixture.Until(closed);
            _systems.Verify(s => s.CreateSystem(It.Is<CreateSystemServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.NewSystemInformation.SystemType == SystemSOType.LSM
                && m.NewSystemInformation.Project == "Hall" && m.CustomerInformation.DisplayName == "Owner" && m.CustomerInformation.Email == "o@shop.example")), Times.Once);
            _systems.Verify(s => s.GetSystemsRange(It.IsAny<GetSystemsRangeServerMessage>()), Times.AtLeast(2));
        }

        /// <summary>
        /// The list's menu closes the open system once the lock chart lets it go (the first time
        /// it keeps its unsaved changes, and the system stays open), and the server is told; its
        /// row, still selected, is no more offered to be made active. A CLIQ Express installation
        /// keeps one system open, so another opens only then.
        /// </summary>
        [Fact]
        public async Task TheListsMenuClosesTheOpenSystemOnceTheLockChartLetsItGoAndAnotherThenOpens()
        {
            VMFSystemList list = await SystemList(Row(5, SystemSOType.CLIQGo), Row(6, SystemSOType.CLIQGo));
            ISystemContext open = await _program.OpenSystemAsync(5);
            _systems.Setup(s => s.OpenSystem(It.Is<OpenSystemServerMessage>(m => m.IDSystem == 6)))
                    .Returns(JobSteps.Done(typeof(SystemSO), Exported(new SystemSO { ID = 6, IDInstallation = 1, SystemNo = "S-6", SystemType = SystemSOType.CLIQGo })));
            var lockChart = new Mock<ILockchartPendingChangesSaver>();
            lockChart.SetupSequence(l => l.CanLeave()).ReturnsAsync(false).ReturnsAsync(true);
            open.LockchartPendingChangesSaver = Option.Some(lockChart.Object);
            _program.Frames.OnFrame(FrameType.SystemList, () => list);
            await ProgramFixture.Until(() => _main.MainMenu != null);
            IContextOption tile = _main.MainMenu.GetContextOption(ContextOptionType.SystemList);
            tile.Command.Execute(tile.CommandParameter);
            IContextOption close = _main.ContextMenu.GetContextOption(ContextOptionType.CloseSystem);
            IContextOption setAsActive = _main.ContextMenu.GetContextOption(ContextOptionType.SetAsActive);

            close.Command.Execute(close.CommandParameter);
            Assert.Same(open, _program.Context.Systems.OpenedSystems.ActiveSystem);
            Assert.False(list.CmdOpenSystem.CanExecute(list.CmdParamsOpenSystem));
            close.Command.Execute(close.CommandParameter);

            await ProgramFixture.Until(() => _program.Context.Systems.OpenedSystems.ActiveSystem == null);
            _systems.Verify(s => s.CloseSystem(It.Is<CloseSystemServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 5)), Times.Once);
            Assert.Equal(5, list.SelectedSystem.ID);
            Assert.False(setAsActive.Command.CanExecute(setAsActive.CommandParameter));
            Select(list, 6);
            list.CmdOpenSystem.Execute(list.CmdParamsOpenSystem);
            await ProgramFixture.Until(() => _program.Context.Systems.OpenedSystems.ActiveSystem?.System.ID == 6);
        }

        /// <summary>
        /// Each data-protection request of the system card asks the user first and is sent only
        /// once confirmed: the deletion of the customer's data waits for its publishing and reads
        /// the customer and the system again, which the list then shows; stopping the processing
        /// closes the active system.
        /// </summary>
        [Fact]
        public async Task TheSystemCardsDataProtectionRequestsAreSentOnceConfirmed()
        {
            VMFSystemList list = await SystemList(Row(5, SystemSOType.CLIQGo));
            await _program.OpenSystemAsync(5);
            _systems.Setup(s => s.DeleteCustomerData(It.IsAny<SystemIdentificationMessage>()))
                    .Returns(Option.Some(JobSteps.Done(typeof(PublishingRequestSO), new PublishingRequestSO { PublishingRequestID = 9 })));
            _systems.Setup(s => s.GetPublishingResult(It.Is<GetPublishingRequestByIdMessage>(m => m.PublishingRequestId == 9)))
                    .Returns(Option.Some(new PublishingRequestSO { PublishingRequestID = 9, Status = PublishingRequestStatusSOType.Published }));
            _systems.Setup(s => s.GetSystemByID(It.IsAny<GetSystemByIDServerMessage>())).Returns(Exported(new SystemSO { ID = 5, IDInstallation = 1, SystemNo = "S-5", SystemType = SystemSOType.CLIQGo }));
            var customers = _program.Contract<ICustomersServiceContract>();
            CustomerSO erased = Customer(5);
            erased.DisplayName = string.Empty;
            customers.Setup(c => c.GetCustomerByID(It.Is<GetCustomerByIDServerMessage>(m => m.IDCustomer == 45))).Returns(erased);
            var answers = new Queue<MessageDialogButtonType>(new[] { MessageDialogButtonType.No, MessageDialogButtonType.Yes, MessageDialogButtonType.Yes });
            _program.Views.OnShow<VMMessage>(ViewType.MessageDialog, dialog => dialog.CmdButtonPressed.Execute(answers.Dequeue()));
            VMSystemCard card = null;
            _program.Views.OnShow<VMSystemCard>(ViewType.SystemCard, shown => card = shown, SystemCard);
            list.CmdShowSystemCard.Execute(list.CmdParamsShowSystemCard);

            card.CmdDeleteCustomerPersonalData.Execute(card.System);
            _systems.Verify(s => s.DeleteCustomerData(It.IsAny<SystemIdentificationMessage>()), Times.Never);
            ViewSystemSo row = Row(5, SystemSOType.CLIQGo);
            row.Customer = Option.Some(erased);
            _systems.Setup(s => s.GetSystemsRange(It.IsAny<GetSystemsRangeServerMessage>())).Returns(new RangeInformation<ViewSystemSo> { Elements = { row }, Total = 1, TotalFiltered = 1 });
            card.CmdDeleteCustomerPersonalData.Execute(card.System);

            await ProgramFixture.Until(() => customers.Invocations.Any(i => i.Method.Name == nameof(ICustomersServiceContract.GetCustomerByID)));
            await ProgramFixture.Until(() => list.SelectedSystem.Customer.Exists(c => c.DisplayName == string.Empty));
            _systems.Verify(s => s.DeleteCustomerData(It.Is<SystemIdentificationMessage>(m => m.AccessToken == JobSteps.Token && m.InstallationId == 1 && m.SystemId == 5)), Times.Once);
            _systems.Verify(s => s.GetPublishingResult(It.IsAny<GetPublishingRequestByIdMessage>()), Times.Once);
            card.CmdStopProcessingCustomerData.Execute(card.System);

            await ProgramFixture.Until(() => _program.Context.Systems.OpenedSystems.ActiveSystem == null);
            _systems.Verify(s => s.StopProcessing(It.Is<SystemIdentificationMessage>(m => m.AccessToken == JobSteps.Token && m.InstallationId == 1 && m.SystemId == 5)), Times.Once);
            _systems.Verify(s => s.CloseSystem(It.Is<CloseSystemServerMessage>(m => m.IDSystem == 5)), Times.Once);
        }
    }
}
