using System.Collections.Generic;
using System.IO.Ports;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.Linq;
using System;
using Backend.Tests.Fixture;
using ClientCLIQAPIs;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.General;
using CLIQAPIComPortManager;
using Interfaces.ClassFactory;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions;
using MessagesManager.Messages.General;
using MessagesManager.Messages.ViewManager.ProgressBar;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.AAKeys;
using OnlineSOs.Messages.SecurityTokens;
using OnlineSOs.Messages.UserAuthentication;
using OnlineSOs.Misc;
using OnlineSOs.Replies.SecurityToken;
using OnlineSOs.Replies.Special;
using OnlineSOs.Sessions;
using OnlineSOUtils.Utils;
using Optional;
using Strings;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalSecurityTokenServicesClient;
using Types.Dialogs;
using Types.Views;
using ViewModels.Dialogs;
using ViewModels.ElectronicProducts.PDSetup;
using ViewModels.RevokeSession;
using ViewModels.Users;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The start and the key's sign-in through the program as the start builds it: the PIN and
    /// PUK cards, the programming device's setup, the login process and its messages, down to
    /// the security token and key contracts and the serial port.
    /// </summary>
    [Collection("IoC")]
    public class StartAndSignInJobTests : IDisposable
    {
        private static readonly string CacheFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalPDSettings.xml");
        private readonly ProgramFixture _program = new ProgramFixture();
        private readonly TaskCompletionSource<bool> _loginEnded = new TaskCompletionSource<bool>();
        private readonly List<string> _told = new List<string>();

        public StartAndSignInJobTests()
        {
            _program.ClassFactory.Managers.MessageManager().Subscribe<FinalizeIndeterministicProgressBarMessage>(m => _loginEnded.TrySetResult(true));
            _program.Device.Setup(d => d.GetTokenKeyElementIdentity()).Returns(new CLIQAPIElementIdentityExtended { FCode = CLIQAPIFCode.AAKeyAES, CYMENEX = "K7", UID = 5 });
        }

        public void Dispose()
        {
            File.Delete(CacheFile);
            _program.Dispose();
        }

        private async Task LoginEnded() => Assert.Same(_loginEnded.Task, await Task.WhenAny(_loginEnded.Task, Task.Delay(10000)));

        /// <summary>
        /// The user reads each message and answers it with the button given for it, the last one
        /// for any message after.
        /// </summary>
        private void AnswerMessages(params MessageDialogButtonType[] answers)
        {
            _program.Views.OnShow<VMMessage>(ViewType.MessageDialog, dialog =>
            {
                _told.Add(dialog.Text);
                dialog.CmdButtonPressed.Execute(answers[Math.Min(_told.Count, answers.Length) - 1]);
            });
        }

        /// <summary>
        /// The PIN is typed on the first card shown; a card shown again is closed without one.
        /// </summary>
        private List<VMKeyUserAuthentication> TypePINOnce(string pin)
        {
            var cards = new List<VMKeyUserAuthentication>();
            _program.Views.OnShow<VMKeyUserAuthentication>(ViewType.KeyUserAuthenticationCard, card =>
            {
                cards.Add(card);
                if (cards.Count > 1)
                    return;
                card.SetPIN(pin);
                card.CmdLaunchKeyUserAuthentication.Execute(card.CmdParamsLaunchKeyUserAuthentication);
            });
            return cards;
        }

        private Mock<ISecurityTokenServiceContract> ServerAnswers(string code, UserAuthenticationServerResult result)
        {
            var tokens = _program.Contract<ISecurityTokenServiceContract>();
            tokens.Setup(t => t.GetAccessToken(It.Is<GetAccessTokenServerMessage2>(m => m.PINPUK == code && m.TokenKey.CYMENEX == "K7")))
                  .Returns(new MulticommandServerReply { Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(GetAccessTokenServerReply),
                      new GetAccessTokenServerReply(JobSteps.Token, "ref", "ana", result)) });
            return tokens;
        }

        private static string TriedAgain(string text) => text + Environment.NewLine + StringHelper.StringGroups.StringGroup_PinAuthentication.TryAgain;

        /// <summary>
        /// No settings are kept beside the program and no programming device was found on USB at
        /// the start (the README's case). The port chosen on the device's setup card, as the
        /// personal settings frame holds it, is kept at the speed the device API talks to a
        /// programming device, for the next start; the key's sign-in then opens the serial port
        /// with them. No device is on the port, so the login tells so and the user stops.
        /// </summary>
        [Fact]
        public async Task ThePortChosenInThePDSetupIsKeptAtTheDevicesSpeedAndTheSignInOpensTheSerialPortWithThem()
        {
            File.Delete(CacheFile);
            var deviceApi = new CLIQAPIService(_program.ClassFactory);
            (string Port, int Speed) opened = default;
            _program.Device.Setup(d => d.GetComPortList()).Returns(deviceApi.GetComPortList);
            _program.Device.Setup(d => d.SetComPortSettings(It.IsAny<int>(), It.IsAny<int>())).Callback<int, int>(deviceApi.SetComPortSettings);
            _program.Device.Setup(d => d.GetTokenKeyElementIdentity()).Returns(() =>
            {
                try { return deviceApi.GetTokenKeyElementIdentity(); }
                finally
                {
                    var port = (SerialPort)typeof(ComPortManager).GetField("_SerialPort", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                    opened = (port.PortName, port.BaudRate);
                }
            });
            var card = _program.Resolve<VMPDSetupCard>();
            TypePINOnce("123456");
            AnswerMessages(MessageDialogButtonType.No);

            card.Port = "COM 4";
            card.CmdUpdatePDSetup.Execute(card.CmdParamsUpdatePDSetup);
            _program.MainWindow().SignInCommand.Execute(null);

            await LoginEnded();
            IComputerSetupOptionsLocalPD kept = _program.Service<ISetupOptionsService>().ComputerOptions.LoadLocalPDSettingsCacheFile();
            Assert.Equal((4, ClientCLIQAPI.LocalPDComPortSpeed), (kept.Port, kept.PortSpeed));
            Assert.Equal(("COM4", ClientCLIQAPI.LocalPDComPortSpeed), opened);
            string keyNotRead = StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyCannotBeAuthenticatedException;
            Assert.Contains(_told, t => t.StartsWith(keyNotRead.Substring(0, keyNotRead.IndexOf('{'))) && t.EndsWith(TriedAgain("")));
            Assert.Null(_program.Context.User.AuthenticatedUser);
        }

        /// <summary>
        /// WPF asks a button's command whether it can run as soon as the command is bound, with
        /// the parameter bound so far: the one bound before it in the view, else none. Each
        /// command of the PIN card the start opens takes that first parameter; the view is read,
        /// not run.
        /// </summary>
        [Fact]
        public void EachCommandOfThePINCardTheStartOpensTakesTheParameterItsViewBindsFirst()
        {
            var asked = new List<(string Command, Exception Error)>();
            _program.Views.OnShow<VMKeyUserAuthentication>(ViewType.KeyUserAuthenticationCard, card =>
            {
                foreach (var button in BoundCommands(card, Path.Combine("src", "Heimdal", "Views", "Users", "VKeyUserAuthentication.xaml")))
                    asked.Add((button.Command, Record.Exception(() => button.FirstAsked())));
            });

            _program.ClassFactory.Managers.ActionManager().UserAuthenticationActions.ShowLogin();

            Assert.Equal(new[] { "CmdLaunchKeyUserAuthentication", "CmdKeyUserAuthenticationCanceled" }, asked.Select(a => a.Command));
            Assert.All(asked, a => Assert.Null(a.Error));
        }

        /// <summary>
        /// Each element of the view that binds a command, with the first question WPF asks it.
        /// </summary>
        private static IEnumerable<(string Command, Action FirstAsked)> BoundCommands(object viewModel, string view)
        {
            object Bound(XAttribute attribute) => viewModel.GetType().GetProperty(Regex.Match(attribute.Value, @"\{Binding (\w+)\}").Groups[1].Value).GetValue(viewModel);
            foreach (XElement element in XDocument.Load(JobSteps.SourceFile(view)).Descendants().Where(e => e.Attribute("Command") != null))
            {
                List<XAttribute> attributes = element.Attributes().ToList();
                XAttribute command = element.Attribute("Command"), parameter = element.Attribute("CommandParameter");
                object first = parameter != null && attributes.IndexOf(parameter) < attributes.IndexOf(command) ? Bound(parameter) : null;
                yield return (Regex.Match(command.Value, @"\{Binding (\w+)\}").Groups[1].Value, () => ((ICommand)Bound(command)).CanExecute(first));
            }
        }

        /// <summary>
        /// The server answers the PIN with a user who is not active: the login process tells so
        /// in the program's words and offers to try again; the card shown again is closed, and
        /// the program goes on with nobody signed in.
        /// </summary>
        [Fact]
        public async Task ASignInTheServerRefusesIsToldAndOfferedAgainAndTheProgramGoesOnWithNobodySignedIn()
        {
            var tokens = ServerAnswers("123456", UserAuthenticationServerResult.UserNotActive);
            var cards = TypePINOnce("123456");
            AnswerMessages(MessageDialogButtonType.Yes);

            _program.MainWindow().SignInCommand.Execute(null);

            await LoginEnded();
            Assert.Equal(new[] { TriedAgain(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_UserIsNotActiveException) }, _told);
            Assert.Equal(2, cards.Count);
            tokens.Verify(t => t.GetAccessToken(It.IsAny<GetAccessTokenServerMessage2>()), Times.Once);
            Assert.Null(_program.Context.User.AuthenticatedUser);
            Assert.Null(_program.Context.Session.AccessToken);
        }

        /// <summary>
        /// The key's answer to the PIN change the PUK login asks for: 0 taken, else refused.
        /// </summary>
        private Mock<IAdministratorAAKeysServiceContract> KeyAnswersThePINChange(int resultCode)
        {
            var keys = _program.Contract<IAdministratorAAKeysServiceContract>();
            keys.Setup(k => k.ChangePIN(It.IsAny<ChangePINServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = resultCode });
            return keys;
        }

        /// <summary>
        /// The PUK and the new PIN typed twice on the PUK card, and its OK.
        /// </summary>
        private void TypePUKAndNewPIN()
        {
            var card = new VMKeyPukUserAuthentication(_program.ClassFactory, _program.Resolve<ITranslations>());
            card.CmdParamsChangeAAKeyPinUsingPukAndLogin.CurrentPuk = ProtectedString.From("123456789012");
            card.CmdParamsChangeAAKeyPinUsingPukAndLogin.NewPin1 = ProtectedString.From("654321");
            card.CmdParamsChangeAAKeyPinUsingPukAndLogin.NewPin2 = ProtectedString.From("654321");
            card.CmdChangeAAKeyPinUsingPukAndLogin.Execute(card.CmdParamsChangeAAKeyPinUsingPukAndLogin);
        }

        /// <summary>
        /// The PUK logs the key in, but the key does not take the new PIN: the login process tells
        /// so and the user stops, so nobody is signed in.
        /// </summary>
        [Fact]
        public async Task ANewPINTheKeyDoesNotTakeAfterItsPUKIsToldAndNobodyIsSignedIn()
        {
            ServerAnswers("123456789012", UserAuthenticationServerResult.Authenticated);
            var keys = KeyAnswersThePINChange(1);
            AnswerMessages(MessageDialogButtonType.No);

            TypePUKAndNewPIN();

            await LoginEnded();
            keys.Verify(k => k.ChangePIN(It.Is<ChangePINServerMessage>(m => m.AccessToken == JobSteps.Token && m.NewPIN.Value == "654321")), Times.Once);
            Assert.Equal(TriedAgain(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_AAKeyNotUpdatedException), _told.Last());
            Assert.Null(_program.Context.User.AuthenticatedUser);
        }

        /// <summary>
        /// The PUK card's code logs the key in, the key takes the new PIN typed with it, and
        /// the user is signed in; the card's own request to log in, which comes after, finds
        /// its code taken and starts no second login.
        /// </summary>
        [Fact]
        public async Task APUKWithANewPINTheKeyTakesSignsTheUserIn()
        {
            _program.AnswersTheSignInOf(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser },
                new InstallationSO { ID = 1, Name = "Own", InstallationType = InstallationSOType.LockingSystem });
            var keys = KeyAnswersThePINChange(0);
            AnswerMessages(MessageDialogButtonType.No);

            TypePUKAndNewPIN();
            await LoginEnded();
            _program.ClassFactory.Managers.MessageManager().Send(new ShowLoginProcessMessage(Guid.NewGuid()));

            _program.Contract<ISecurityTokenServiceContract>().Verify(t => t.GetAccessToken(It.Is<GetAccessTokenServerMessage2>(m => m.PINPUK == "123456789012")), Times.Once);
            keys.Verify(k => k.ChangePIN(It.Is<ChangePINServerMessage>(m => m.AccessToken == JobSteps.Token && m.NewPIN.Value == "654321")), Times.Once);
            Assert.Equal("ana", _program.Context.User.AuthenticatedUser.Username);
            Assert.Empty(_told);
        }

        /// <summary>
        /// A call on the UI thread whose session can no longer be refreshed logs the user in
        /// again: the PIN card needs the UI thread while the call waits for the login, so the wait
        /// keeps that thread's dispatcher running. The card is closed without a PIN here.
        /// </summary>
        [Fact]
        public void LoggingInAgainFromTheUIThreadShowsThePINCardOnThatThread()
        {
            Dispatcher ui = null;
            int? cardThread = null;
            _program.Views.OnShow<VMKeyUserAuthentication>(ViewType.KeyUserAuthenticationCard, card =>
            {
                // A window is shown on the UI thread, as the program's dispatcher puts it there.
                var shown = new ManualResetEventSlim();
                ui.BeginInvoke(DispatcherPriority.Normal, new Action(() => { cardThread = Thread.CurrentThread.ManagedThreadId; shown.Set(); }));
                shown.Wait(TimeSpan.FromSeconds(5));
            });
            bool? loggedIn = null;
            int uiThread = 0;
            var thread = new Thread(() =>
            {
                ui = Dispatcher.CurrentDispatcher;
                uiThread = Thread.CurrentThread.ManagedThreadId;
                loggedIn = _program.ClassFactory.Managers.ActionManager().SecurityTokenActions.ReAuthenticateUser();
            });

            thread.Start();

            Assert.True(thread.Join(TimeSpan.FromSeconds(20)));
            Assert.Equal(uiThread, cardThread);
            Assert.False(loggedIn);
        }

        /// <summary>
        /// The main window's revoke shows the session of the user named, and revokes it with its
        /// refresh token.
        /// </summary>
        [Fact]
        public async Task TheSessionOfTheUserNamedIsShownAndItsRefreshTokenRevoked()
        {
            await _program.SignInAsync();
            var tokens = _program.Contract<ISecurityTokenServiceContract>();
            tokens.Setup(t => t.GetActiveSessionInformationByUsername(It.Is<GetActiveSessionInformationByUsernameServerMessage>(m => m.AccessToken == JobSteps.Token && m.Username == "bob")))
                  .Returns(new GetActiveSessionInformationByUsernameServerReply { Username = "bob", SessionCount = 1, SessionType = SessionTypeSO.Normal, AccessToken = "his", RefreshToken = "his-ref" });
            _program.Views.OnShow<VMRevokeSessionAskUserName>(ViewType.RevokeSessionAskUserName, ask =>
            {
                ask.CmdParamsRevokeSessionShowInfo.UserName = "bob";
                ask.CmdRevokeSessionShowInfo.Execute(ask.CmdParamsRevokeSessionShowInfo);
            });
            string shown = null;
            _program.Views.OnShow<VMRevokeSessionShowInfo>(ViewType.RevokeSessionShowInfo, info =>
            {
                shown = info.UserName;
                info.CmdRevokeSession.Execute(info.CmdParamsRevokeSession);
            });

            _program.MainWindow().RevokeSessionCommand.Execute(null);

            await ProgramFixture.Until(() => tokens.Invocations.Any(i => i.Method.Name == nameof(ISecurityTokenServiceContract.RevokeSession)));
            Assert.Equal("bob", shown);
            tokens.Verify(t => t.RevokeSession(It.Is<RevokeSessionServerMessage>(m => m.AccessToken == JobSteps.Token && m.Username == "bob" && m.RefreshToken.ValueOr((string)null) == "his-ref")), Times.Once);
        }
    }

    /// <summary>
    /// The start with the settings of the programming device kept beside the program: the
    /// program is built once they are there.
    /// </summary>
    [Collection("IoC")]
    public class StoredPortStartJobTests
    {
        /// <summary>
        /// The start sets the current language, hands the port and speed kept to the device API,
        /// and the programming device's setup card shows that port.
        /// </summary>
        [Fact]
        public void TheStartSetsTheLanguageHandsThePortKeptToTheDeviceAPIAndThePDSetupCardShowsIt()
        {
            string cacheFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalPDSettings.xml");
            new XElement("LocalPD", new XAttribute("Port", 5), new XAttribute("PortSpeed", 57600)).Save(cacheFile);
            try
            {
                using (var program = new ProgramFixture())
                {
                    program.Device.Setup(d => d.GetComPortList()).Returns(new List<int> { 5 });
                    Mock.Get(program.Service<ILanguagesService>()).Verify(l => l.SetCurrentLanguage("en"), Times.Once);
                    program.Device.Verify(d => d.SetComPortSettings(5, 57600), Times.Once);
                    Assert.Equal("COM 5", program.Resolve<VMPDSetupCard>().Port);
                }
            }
            finally
            {
                File.Delete(cacheFile);
            }
        }
    }
}
