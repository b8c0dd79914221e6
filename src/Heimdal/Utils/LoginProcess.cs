/*
 * Runs the login for the installation's program type and turns each failure it throws into a
 * dialog, a silent retry, or a stop. LaunchLoginProcess calls the authentication actions and, on
 * an exception, walks a fixed chain of type checks. Most branches pass a message to
 * ShowMessageAndTryAgainLogin, which asks the user and, on Yes, calls LaunchLoginProcess again, so
 * the two methods recurse into each other until login succeeds or the user stops.
 * HandleInvalidClientVersion adds the dialog content to the parameter manager and then posts an
 * open-view message, and that order is required. The only state kept is the injected services.
 */
using CustomExceptions.Customization.ConfigurationData;
using CustomExceptions.Customization.SetupOptions;
using CustomExceptions.Entities.AAKeys;
using CustomExceptions.Entities.Installation;
using CustomExceptions.Entities.Users;
using CustomExceptions.General.Others;
using CustomExceptions.Online;
using CustomExceptions.Online.Authentication;
using CustomExceptions.Online.InstallationAuthorization;
using CustomExceptions.Online.OnlineSession;
using CustomExceptions.Online.Validation;
using CustomExceptions.Online.Validation.Authentication;
using CustomExceptions.Online.Validation.Customers;
using CustomExceptions.Online.Validation.General;
using Interfaces.Actions;
using Interfaces.Dialogs;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.IO.LanguagesService;
using MessagesManager.Messages.ViewManager;
using Optional;
using ParametersManager.Parameters.CLIQAPI;
using ParametersManager.Parameters.Dialogs;
using Strings;
using System;
using System.Threading.Tasks;
using Types.Dialogs;
using Types.General;
using Types.Views;

namespace Heimdal.Utils
{
    /// <summary>
    /// Runs the key-based login and turns each known failure into a user message. Depending on the
    /// failure, it then offers a retry, switches to PUK entry, reports paper keys, or stops.
    /// </summary>
    public class LoginProcess
    {
        /// <summary>
        /// Each service field is assigned once in the constructor and only read afterwards, so one
        /// instance can serve any number of nested retries.
        /// </summary>
        private readonly IUserAuthenticationActions _userAuthenticationActions;
        private readonly IMessageManager _messageManager;
        private readonly IMessageDialog _messageDialog;
        private readonly IParameterManager _parameterManager;
        private readonly IProgramDependentStrings _programDependentStrings;
        private readonly ICLIQAPIService _apiService;
        private readonly ILoggerService _logger;
        private readonly IApplicationContextService _applicationContextService;
        private readonly ISecurityTokenService _securityTokenService;

        /// <summary>
        /// Stores the nine services as given and calls none of them, so creating the object has no
        /// side effects and needs no particular call order.
        /// </summary>
        public LoginProcess(
            ISecurityTokenService securityTokenService,
            IUserAuthenticationActions userAuthenticationActions,
            IApplicationContextService applicationContextService,
            IMessageManager messageManager,
            IMessageDialog messageDialog,
            IParameterManager parameterManager,
            IProgramDependentStrings programDependentStrings,
            ICLIQAPIService apiService,
            ILoggerService logger)
        {
            _securityTokenService = securityTokenService;
            _userAuthenticationActions = userAuthenticationActions;
            _applicationContextService = applicationContextService;
            _messageManager = messageManager;
            _messageDialog = messageDialog;
            _parameterManager = parameterManager;
            _programDependentStrings = programDependentStrings;
            _apiService = apiService;
            _logger = logger;
        }

        /// <summary>
        /// The result is true only when LaunchLogin reports success. The Exception part is Some
        /// only on the maintenance-mode and paper-key paths, so the caller can react to those two
        /// cases. Every retry re-enters this method recursively, so each accepted "try again" adds
        /// one level of call depth.
        /// </summary>
        public async Task<(bool IsLogged, Option<Exception> Exception)> LaunchLoginProcess(bool isPuk = false)
        {
            // The program type is read once per attempt and reused by the version and "key cannot
            // be authenticated" branches; each retry reads it again on re-entry.
            InstallationType programType = _applicationContextService.Installation.ProgramType;

            try
            {
                // isPuk is passed through so that a retry keeps asking for the same kind of code,
                // PIN or PUK.
                var isLogged = await _userAuthenticationActions.LaunchLogin(programType, isPuk);

                // A normal return, true or false, always carries None, because only failures can
                // yield an exception for the caller.
                return WithoutException(isLogged);
            }
            catch (Exception ex)
            {
                // Each failure is checked both as the caught exception and as its InnerException,
                // because the same error can arrive directly or wrapped in another exception. Only
                // one level of wrapping is looked at. The first matching branch wins.
                if (ex.InnerException is OnlineValidationGeneralProgramTypeNotAllowedException)
                {
                    // Like most branches in both chains, this one shows a text and offers a retry
                    // that keeps the current isPuk, so a PUK attempt is retried as a PUK attempt.
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationGeneralProgramTypeNotAllowedException, isPuk);
                }
                else if (ex is OnlineValidationGeneralProgramTypeNotAllowedException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationGeneralProgramTypeNotAllowedException, isPuk);
                }

