using System;
using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using ExceptionUtils;
using FixedReports.Business_Objects;
using Interfaces.Services;
using Interfaces.Services.IO.LanguagesService;
using IoCContainer;
using Moq;
using OnlineSOs;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Enumerations;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.PublishisingRequest;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.Customers;
using OnlineSOs.Messages.Publishing;
using OnlineSOs.Messages.System;
using OnlineSOs.Messages.Systems;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Utils;
using Optional;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Entities.Systems;
using Types.Views;
using ViewModels.Frames;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;
using ViewModels.SystemCard;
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
        /// The signed-in user's system list, as the frame class factory builds it, once the
        /// server's first page is selected.
        /// </summary>
        private async Task<VMFSystemList> SystemList(params ViewSystemSo[] rows)
        {
            _systems.Setup(s => s.GetSystemsRange(It.Is<GetSystemsRangeServerMessage>(m => m.IdInstallation == 1)))
                    .Returns(new RangeInformation<ViewSystemSo> { Elements = rows.ToList(), Total = rows.Length, TotalFiltered = rows.Length });
            await _program.SignedIn(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser },
                new InstallationSO { ID = 1, Name = "Shop", InstallationType = InstallationSOType.CLIQExpress });
            var source = DataSourceFactory.ForSystems(ArrangementData<SystemSortingField>.Default, GeneralExceptionUtilsFacade.Instance);
            var list = new VMFSystemList(_program.ClassFactory, new ListViewModel<SystemSortingField>(new SelectableDataSource<IArrangeableDataSource<ArrangementData<SystemSortingField>>>(source, true),
                new FilterableDataSource(source), SortingItemCollectionFactory.SystemSortingItems()), source, _program.ClassFactory.General.Communications.GenerateTransceiver().SystemsDispatcher);
            await ProgramFixture.Until(() => list.SelectedSystem != null);
            return list;
        }

        private void Select(VMFSystemList list, int id) =>
            list.List.DataSource.SelectedItem = ((System.Collections.IEnumerable)list.List.DataSource.Source).Cast<SystemListItemViewModel>().Single(r => r.System.ID == id);

        /// <summary>
        /// The system card as the class factory's views build it around its view model.
        /// </summary>
        private VMSystemCard SystemCard() => new VMSystemCard(_program.ClassFactory,
            global::InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<ILanguagesService>()),
            new global::TimeZoneServices.TimeZoneService.TimeZoneService(_program.ClassFactory, new global::TimeZoneService.IanaTimeZoneFormatter()));

        /// <summary>
        /// The card of a listed system saves each field edited; the receipt is the active
        /// system's customer's, so only the active system's card offers it, and it prints that
        /// card's customer.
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
                vm.CmdUpdateSystemAndCloseCard.Execute(vm.CmdParamsUpdateSystem);
            }, SystemCard);
            Select(list, 6);
            list.CmdShowSystemCard.Execute(list.CmdParamsShowSystemCard);

            Assert.Equal(6, card.System.ID);
            Assert.False(card.IsActiveSystemsCard);
            await ProgramFixture.Until(() => _program.Views.Shown.Single(v => Equals(v.Type, ViewType.SystemCard)).Closed);
            _systems.Verify(s => s.SetSystemField(It.Is<SetSystemFieldServerMessage>(m => m.AccessToken == "acc" && m.IDInstallation == 1 && m.IDSystem == 6 && m.RecordVersion == 2
                && m.IDField == (int)SystemField.Project && m.OldValue == "Project 6" && m.NewValue == "Hall")), Times.Once);
            _program.Contract<ICustomersServiceContract>().Verify(c => c.SetCustomerField(It.Is<SetCustomerFieldServerMessage>(m => m.IDInstallation == 1 && m.IDCustomer == 46
                && m.OldValue == "Owner 6" && m.NewValue == "New owner")), Times.Once);

            _program.Views.OnShow<VMSystemCard>(ViewType.SystemCard, vm =>
            {
                card = vm;
                vm.CmdPrintActivationCodeReport.Execute(null);
            }, SystemCard);
            list.CmdShowCurrentSystemCard.Execute(null);

            Assert.Equal(5, card.System.ID);
            Assert.True(card.IsActiveSystemsCard);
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
            publishing.Verify(p => p.PublishSystem(It.Is<PublishSystemServerMessage>(m => m.AccessToken == "acc" && m.IDSystemInstallation == 1 && m.IDSystem == 6
                && m.CYMENEX == "S-6" && m.IDUserInstallation == 1 && m.IDUser == 3)), Times.Once);
        }
    }
}
