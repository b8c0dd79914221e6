using System.Threading.Tasks;
using System;
using System.Linq;
using Backend.Tests.Fixture;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.General;
using ExceptionUtils;
using Interfaces.Services;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.SystemLoader;
using Moq;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Backups;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.KeyAccesses;
using OnlineSOs.Enumerations.PublishisingRequest;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.BrandingCode;
using OnlineSOs.Messages.Customization.SetupOptions;
using OnlineSOs.Messages.InstallationRights;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.System;
using OnlineSOs.Messages.Systems;
using OnlineSOs.Messages.UserAuthentication;
using OnlineSOs.Messages.Users;
using OnlineSOs.Misc.SetupOptions;
using OnlineSOs.Replies.Installations;
using OnlineSOs.Replies.SecurityToken;
using OnlineSOs.Replies.Special;
using OnlineSOs;
using OnlineSOUtils.Utils;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Transceivers.Online.HeimdalSecurityTokenServicesClient;
using Types.Views;
using ViewModels.Frames.CylinderList.DataModel;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames;
using ViewModels.Users;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The steps a job begins behind: the key's user signed in, as the server answers the sign-in.
    /// </summary>
    public static class JobSteps
    {
        /// <summary>The access token the server hands the signed-in user, sent with each call.</summary>
        public const string Token = "acc";

        /// <summary>
        /// The main window's sign-in with the PIN typed: the server knows the key's user, ana (3),
        /// of the installation given, whose rights and options are the defaults. Ends once the
        /// installation is the current one and the maintenance windows are checked.
        /// </summary>
        public static async Task SignIn(this ProgramFixture program, int installation = 7, InstallationSOType installationType = InstallationSOType.LockingSystem, UserSOType userType = UserSOType.SuperUser)
        {
            program.Device.Setup(d => d.GetTokenKeyElementIdentity()).Returns(new CLIQAPIElementIdentityExtended { FCode = CLIQAPIFCode.AAKeyAES, CYMENEX = "K7", UID = 5 });
            program.Contract<ISecurityTokenServiceContract>().Setup(t => t.GetAccessToken(It.IsAny<GetAccessTokenServerMessage2>()))
                .Returns(Done(typeof(GetAccessTokenServerReply), new GetAccessTokenServerReply(Token, "ref", "ana", UserAuthenticationServerResult.Authenticated)));
            var users = program.Contract<IUsersServiceContract>();
            users.Setup(u => u.GetUserByUsername(It.IsAny<UsernameServerMessage>())).Returns(new UserSO { ID = 3, IDInstallation = installation, Username = "ana", UserType = userType });
            users.Setup(u => u.GetUserRights(It.IsAny<GetUserRightsServerMessage>())).Returns(new UserRightsSO { IDInstallation = installation, IDUser = 3 });
            var own = new InstallationSO { ID = installation, Name = "Own", InstallationType = installationType };
            program.Contract<IInstallationsServiceContract>().Setup(i => i.GetInstallationByID(It.Is<GetInstallationByIDServerMessage>(m => m.IDInstallation == installation))).Returns(own);
            program.Contract<IAdministratorInstallationsServiceContract>().Setup(i => i.GetInstallationsRange(It.IsAny<GetInstallationsRangeServerMessage>()))
                .Returns(new GetInstallationsRangeServerReply { RangeFrom = 1, RangeTo = 1, TotalInstallations = 1, Installations = { own } });
            program.Contract<IInstallationRightsServiceContract>().Setup(r => r.GetInstallationRightsByID(It.IsAny<GetInstallationRightsByIDServerMessage>())).Returns(new InstallationRightsSO());
            program.Contract<IBrandingCodesServiceContract>().Setup(b => b.GetBrandingCodeByCode(It.IsAny<GetBrandingCodeByCodeServerMessage>())).Returns(new BrandingCodeSO { Code = 0, Brand = "CLIQ" });
            program.Contract<ISetupOptionsServiceContract>().Setup(o => o.GetUserSetupOptions(It.IsAny<GetUserSetupOptionsServerMessage>())).Returns(new UserSetupOptionsSO());
            program.Views.OnShow<VMKeyUserAuthentication>(ViewType.KeyUserAuthenticationCard, card =>
            {
                card.SetPIN("123456");
                card.CmdLaunchKeyUserAuthentication.Execute(card.CmdParamsLaunchKeyUserAuthentication);
            });
            program.MainWindow().SignInCommand.Execute(null);
            // The sign-in ends with the maintenance windows checked, none here.
            await ProgramFixture.Until(() => program.Context.Installation.CurrentInstallation?.ID == installation && program.Context.UI.MaintenanceItemList != null);
        }

        /// <summary>A CLIQ Go system of the installation 7 as the server describes it.</summary>
        public static T Described<T>(T system, int id) where T : SystemSO
        {
            system.ID = id;
            system.IDInstallation = 7;
            system.SystemNo = "S-" + id;
            system.SystemType = SystemSOType.CLIQGo;
            system.ExportingInformation.ExportingInformation_CMX.Status = PublishingRequestStatusSOType.Published;
            system.BackupInformation.Status = BackupRequestStatusSOType.Completed;
            system.RestoreInformation.Status = BackupRequestStatusSOType.Completed;
            system.KeyAccessesMode = KeyAccessesModeSO.LocalList;
            system.SystemCylinderType = SystemCylinderSOType.Axial;
            return system;
        }

        public static ViewSystemSo ListedSystem(int id) => Described(new ViewSystemSo { BrandingCode = new BrandingCodeSO { Brand = "CLIQ" } }, id);

        public static MulticommandServerReply Done(Type type, object data) => new MulticommandServerReply { Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(type, data) };

        /// <summary>
        /// The server's page of the installation's systems: the ones given.
        /// </summary>
        public static void ListSystems(this ProgramFixture program, params ViewSystemSo[] systems) =>
            program.Contract<ISystemsServiceContract>().Setup(s => s.GetSystemsRange(It.IsAny<GetSystemsRangeServerMessage>()))
                .Returns(() => new RangeInformation<ViewSystemSo> { Elements = systems.ToList(), Total = systems.Length, TotalFiltered = systems.Length });

        /// <summary>
        /// The system list as the frame class factory builds it for the system list frame.
        /// </summary>
        public static VMFSystemList SystemList(this ProgramFixture program)
        {
            var source = DataSourceFactory.ForSystems(ArrangementData<SystemSortingField>.Default, GeneralExceptionUtilsFacade.Instance);
            var list = new ListViewModel<SystemSortingField>(new SelectableDataSource<IArrangeableDataSource<ArrangementData<SystemSortingField>>>(source, true), new FilterableDataSource(source), SortingItemCollectionFactory.SystemSortingItems());
            return new VMFSystemList(program.ClassFactory, list, source, program.ClassFactory.General.Communications.GenerateTransceiver().SystemsDispatcher);
        }

        /// <summary>
        /// The system list of the installation lists the CLIQ Go system given, which is opened from
        /// it; ends once its loader has read it.
        /// </summary>
        public static async Task<ISystemContext> OpenSystem(this ProgramFixture program, int id = 5)
        {
            program.ListSystems(ListedSystem(id));
            program.Contract<ISystemsServiceContract>().Setup(s => s.OpenSystem(It.Is<OpenSystemServerMessage>(m => m.AccessToken == Token && m.IDInstallation == 7 && m.IDSystem == id)))
                .Returns(Done(typeof(SystemSO), Described(new SystemSO(), id)));
            ISystemContext loaded = null;
            program.ClassFactory.Managers.MessageManager().Subscribe<EndLoadSystemMessage>(m => loaded = m.SystemContext);
            var list = program.SystemList();
            await ProgramFixture.Until(() => list.SelectedSystem != null);
            list.CmdOpenSystem.Execute(list.CmdParamsOpenSystem);
            await ProgramFixture.Until(() => loaded != null);
            return loaded;
        }

        /// <summary>
        /// Whether the program has asked to close the view of the type given since this was called:
        /// a fake view's modal show returns at once, so a close that comes later finds no view.
        /// </summary>
        public static Func<bool> AskedToClose(this ProgramFixture program, ViewType view)
        {
            bool asked = false;
            program.ClassFactory.Managers.MessageManager().Subscribe<CloseViewMessage>(m => asked |= m.ViewType == view);
            return () => asked;
        }
    }
}
