using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System;
using Backend.Tests.Fixture;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services;
using InternationalPhoneCodes;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.Others;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Messages.Customers;
using OnlineSOs.Messages.Diagnostics;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.System;
using OnlineSOs.Messages.SystemCYMENEXGenerator;
using OnlineSOs.Messages.Systems;
using OnlineSOs.Misc.Customers;
using OnlineSOs.Replies.Installations;
using OnlineSOs.Replies.System;
using OnlineSOs.Replies.Systems;
using OnlineSOs;
using Optional;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.DataContainers.SystemLoaders;
using Types.Views;
using ViewModels.Customers;
using ViewModels.Frames;
using ViewModels.Frames.Cards;
using ViewModels.MagneticCard;
using ViewModels.Resellers;
using ViewModels.SystemCard;
using ViewModels.SystemCYMENEXGenerator;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The system jobs from the system list and its cards, through the program as the start
    /// builds it to the server's contracts.
    /// </summary>
    [Collection("IoC")]
    public class SystemsJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        /// <summary>
        /// The list reads the current installation's systems and selects the first; opening it
        /// reads it through the open operation and loads it section by section, the sections no
        /// operation serves left unloaded.
        /// </summary>
        [Fact]
        public async Task TheListShowsTheSystemsOfTheCurrentInstallationAndOpensTheSelectedOneSectionBySection()
        {
            await _program.SignIn();

            var opened = await _program.OpenSystem(5);

            var systems = _program.Contract<ISystemsServiceContract>();
            systems.Verify(s => s.GetSystemsRange(It.Is<GetSystemsRangeServerMessage>(m => m.AccessToken == JobSteps.Token && m.IdInstallation == 7)));
            systems.Verify(s => s.OpenSystem(It.Is<OpenSystemServerMessage>(m => m.IDInstallation == 7 && m.IDSystem == 5)), Times.Once);
            Assert.Same(opened, _program.Context.Systems.OpenedSystems.ActiveSystem);
            Assert.Equal("S-5", opened.System.SystemNo);
            Assert.Equal(SystemLoaderSectionStatus.Completed, opened.LoaderProgress.DetailedStatus.SystemInformation);
            Assert.Equal(SystemLoaderSectionStatus.NotStarted, opened.LoaderProgress.DetailedStatus.KeyGroups);
        }

        private IInternationalPhoneCodesService PhoneCodes() => InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(_program.Service<ILanguagesService>());

        /// <summary>
        /// The card beside the list shows the selected system; a field edited there is saved under
        /// the system's record version, and a field the server refuses is put back.
        /// </summary>
        [Fact]
        public async Task TheCardBesideTheListSavesAnEditedFieldAndPutsBackARefusedOne()
        {
            await _program.SignIn();
            var systems = _program.Contract<ISystemsServiceContract>();
            var listed = JobSteps.ListedSystem(5);
            listed.Project = "Old";
            listed.Notes = "Kept";
            listed.RecordVersion = 2;
            _program.ListSystems(listed);
            systems.Setup(s => s.SetSystemField(It.Is<SetSystemFieldServerMessage>(m => m.IDField == (int)global::Types.Entities.Systems.SystemField.Project))).Returns(3);
            systems.Setup(s => s.SetSystemField(It.Is<SetSystemFieldServerMessage>(m => m.IDField == (int)global::Types.Entities.Systems.SystemField.Notes))).Throws(new InvalidOperationException());
            _program.Frames.OnFrame(FrameType.SystemCardIR, () => new VMSystemCardInList(_program.ClassFactory, PhoneCodes()));
            var list = _program.SystemList();
            var card = (VMSystemCardInList)((FakeWindow)list.SystemCard).ViewModel;
            await ProgramFixture.Until(() => card.System != null);

            card.Project = "New";
            await ProgramFixture.Until(() => card.System.RecordVersion == 3);
            card.Notes = "Lost";

            await ProgramFixture.Until(() => card.Notes == "Kept");
            systems.Verify(s => s.SetSystemField(It.Is<SetSystemFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 7 && m.IDSystem == 5
                && m.RecordVersion == 2 && m.OldValue == "Old" && m.NewValue == "New")));
            systems.Verify(s => s.SetSystemField(It.Is<SetSystemFieldServerMessage>(m => m.RecordVersion == 3 && m.OldValue == "Kept" && m.NewValue == "Lost")));
            Assert.Equal("New", card.Project);
        }

        /// <summary>
        /// The list's customer search shows the customers the server finds; the customer of the
        /// system selected is edited in the card beside the list under the customer's version.
        /// </summary>
        [Fact]
        public async Task ACustomerSearchShowsTheCustomersFoundAndTheSystemsCustomerIsEditedInTheCardBesideTheList()
        {
            await _program.SignIn();
            var listed = JobSteps.ListedSystem(5);
            listed.IDCustomer = 4;
            listed.Customer = Option.Some(new CustomerSO { ID = 4, DisplayName = "Ann", RecordVersion = 6 });
            _program.ListSystems(listed);
            var customers = _program.Contract<ICustomersServiceContract>();
            var found = new SearchCustomerResultsSO { Filter = "Ann" };
            found.Results.Add(new SearchCustomerResultSO { ID = 4, DisplayName = "Ann", CYMENEX = "S-5" });
            customers.Setup(c => c.SearchCustomers(It.Is<SearchCustomerServerMessage>(m => m.AccessToken == JobSteps.Token && m.Filter == "Ann"))).Returns(found);
            customers.Setup(c => c.SetCustomerField(It.IsAny<SetCustomerFieldServerMessage>())).Returns(7);
            VMSearchCustomerResults results = null;
            _program.Views.OnShow<VMSearchCustomer>(ViewType.SearchCustomer, search =>
            {
                search.Filter = "Ann";
                search.CmdSearchCustomer.Execute(null);
            });
            _program.Views.OnShow<VMSearchCustomerResults>(ViewType.SearchCustomerResults, shown => results = shown);
            _program.Frames.OnFrame(FrameType.SystemCardIR, () => new VMSystemCardInList(_program.ClassFactory, PhoneCodes()));
            var list = _program.SystemList();
            var card = (VMSystemCardInList)((FakeWindow)list.SystemCard).ViewModel;

            list.CmdShowSearchCustomer.Execute(null);
            await ProgramFixture.Until(() => results != null && card.System != null);
            card.CustomerName = "Anna";

            Assert.Equal("S-5", results.Results.Single().CYMENEX);
            await ProgramFixture.Until(() => card.Customer.RecordVersion == 7);
            customers.Verify(c => c.SetCustomerField(It.Is<SetCustomerFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 7 && m.IDCustomer == 4
                && m.RecordVersion == 6 && m.IDField == VMSystemCardInList.CustomerNameField && m.OldValue == "Ann" && m.NewValue == "Anna")));
        }

        /// <summary>
        /// The SIQ file of the system selected and open is read from the server and written where
        /// the user chooses.
        /// </summary>
        [Fact]
        public async Task TheListExportsTheSIQFileOfTheSelectedOpenedSystemWhereTheUserChooses()
        {
            await _program.SignIn();
            await _program.OpenSystem(5);
            _program.Contract<IDiagnosticsServiceContract>().Setup(d => d.GetSIQFile(It.Is<GetSIQFileServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 7 && m.IDSystem == 5)))
                .Returns(JobSteps.Done(typeof(byte[]), new byte[] { 1, 2, 3 }));
            var file = new MemoryStream();
            _program.SaveDialog.Setup(d => d.SaveFileDialog()).Returns("system.siq");
            _program.SaveDialog.Setup(d => d.OpenBinaryWriter("system.siq")).Returns(new BinaryWriter(file));
            var list = _program.SystemList();
            await ProgramFixture.Until(() => list.SelectedSystem != null);

            list.CmdExportSIQFile.Execute(list.CmdParamsExportSIQFile);

            await ProgramFixture.Until(() => file.ToArray().Length == 3);
            Assert.Equal(new byte[] { 1, 2, 3 }, file.ToArray());
        }

        /// <summary>
        /// A user who holds the installations' rights opens the generator card from the list; the
        /// first generator typed in is created and the card closes.
        /// </summary>
        [Fact]
        public async Task TheListOpensTheGeneratorCardWhichCreatesTheFirstGeneratorAndCloses()
        {
            await _program.SignIn(1, InstallationSOType.Factory);
            _program.ListSystems();
            var generators = _program.Contract<IAdministratorSystemCYMENEXGeneratorServiceContract>();
            _program.Views.OnShow<VMSystemCYMENEXGeneratorCard>(ViewType.SystemCYMENEXGeneratorCard, card =>
            {
                Assert.True(card.IsNew);
                card.SystemCYMENEXGenerator.Prefix = "AB";
                card.SystemCYMENEXGenerator.NumDigits = 4;
                card.SystemCYMENEXGenerator.StartingCounter = 1;
                card.CmdCreateAndCloseSystemCYMENEXGeneratorCard.Execute(card.CmdParamsCreateAndCloseSystemCYMENEXGeneratorCard);
            });
            var closed = _program.AskedToClose(ViewType.SystemCYMENEXGeneratorCard);
            var list = _program.SystemList();

            list.CmdShowSystemCYMENEXGeneratorCard.Execute(list.CmdParamsShowSystemCYMENEXGeneratorCard);

            await ProgramFixture.Until(() => generators.Invocations.Any(i => i.Method.Name == nameof(IAdministratorSystemCYMENEXGeneratorServiceContract.InitializeSystemCYMENEXGenerator)));
            generators.Verify(g => g.InitializeSystemCYMENEXGenerator(It.Is<InitializeSystemCYMENEXGenerateServerMessage>(m => m.AccessToken == JobSteps.Token && m.Prefix == "AB" && m.NumDigits == 4 && m.StartingCounter == 1)));
            await ProgramFixture.Until(closed);
        }

        /// <summary>
        /// The ID card swiped in its window opens the system the server finds for it.
        /// </summary>
        [Fact]
        public async Task TheListOpensTheSystemOfTheIDCardSwiped()
        {
            await _program.SignIn();
            var systems = _program.Contract<ISystemsServiceContract>();
            _program.ListSystems();
            systems.Setup(s => s.OpenSystemByIDCard(It.Is<OpenSystemByIDCardServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDCard == "0042" && m.CardVersion == 2)))
                .Returns(JobSteps.Done(typeof(OpenSystemByIDCardServerReply), new OpenSystemByIDCardServerReply { System = JobSteps.Described(new SystemSO(), 5) }));
            _program.Views.OnShow<VMSwipeMagneticCard>(ViewType.MagneticCardSwipeOrTypeIn, swipe =>
            {
                swipe.IDCardNo = "0042";
                swipe.CardVersion = 2;
                swipe.CmdCloseMagneticCardSwipeOrTypeIn.Execute(swipe.CmdParamsCloseMagneticCardSwipeOrTypeIn);
            });
            var list = _program.SystemList();

            list.CmdOpenSystemWithMagneticCard.Execute(null);

            await ProgramFixture.Until(() => _program.Context.Systems.OpenedSystems.ActiveSystem?.System.ID == 5);
        }

        /// <summary>
        /// The installation list opens the reseller frame; the systems of the reseller picked
        /// first that are marked are transferred to the one picked second.
        /// </summary>
        [Fact]
        public async Task TheInstallationListOpensTheResellerFrameWhereTheMarkedSystemsOfThePickedResellersAreTransferred()
        {
            await _program.SignIn(1, InstallationSOType.Factory);
            var from = new InstallationSO { ID = 7, Name = "From", InstallationType = InstallationSOType.Reseller };
            var to = new InstallationSO { ID = 8, Name = "To", InstallationType = InstallationSOType.Reseller };
            _program.Contract<IAdministratorInstallationsServiceContract>().Setup(i => i.GetInstallationsRange(It.IsAny<GetInstallationsRangeServerMessage>()))
                .Returns(new GetInstallationsRangeServerReply { RangeFrom = 1, RangeTo = 2, TotalInstallations = 2, Installations = { from, to } });
            var range = new GetSystemsRangeByInstallationServerReply { IDInstallation = 7, RangeFrom = 1, RangeTo = 2, TotalSystems = 2 };
            range.Systems.Add(JobSteps.Described(new SystemSO(), 5));
            range.Systems.Add(JobSteps.Described(new SystemSO(), 6));
            _program.Contract<ISystemsServiceContract>().Setup(s => s.GetSystemsRangeByInstallation(It.Is<GetSystemsRangeByInstallationServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 7))).Returns(range);
            var transfers = _program.Contract<IAdministratorSystemsServiceContract>();
            transfers.Setup(t => t.TransferSystemsToReseller(It.IsAny<TransferSystemsToResellerMessage>())).Returns(JobSteps.Done(typeof(SystemsNotTransferedServerReply), new SystemsNotTransferedServerReply()));
            VMFAssignResellerToSystems frame = null;
            _program.Frames.OnFrame(FrameType.AssignResellerToComputers, () => frame = _program.Resolve<VMFAssignResellerToSystems>());
            string picked = "From";
            _program.Views.OnShow<VMResellerSelectionCard>(ViewType.ResellerSelectionCard, card =>
            {
                card.SelectedReseller = card.Resellers.Single(r => r.Name == picked);
                card.CmdResellerSelected.Execute(card.CmdParamsResellerSelected);
            });
            var installations = _program.Resolve<VMFInstallationList>();

            installations.CmdAssignResellerToSystems.Execute(installations.CmdParamsAssignResellerToSystems);
            await ProgramFixture.Until(() => frame != null);
            frame.CmdShowSelectResellerCard.Execute(frame.CmdParamsShowSelectFromResellerCard);
            picked = "To";
            frame.CmdShowSelectResellerCard.Execute(frame.CmdParamsShowSelectToResellerCard);
            await ProgramFixture.Until(() => frame.Systems.VisibleItems.Count == 2);
            var six = frame.Systems.VisibleItems.Single(r => r.Item.ID == 6);
            six.CmdMarkToTransfer.Execute(six.CmdParamsMarkToTransfer);
            frame.CmdAssignSystemsToReseller.Execute(frame.CmdParamsAssignSystemsToReseller);

            await ProgramFixture.Until(() => transfers.Invocations.Count == 1);
            transfers.Verify(t => t.TransferSystemsToReseller(It.Is<TransferSystemsToResellerMessage>(m => m.AccessToken == JobSteps.Token && m.FromReseller == 7 && m.ToReseller == 8
                && m.TransferType == TransferSystemsTypeSO.SelectedSystems && m.SystemsID.Single() == 6 && m.SystemsCYMENEX.Single() == "S-6")));
        }
    }
}