                else if (ex.InnerException is OnlineValidationGeneralAACompanyCodeIsUnknown)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationGeneralAACompanyCodeIsUnknown, isPuk);
                }
                else if (ex is OnlineValidationGeneralAACompanyCodeIsUnknown)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationGeneralAACompanyCodeIsUnknown, isPuk);
                }

                else if (ex.InnerException is OnlineValidationAuthenticationPINPUKLengthNotValidException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationAuthenticationPINPUKLengthNotValidException, isPuk);
                }
                else if (ex is OnlineValidationAuthenticationPINPUKLengthNotValidException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationAuthenticationPINPUKLengthNotValidException, isPuk);
                }

                else if (ex.InnerException is OnlineValidationGeneralCLIQQkeyGrupNotValid)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationGeneralCLIQQkeyGrupNotValid, isPuk);
                }
                else if (ex is OnlineValidationGeneralCLIQQkeyGrupNotValid)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationGeneralCLIQQkeyGrupNotValid, isPuk);
                }

                else if (ex.InnerException is OnlineValidationGeneralCLIQQkeyIDNotValid)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationGeneralCLIQQkeyIDNotValid, isPuk);                    
                }
                else if (ex is OnlineValidationGeneralCLIQQkeyIDNotValid)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationGeneralCLIQQkeyIDNotValid, isPuk);
                }

                else if (ex.InnerException is ConfigurationDataNotFoundException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.CustomizationException_ConfigurationDataNotFoundException, isPuk);
                }
                else if (ex is ConfigurationDataNotFoundException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.CustomizationException_ConfigurationDataNotFoundException, isPuk);
                }

                else if (ex is ClientProgramVersionIsNotTheRequiredVersionException ||
                    ex.InnerException is ClientProgramVersionIsNotTheRequiredVersionException)
                {
                    // This is the only branch of the first chain that does not return. After the
                    // version dialog, the exception reaches the second chain, and unless it also
                    // matches one of the types checked there, it ends in the final else: the user
                    // sees the version dialog and then a retry question.
                    HandleInvalidClientVersion(programType);
                }

                // A new if-chain starts here, so the version branch above can flow on into these
                // checks for the same exception.
                if (ex.InnerException is OnlineAuthenticationTokenKeyNotValidException)
                {
                    // The message template takes the program-dependent name of the authentication
                    // key as its format argument.
                    return await ShowMessageAndTryAgainLogin(string.Format(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyNotValidException, _programDependentStrings.AuthenticationKey), isPuk);
                }
                else if (ex is OnlineAuthenticationTokenKeyNotValidException)
                {
                    return await ShowMessageAndTryAgainLogin(string.Format(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyNotValidException, _programDependentStrings.AuthenticationKey), isPuk);
                }

                else if (ex.InnerException is AAKeyNotFoundException)
                {
                    // A missing AA key is reported as an error the user can retry, for example
                    // after inserting a different key.
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_AAKeyNotFoundException, isPuk);
                }
                else if (ex is AAKeyNotFoundException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_AAKeyNotFoundException, isPuk);
                }

                else if (ex.InnerException is OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType, isPuk);
                }
                else if (ex is OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType, isPuk);
                }

                else if (ex.InnerException is UserNotFoundException)
                {
                    // The user lookup failure uses the same retry path; a "Yes" simply runs the
                    // whole login again with the same isPuk value.
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_UserNotFoundException, isPuk);
                }
                else if (ex is UserNotFoundException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_UserNotFoundException, isPuk);
                }

                else if (ex.InnerException is OnlineAuthenticationTokenKeyPUKDisabledException)
                {
                    // A disabled PUK ends the login with false and offers no retry, since no other
                    // code is left to try.
                    _messageDialog.ShowError(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorMaximumPukTries);
                    return WithoutException(false);
                }
                else if (ex is OnlineAuthenticationTokenKeyPUKDisabledException)
                {
                    _messageDialog.ShowError(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorMaximumPukTries);
                    return WithoutException(false);
                }

                else if (ex.InnerException is OnlineAuthenticationTokenKeyPINDisabledException)
                {
                    // A disabled PIN first shows the "maximum tries" error, then passes an empty
                    // message with isPuk true. Traced: ShowMessageAndTryAgainLogin sees the empty
                    // text, asks nothing, and calls LaunchLoginProcess(true), so the next prompt
                    // asks for the PUK instead of the PIN.
                    _messageDialog.ShowError(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorMaximumTries);
                    return await ShowMessageAndTryAgainLogin("", true);
                }
                else if (ex is OnlineAuthenticationTokenKeyPINDisabledException)
                {
                    _messageDialog.ShowError(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorMaximumTries);
                    return await ShowMessageAndTryAgainLogin("", true);
                }

                else if (ex.InnerException is OnlineAuthenticationTokenKeyPINNotValidException)
                {
                    // A wrong PIN or PUK keeps isPuk unchanged; blocking after too many tries is
                    // reported by the server as the disabled exceptions handled above.
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorPinNotCorrect, isPuk);
                }
                else if (ex is OnlineAuthenticationTokenKeyPINNotValidException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorPinNotCorrect, isPuk);
                }

                else if (ex.InnerException is OnlineAuthenticationTokenKeyPUKNotValidException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorPukNotCorrect, isPuk);
                }
                else if (ex is OnlineAuthenticationTokenKeyPUKNotValidException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorPukNotCorrect, isPuk);
                }

                else if (ex.InnerException is OnlineAuthenticationTokenKeyCannotBeAuthenticatedException)
                {
                    // On a factory installation the text is ErrorNoAAKeyInserted, the exact string
                    // that ShowMessageAndTryAgainLogin compares against to offer the paper-keys
                    // button; other program types get ErrorNoKeyInserted and a plain yes/no
                    // question.
                    if (programType.IsFactory())
                    {
                        return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorNoAAKeyInserted, isPuk);
                    }
                    else
                    {
                        return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorNoKeyInserted, isPuk);
                    }
                }
                else if (ex is OnlineAuthenticationTokenKeyCannotBeAuthenticatedException)
                {
                    // Same choice as the wrapped case above, for the unwrapped exception.
                    if (programType.IsFactory())
                    {
                        return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorNoAAKeyInserted, isPuk);
                    }
                    else
                    {
                        return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorNoKeyInserted, isPuk);
                    }
                }

                else if (ex.InnerException is UserTypeNotValidException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_UserTypeNotValidException, isPuk);
                }
                else if (ex is UserTypeNotValidException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_UserTypeNotValidException, isPuk);
                }

                else if (ex.InnerException is UserIsNotActiveException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_UserIsNotActiveException, isPuk);
                }
                else if (ex is UserIsNotActiveException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_UserIsNotActiveException, isPuk);
                }

                else if (ex.InnerException is InstallationNotFoundException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_InstallationNotFoundException, isPuk);
                }
                else if (ex is InstallationNotFoundException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_InstallationNotFoundException, isPuk);
                }

                else if (ex.InnerException is UserNotAllowedInThisInstallationException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_UserNotAllowedInThisInstallationException, isPuk);
                }
                else if (ex is UserNotAllowedInThisInstallationException)
                {
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_UserNotAllowedInThisInstallationException, isPuk);
                }

                else if (ex is AAKeyNotUpdatedException || ex.InnerException is AAKeyNotUpdatedException)
                {
                    // Unlike its neighbours, this branch tests both forms in one condition; the
                    // outcome is the same as the paired branches.
                    return await ShowMessageAndTryAgainLogin(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_AAKeyNotUpdatedException, isPuk);
                }

                else if (ex.InnerException is UserInstallationIsNotActiveException)
                {
                    // An inactive user installation is shown as information, not as an error, and
                    // ends the login with false and no retry offer.
                    _messageDialog.ShowInformation(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_UserInstallationIsNotActiveException);
                    return WithoutException(false);
                }
                else if (ex is UserInstallationIsNotActiveException)
                {
                    _messageDialog.ShowInformation(StringHelper.StringGroups.StringGroup_CustomExceptions.EntityException_UserInstallationIsNotActiveException);
                    return WithoutException(false);
                }

                else if (ex.InnerException is OnlineSessionGenerateSessionInformationException)
                {
                    // A failure to build session information reuses the generic "key cannot be
                    // authenticated" text, formatted with the program-dependent key name, and
                    // offers a retry.
                    return await ShowMessageAndTryAgainLogin(string.Format(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyCannotBeAuthenticatedException, _programDependentStrings.AuthenticationKey), isPuk);
                }
                else if (ex is OnlineSessionGenerateSessionInformationException)
                {
                    return await ShowMessageAndTryAgainLogin(string.Format(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyCannotBeAuthenticatedException, _programDependentStrings.AuthenticationKey), isPuk);
                }

                else if (ex.InnerException is ServerIsInMaintenanceModeException)
                {
                    _messageDialog.ShowError(StringHelper.StringGroups.StringGroup_CustomExceptions.OthersBaseException_ServerIsInMaintenanceModeException);
                    // In the wrapped case the inner exception is returned, not the wrapper, so the
                    // caller receives the maintenance exception itself in both branches.
                    return (false, Option.Some(ex.InnerException));
                }
                else if (ex is ServerIsInMaintenanceModeException)
                {
                    _messageDialog.ShowError(StringHelper.StringGroups.StringGroup_CustomExceptions.OthersBaseException_ServerIsInMaintenanceModeException);
                    return (false, Option.Some(ex));
                }

                else if (ex is ComputerSetupOptionsLoadLocalPDSettingsCacheFileException)
                {
                    // A failure loading the local settings cache file relaunches the login at
                    // once, with no message and no question, keeping isPuk. Only the exception
                    // itself is tested here, not its InnerException.
                    return await LaunchLoginProcess(isPuk);
                }

                else if (ex is StartPaperKeysException)
                {
                    // A StartPaperKeysException thrown during login is handed to the caller
                    // unchanged, the same signal the paper-keys button produces.
                    return (false, Option.Some(ex));
                }

                else
                {
                    // Both branches below assign the message, so the empty initial value is never
                    // passed on as such.
                    string message = "";

                    // For failures not matched above, a message left by the API layer in the
                    // parameter manager is preferred. Otherwise the generic "key cannot be
                    // authenticated" text is used.
                    if (_parameterManager.ExistsParameter<CLIQApiExceptionMessageParameter>())
                    {
                        // If the stored message is null or empty, ShowMessageAndTryAgainLogin
                        // relaunches the login without asking the user.
                        message = _parameterManager.GetParameter<CLIQApiExceptionMessageParameter>().Message;
                    }
                    else
                    {
                        message = string.Format(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyCannotBeAuthenticatedException, _programDependentStrings.AuthenticationKey);
                    }

                    // The fallback keeps isPuk, so an unrecognised failure during PUK entry is
                    // retried as PUK entry.
                    return await ShowMessageAndTryAgainLogin(message, isPuk);
                }
            }
        }

        /// <summary>
        /// Reads the AA company from the inserted key, asks for the client version required for
        /// that program type and company, and opens a rich-text dialog with the version and its
        /// update link.
        /// </summary>
        private void HandleInvalidClientVersion(InstallationType programType)
        {
            // Both locals are assigned only on the success path; the early return in the catch
            // leaves them unused.
            AACompanyCode aaCompanyCode;
            IClientVersionInfo versionInfo;

            try
            {
                // The key's AA company from the API is converted to the company code that the
                // version lookup below expects.
                aaCompanyCode = Conversions.BRISANIA.CLIQAPI.CLIQAPIWrapperConversions.CLIQAPIAACompanyToAACompanyCode(_apiService.GetTokenKeyElementIdentity().AACompany);
            }
            catch (Exception e)
            {
                // Without a readable key identity the required version cannot be looked up, so the
                // dialog is skipped. The login error handling still continues in the caller.
                _logger.LogError("Could not read key identity.");
                _logger.LogException(e);
                return;
            }

            // This call is outside the try, so an exception from it leaves this method and,
            // because the caller is running inside its catch block, leaves LaunchLoginProcess as
            // well.
            versionInfo = _securityTokenService.GetRequiredClientVersionText(programType, aaCompanyCode);

            var versionText = versionInfo.Major.ToString() + "." + versionInfo.Minor.ToString() + "." + versionInfo.Build.ToString() + "." + versionInfo.Revision.ToString();
            string messageHeader = StringHelper.StringGroups.StringGroup_AutomaticUpdates.VersionNotUpToDate;
            string messageBody = StringHelper.StringGroups.StringGroup_AutomaticUpdates.VersionNotUpToDate1;
            // The footer fills the VersionRequired template with the joined version text; header
            // and body are fixed texts.
            string messageFooter = string.Format(StringHelper.StringGroups.StringGroup_AutomaticUpdates.VersionRequired, versionText);

            // The dialog content is passed through the parameter manager. It must be added before
            // the OpenViewMessage below is processed, so the view can read it when it opens.
            _parameterManager.AddParameter(new RichTextMessageDialogParameter(messageHeader,
                StringHelper.StringGroups.StringGroup_MessageDialog.MessageDialogOutdatedVersion, versionInfo.URL, messageBody,
                messageFooter, StringHelper.StringGroups.StringGroup_AutomaticUpdates.VersionURLMessage));

            // The view type chosen here has to match the parameter type added above, since the
            // content travels only through the parameter manager.
            _messageManager.Process(new OpenViewMessage(ViewType.RichTextMessageDialogView));
        }

        /// <summary>
        /// Pairs a plain result with None; it is used for every outcome that gives the caller no
        /// exception to react to.
        /// </summary>
        private (bool IsLogged, Option<Exception> Exception) WithoutException(bool result)
        {
            return (result, Option.None<Exception>());
        }

        /// <summary>
        /// An empty or null message means "retry now without asking". Otherwise the message gets a
        /// "try again" line, and the user's answer decides whether the login is relaunched.
        /// </summary>
        private async Task<(bool IsLogged, Option<Exception> Exception)> ShowMessageAndTryAgainLogin(string message, bool isPuk = false)
        {
            // Only the PIN-disabled branches pass an empty message on purpose, with isPuk true, to
            // switch straight to PUK entry.
            if (string.IsNullOrEmpty(message))
            {
                return await LaunchLoginProcess(isPuk);                
            }

            // The three-button dialog with paper keys is offered only when a factory installation
            // hits exactly the "no AA key inserted" message. Every other case gets a plain yes/no
            // question.
            if (_applicationContextService.Installation.ProgramType.IsFactory() && message.Equals(StringHelper.StringGroups.StringGroup_PinAuthentication.ErrorNoAAKeyInserted))
            {
                // The "try again" line is appended after the equality check, so the comparison
                // above sees the bare message and not the extended one.
                message += Environment.NewLine;
                message += StringHelper.StringGroups.StringGroup_PinAuthentication.TryAgain;

                // This dialog can return Yes, No or PaperKeys. Each is handled below, and any
                // other value falls through to the final return.
                MessageDialogButtonType result = _messageDialog.ShowQuestion_Yes_No_PaperKeys(message);

                if (result == MessageDialogButtonType.PaperKeys)
                {
                    // The paper-key choice is signalled to the caller as Some, carrying a
                    // StartPaperKeysException, and not as a login result.
                    return (false, Option.Some((Exception)new StartPaperKeysException(null)));
                }
                else if (result == MessageDialogButtonType.No)
                {
                    // No ends the login quietly with false and None; no further message is shown.
                    return WithoutException(false);
                }
                else if (result == MessageDialogButtonType.Yes)
                {
                    // Yes starts a new attempt one level deeper, keeping isPuk; its result,
                    // including any Some exception, is returned unchanged to every earlier level.
                    return await LaunchLoginProcess(isPuk);                    
                }
            }
            else
            {
                message += Environment.NewLine;
                message += StringHelper.StringGroups.StringGroup_PinAuthentication.TryAgain;

                // The question is the failure text followed by the "try again" line on a new line.
                var result = _messageDialog.ShowQuestion_Yes_No(message);
                // Any answer other than Yes, such as No or closing the dialog, ends the login with
                // false.
                if (result != MessageDialogButtonType.Yes)
                {
                    return WithoutException(false);
                }
                else
                {
                    // The retry's outcome is returned as is, so a success several retries deep
                    // reaches the first caller as true.
                    return await LaunchLoginProcess(isPuk);                    
                }
            }
            // Reached only when the paper-keys dialog returns a button other than PaperKeys, No or
            // Yes.
            return WithoutException(false);
        }        
    }
}
