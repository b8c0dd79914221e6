using System.Threading.Tasks;
using Alvelio.ViewModels;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.General;
using Interfaces.Services.SetupOptions;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Messages.BrandingCode;
using OnlineSOs.Messages.Customization.SetupOptions;
using OnlineSOs.Messages.InstallationRights;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.UserAuthentication;
using OnlineSOs.Messages.Users;
using OnlineSOs.Misc.SetupOptions;
using OnlineSOs.Replies.SecurityToken;
using OnlineSOs.Replies.Special;
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOUtils.Utils;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Transceivers.Online.HeimdalSecurityTokenServicesClient;
using Types.Views;
using ViewModels.Users;

namespace Backend.Tests.Fixture
{
    /// <summary>
    /// A job that starts signed in: the server answers the key's PIN with the access token "acc"
    /// and the user given, whose own installation is the one given; the main window's sign-in
    /// command runs the program's whole sign-in, and the main window is handed back once the
    /// user's options are read.
    /// </summary>
    public static class SignIn
    {
        public static async Task<VMMain_CLIQExpressDesktop> SignedIn(this ProgramFixture program, UserSO user, InstallationSO installation, InstallationRightsSO rights = null)
        {
            program.AnswersTheSignInOf(user, installation, rights);
            program.TypesThePINOnce();
            var main = program.MainWindow();
            main.SignInCommand.Execute(null);
            await ProgramFixture.Until(() => program.Service<ISetupOptionsService>().UserOptions.Lockchart.LockchartFlipped);
            return main;
        }

        /// <summary>
        /// The key's PIN card, when next shown, is answered with the key's PIN. Answered once: a
        /// login that fails asks again, and would be answered again for ever.
        /// </summary>
        public static void TypesThePINOnce(this ProgramFixture program)
        {
            bool typed = false;
            program.Views.OnShow<VMKeyUserAuthentication>(ViewType.KeyUserAuthenticationCard, card =>
            {
                if (typed)
                    return;
                typed = true;
                card.SetPIN("123456");
                card.CmdLaunchKeyUserAuthentication.Execute(card.CmdParamsLaunchKeyUserAuthentication);
            });
        }

        /// <summary>
        /// The server's answers to the key's code, whichever is typed, and to what the sign-in
        /// reads next; the installation's rights are those given, else none.
        /// </summary>
        public static void AnswersTheSignInOf(this ProgramFixture program, UserSO user, InstallationSO installation, InstallationRightsSO rights = null)
        {
            program.Device.Setup(d => d.GetTokenKeyElementIdentity()).Returns(new CLIQAPIElementIdentityExtended { FCode = CLIQAPIFCode.AAKeyAES, CYMENEX = "K7", UID = 5 });
            program.Contract<ISecurityTokenServiceContract>().Setup(t => t.GetAccessToken(It.IsAny<GetAccessTokenServerMessage2>()))
                .Returns(new MulticommandServerReply { Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(GetAccessTokenServerReply),
                    new GetAccessTokenServerReply("acc", "ref", user.Username, UserAuthenticationServerResult.Authenticated)) });
            var users = program.Contract<IUsersServiceContract>();
            users.Setup(u => u.GetUserByUsername(It.Is<UsernameServerMessage>(m => m.Username == user.Username))).Returns(user);
            users.Setup(u => u.GetUserRights(It.IsAny<GetUserRightsServerMessage>()))
                 .Returns((GetUserRightsServerMessage m) => new UserRightsSO { IDInstallation = m.IDInstallation, IDUser = m.IDUser });
            program.Contract<IInstallationsServiceContract>()
                .Setup(i => i.GetInstallationByID(It.Is<GetInstallationByIDServerMessage>(m => m.IDInstallation == installation.ID))).Returns(installation);
            program.Contract<IInstallationRightsServiceContract>()
                .Setup(r => r.GetInstallationRightsByID(It.IsAny<GetInstallationRightsByIDServerMessage>())).Returns(rights ?? new InstallationRightsSO());
            program.Contract<IBrandingCodesServiceContract>()
                .Setup(b => b.GetBrandingCodeByCode(It.IsAny<GetBrandingCodeByCodeServerMessage>())).Returns(new BrandingCodeSO { Brand = "CLIQ" });
            program.Contract<ISetupOptionsServiceContract>()
                .Setup(o => o.GetUserSetupOptions(It.IsAny<GetUserSetupOptionsServerMessage>())).Returns(new UserSetupOptionsSO { LockchartFlipped = true });
        }
    }
}
