using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System;
using Alvelio.ViewModels;
using Backend.Tests.Fixture;
using Heimdal.ClassFactories.Parts.Containers;
using Interfaces.Services;
using MessagesManager.Messages.Dialogs;
using Moq;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Backups;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.KeyAccesses;
using OnlineSOs.Enumerations.PublishisingRequest;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.Systems;
using OnlineSOs.Replies.Installations;
using OnlineSOs.Replies.Special;
using OnlineSOs;
using OnlineSOUtils.Utils;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Views;
using ViewModels.Frames;
using OpenSystemServerMessage = OnlineSOs.Messages.System.OpenSystemServerMessage;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The steps a job begins behind: the sign-in of a super user of installation 1 through the
    /// main window, and the opening of one of its systems through the systems actions, each on the
    /// server's answers; and what the server answers of the installation's systems.
    /// </summary>
    internal static class JobSteps
    {
        /// <summary>The access token the server hands the signed-in user, sent with each call.</summary>
        public const string Token = "acc";

        public static async Task<VMMain_CLIQExpressDesktop> SignInAsync(this ProgramFixture program)
        {
            var main = await program.SignedIn(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser },
                new InstallationSO { ID = 1, Name = "Own", InstallationType = InstallationSOType.LockingSystem });
            // The sign-in ends once it has asked for the maintenance windows.
            await ProgramFixture.Until(() => program.Contract<IMaintenanceServiceContract>().Invocations.Count == 1);
            return main;
        }

        /// <summary>
        /// A super user of the factory, installation 1, who lists the server's two installations
        /// (the factory and a CLIQ Express shop, 2); the main window is handed back once its menu
        /// is built.
        /// </summary>
        public static async Task<VMMain_CLIQExpressDesktop> SignInAtTheFactoryAsync(this ProgramFixture program)
        {
            program.Contract<IAdministratorInstallationsServiceContract>()
                .Setup(a => a.GetInstallationsRange(It.Is<GetInstallationsRangeServerMessage>(m => m.AccessToken == Token)))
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
        /// The system list the frame class factory makes for the main menu's tile, by its own
        /// CreateSystemList.
        /// </summary>
        public static VMFSystemList CreateSystemList() =>
            (VMFSystemList)typeof(ClassFactoryFrames).GetMethod("CreateSystemList", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

        /// <summary>
        /// The repository's file at the path, found in the first folder above the tests' output
        /// that holds it.
        /// </summary>
        public static string SourceFile(string path)
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(folder.FullName, path)))
                folder = folder.Parent;
            return Path.Combine(folder.FullName, path);
        }

        /// <summary>
        /// The system the server opens, as described, becomes the active one, once its sections
        /// are read.
        /// </summary>
        public static async Task<ISystemContext> OpenSystemAsync(this ProgramFixture program, int idSystem, SystemSOType type = SystemSOType.StandardCLIQ, Action<SystemSO> described = null)
        {
            var system = new SystemSO { ID = idSystem, IDInstallation = 1, SystemNo = "S" + idSystem, SystemType = type, KeyAccessesMode = KeyAccessesModeSO.MasterList, SystemCylinderType = SystemCylinderSOType.Others };
            described?.Invoke(system);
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

        public static MulticommandServerReply Done(Type dataType, object data) =>
            new MulticommandServerReply { Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(dataType, data) };

        /// <summary>A CLIQ Go system of the installation 1 as the server describes it.</summary>
        public static T Described<T>(T system, int id) where T : SystemSO
        {
            system.ID = id;
            system.IDInstallation = 1;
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

        /// <summary>
        /// The server's page of the installation's systems: the ones given.
        /// </summary>
        public static void ListSystems(this ProgramFixture program, params ViewSystemSo[] systems) =>
            program.Contract<ISystemsServiceContract>().Setup(s => s.GetSystemsRange(It.IsAny<GetSystemsRangeServerMessage>()))
                .Returns(() => new RangeInformation<ViewSystemSo> { Elements = systems.ToList(), Total = systems.Length, TotalFiltered = systems.Length });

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
