using System;
using System.Threading.Tasks;
using Conversions.BRISANIA.CLIQAPI;
using CustomExceptions.Entities.AAKeys;
using CustomExceptions.Entities.Users;
using CustomExceptions.Online.Authentication;
using CustomExceptions.UserAuthentication;
using DataModel.SecurityToken;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Utils;
using MessagesManager.Messages.General;
using MessagesManager.Messages.UserAuthentication;
using MessagesManager.Messages.ViewManager;
using OnlineSOs.Misc;
using ParametersManager.Parameters.Admintool;
using ParametersManager.Parameters.UserAuthentication;
using Types.General;
using Types.UserAuthentication;
using Types.Views;

namespace Actions.UserAuthentication
{
    /// <summary>
    /// Logs the user in with the key inserted in the programming device and the PIN (or PUK)
    /// typed for it; the session keeps the tokens the server answers with.
    /// </summary>
    public class UserAuthenticationActions : ActionBase, IUserAuthenticationActions, IPINPUKShowingManager
    {
        private readonly IClassFactory _classFactory;
        private readonly IProgramDependentStrings _programDependentStrings;

        public UserAuthenticationActions(IClassFactory classFactory, IProgramDependentStrings programDependentStrings)
        {
            _classFactory = classFactory;
            _programDependentStrings = programDependentStrings;
        }

        private IParameterManager ParameterManager => _classFactory.Managers.ParameterManager();

        private IServiceManager ServiceManager => _classFactory.Managers.ServiceManager();

        /// <summary>
        /// Without a typed PIN (or PUK) the key card is shown first; closing it without one logs
        /// nobody in.
        /// </summary>
        public async Task<bool> LaunchLogin(InstallationType programType, bool isPuk)
        {
            var typed = TakeTypedCode(isPuk);
            if (typed.Code == null)
            {
                AskForCode(isPuk ? ViewType.KeyPukUserAuthenticationCard : ViewType.KeyUserAuthenticationCard);
                typed = TakeTypedCode(isPuk);
            }

            if (typed.Code == null)
                return false;

            var identity = ServiceManager.GetService<ICLIQAPIService>().GetTokenKeyElementIdentity();
            var tokenKey = new TokenKey
            {
                AACompany = CLIQAPIWrapperConversions.CLIQAPIAACompanyToAACompanyCode(identity.AACompany),
                FCode = CLIQAPIWrapperConversions.CLIQAPIFCodeToFCode(identity.FCode),
                Group = identity.Group,
                CYMENEX = identity.CYMENEX,
                UID = identity.UID,
            };

            var authentication = await ServiceManager.GetService<ISecurityTokenService>().GetAccessTokenAsync(programType,
                typeof(UserAuthenticationActions).Assembly.GetName().Version, tokenKey.AACompany, tokenKey.FCode,
                tokenKey.CYMENEX, tokenKey.Group, tokenKey.UID, typed.Code);

            if (authentication?.AuthenticationResult != UserAuthenticationResult.Authenticated)
                throw Refusal(authentication?.AuthenticationResult ?? UserAuthenticationResult.Error);

            var context = ServiceManager.GetService<IApplicationContextService>();
            context.Session.AccessToken = authentication.AccessToken;
            context.Session.RefreshToken = authentication.RefreshToken;
            context.Session.TokenKey = tokenKey;

            // A PUK is typed with the key's new PIN, which is set once the key is logged in; a new
            // PIN the key did not take ends this login, which the login process tells and retries.
            if (isPuk && !_classFactory.Managers.ActionManager().AAKeysActions.ValidateChangeAAKeyPinUsingPuk(typed.Code, typed.NewPIN))
                throw new AAKeyNotUpdatedException();

            // The user signed in and the rights the checks read, with the session's token.
            var users = ServiceManager.GetService<IUsersService>();
            var user = await users.GetUserByUsernameAsync(authentication.Username);
            // The default rights are those of the current installation: at each sign-in, as at the
            // first, the user's own, where they are read, until the main window sets the one chosen.
            context.User.AuthenticatedUser = user;
            if (context.Installation.CurrentInstallation?.ID != user.Ref_IDInstallation)
                await _classFactory.Managers.ActionManager().InstallationActions.SetCurrentInstallation(user.Installation);
            else
                context.User.UserRights = await users.GetUserRightsAsync(user.Ref_IDInstallation, user.ID, user.UserType);

            _classFactory.Managers.MessageManager().Send(new UserAuthenticatedMessage(authentication.Username));
            // The user signed in is told of the server's maintenance windows to come.
            _classFactory.Managers.MessageManager().Send(new CheckMaintenanceMessage());

            return true;
        }

        /// <summary>
        /// A sign-in the server refuses, as the exception that the server's fault for the same
        /// refusal becomes, so that the login process tells it as it tells that fault.
        /// </summary>
        private static Exception Refusal(UserAuthenticationResult result)
        {
            switch (result)
            {
                case UserAuthenticationResult.PINCodeInvalid: return new OnlineAuthenticationTokenKeyPINNotValidException();
                case UserAuthenticationResult.UserTypeNotValid: return new UserTypeNotValidException();
                case UserAuthenticationResult.UserNotActive: return new UserIsNotActiveException();
                case UserAuthenticationResult.UserNotAllowedOnThisInstallation: return new UserNotAllowedInThisInstallationException();
                case UserAuthenticationResult.UserInstallationNotActive: return new UserInstallationIsNotActiveException();
                case UserAuthenticationResult.UserNotFound: return new UserNotFoundException();
                case UserAuthenticationResult.UserDeleted: return new UserIsDeletedException();
                default: return new UserAuthenticationResultNotValidException((byte)result);
            }
        }

        /// <summary>
        /// The card is closed when this returns: one closed without a PIN leaves no login pending.
        /// </summary>
        public void ShowLogin()
        {
            var isForLogin = new IsForLoginPINParameter();
            ParameterManager.AddParameter(isForLogin);
            AskForCode(ViewType.KeyUserAuthenticationCard);
            ParameterManager.DeleteParameter(isForLogin);
        }

        /// <summary>
        /// Shows the key's PIN card and returns the PIN typed there, or null when none was typed.
        /// </summary>
        public ProtectedString ShowKeyPINCard()
        {
            AskForCode(ViewType.KeyUserAuthenticationCard);
            return TakeTypedCode(false).Code;
        }

        private void AskForCode(ViewType viewType)
        {
            ParameterManager.AddParameter(new KeyUserAuthenticationParameter(null, viewType, true, false, false));
            _classFactory.Managers.MessageManager().Process(new OpenViewMessage(viewType));
        }

        /// <summary>
        /// A typed code is used once: it is taken out of the parameters as it is read. A PUK comes
        /// with a new PIN.
        /// </summary>
        private (ProtectedString Code, ProtectedString NewPIN) TakeTypedCode(bool isPuk)
        {
            if (isPuk)
            {
                if (!ParameterManager.ExistsParameter<UserTypedInPUKAndNewPINParameter>())
                    return default;

                var typed = ParameterManager.GetParameter<UserTypedInPUKAndNewPINParameter>();
                ParameterManager.DeleteParameter(typed);
                return (typed.PUK, typed.NewPIN);
            }

            if (!ParameterManager.ExistsParameter<UserTypedInPINParameter>())
                return default;

            var pin = ParameterManager.GetParameter<UserTypedInPINParameter>();
            ParameterManager.DeleteParameter(pin);
            return (pin.PIN, null);
        }
    }
}
