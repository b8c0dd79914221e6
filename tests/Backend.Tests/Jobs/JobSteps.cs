using System.Linq;
using System.Threading.Tasks;
using Alvelio.ViewModels;
using Backend.Tests.Fixture;
using Interfaces.Services;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Backups;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.KeyAccesses;
using OnlineSOs.Enumerations.PublishisingRequest;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.Installations;
using OpenSystemServerMessage = OnlineSOs.Messages.System.OpenSystemServerMessage;
using OnlineSOs.Replies.Installations;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Utils;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;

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
            await program.SignedIn(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser },
                new InstallationSO { ID = 1, Name = "Own", InstallationType = InstallationSOType.LockingSystem });
            // The sign-in ends once it has asked for the maintenance windows.
            await ProgramFixture.Until(() => program.Contract<IMaintenanceServiceContract>().Invocations.Count == 1);
        }

        /// <summary>
        /// A super user of the factory, installation 1, who lists the server's two installations
        /// (the factory and a CLIQ Express shop, 2); the main window is handed back once its menu
        /// is built.
        /// </summary>
        public static async Task<VMMain_CLIQExpressDesktop> SignInAtTheFactoryAsync(this ProgramFixture program)
        {
            program.Contract<IAdministratorInstallationsServiceContract>()
                .Setup(a => a.GetInstallationsRange(It.Is<GetInstallationsRangeServerMessage>(m => m.AccessToken == "acc")))
                .Returns((GetInstallationsRangeServerMessage m) => new GetInstallationsRangeServerReply
                {
                    RangeFrom = m.RangeFrom, RangeTo = m.RangeTo, TotalInstallations = 2,
                    Installations = new[] { new InstallationSO { ID = 1, Name = "Factory", InstallationType = InstallationSOType.Factory },
                                            new InstallationSO { ID = 2, Name = "Shop", InstallationType = InstallationSOType.CLIQExpress } }.Take(m.RangeTo - m.RangeFrom + 1).ToList()
                });
            var main = await program.SignedIn(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser },
                new InstallationSO { ID = 1, Name = "Factory", InstallationType = InstallationSOType.Factory });
            await ProgramFixture.Until(() => main.MainMenu != null);
            return main;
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

        private static MulticommandServerReply Done(System.Type dataType, object data) =>
            new MulticommandServerReply { Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(dataType, data) };
    }
}
