using System.Threading.Tasks;
using Backend.Tests.Fixture;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.General;
using Interfaces.Services;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Enumerations.Backups;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.KeyAccesses;
using OnlineSOs.Enumerations.PublishisingRequest;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.BrandingCode;
using OnlineSOs.Messages.Customization.SetupOptions;
using OnlineSOs.Messages.InstallationRights;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Misc.SetupOptions;
using OpenSystemServerMessage = OnlineSOs.Messages.System.OpenSystemServerMessage;
using OnlineSOs.Messages.UserAuthentication;
using OnlineSOs.Messages.Users;
using OnlineSOs.Replies.SecurityToken;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Utils;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Transceivers.Online.HeimdalSecurityTokenServicesClient;
using Types.Views;
using ViewModels.Users;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The steps a job begins behind: the sign-in of a super user of installation 1 through the
    /// main window, and the opening of one of its systems through the systems actions, each on the
    /// server's answers.
    /// </summary>
    internal static class JobSteps
    {
        public static async Task SignInAsync(this ProgramFixture program)
        {
            program.Device.Setup(d => d.GetTokenKeyElementIdentity()).Returns(new CLIQAPIElementIdentityExtended { FCode = CLIQAPIFCode.AAKeyAES, CYMENEX = "K7", UID = 5 });
            program.Contract<ISecurityTokenServiceContract>().Setup(t => t.GetAccessToken(It.IsAny<GetAccessTokenServerMessage2>()))
                .Returns(Done(typeof(GetAccessTokenServerReply), new GetAccessTokenServerReply("acc", "ref", "ana", UserAuthenticationServerResult.Authenticated)));
            program.Contract<IUsersServiceContract>().Setup(u => u.GetUserByUsername(It.IsAny<UsernameServerMessage>()))
                .Returns(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser });
            program.Contract<IUsersServiceContract>().Setup(u => u.GetUserRights(It.IsAny<GetUserRightsServerMessage>())).Returns(new UserRightsSO { IDInstallation = 1, IDUser = 3 });
            program.Contract<IInstallationsServiceContract>().Setup(i => i.GetInstallationByID(It.IsAny<GetInstallationByIDServerMessage>()))
                .Returns(new InstallationSO { ID = 1, Name = "Own", InstallationType = InstallationSOType.LockingSystem });
            program.Contract<IInstallationRightsServiceContract>().Setup(r => r.GetInstallationRightsByID(It.IsAny<GetInstallationRightsByIDServerMessage>())).Returns(new InstallationRightsSO());
            program.Contract<IBrandingCodesServiceContract>().Setup(b => b.GetBrandingCodeByCode(It.IsAny<GetBrandingCodeByCodeServerMessage>())).Returns(new BrandingCodeSO { Brand = "CLIQ" });
            program.Contract<ISetupOptionsServiceContract>().Setup(o => o.GetUserSetupOptions(It.IsAny<GetUserSetupOptionsServerMessage>())).Returns(new UserSetupOptionsSO());
            program.Views.OnShow<VMKeyUserAuthentication>(ViewType.KeyUserAuthenticationCard, card =>
            {
                card.SetPIN("123456");
                card.CmdLaunchKeyUserAuthentication.Execute(card.CmdParamsLaunchKeyUserAuthentication);
            });

            program.MainWindow().SignInCommand.Execute(null);

            // The sign-in ends once it has asked for the maintenance windows.
            await ProgramFixture.Until(() => program.Contract<IMaintenanceServiceContract>().Invocations.Count == 1);
        }

        /// <summary>
        /// The system the server opens becomes the active one, once its sections are read.
        /// </summary>
        public static async Task<ISystemContext> OpenSystemAsync(this ProgramFixture program, int idSystem)
        {
            var system = new SystemSO { ID = idSystem, IDInstallation = 1, SystemNo = "S" + idSystem, SystemType = SystemSOType.StandardCLIQ, KeyAccessesMode = KeyAccessesModeSO.MasterList, SystemCylinderType = SystemCylinderSOType.Others };
            system.ExportingInformation.ExportingInformation_CMX.Status = PublishingRequestStatusSOType.Published;
            system.BackupInformation.Status = system.RestoreInformation.Status = BackupRequestStatusSOType.Canceled;
            program.Contract<ISystemsServiceContract>().Setup(s => s.OpenSystem(It.Is<OpenSystemServerMessage>(m => m.IDInstallation == 1 && m.IDSystem == idSystem)))
                .Returns(Done(typeof(SystemSO), system));
            var listed = new Mock<Interfaces.Entities.Systems.ISystem>();
            listed.Setup(s => s.ID).Returns(idSystem);
            listed.Setup(s => s.Ref_IDInstallation).Returns(1);

            program.ClassFactory.Managers.ActionManager().SystemsActions.TryToOpenSystem(listed.Object);

            ISystemContext opened = program.Context.Systems.OpenedSystems.ActiveSystem;
            await ProgramFixture.Until(() => opened.LoaderProgress.CompletedSteps == opened.LoaderProgress.TotalSteps);
            return opened;
        }

        public static MulticommandServerReply Done(System.Type dataType, object data) =>
            new MulticommandServerReply { Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(dataType, data) };
    }
}
