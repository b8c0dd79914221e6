using System;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Security;
using CustomExceptions.Certificates;
using CustomExceptions.Certificates.Base;
using CustomExceptions.General;
using CustomExceptions.Online.Base;
using CustomExceptions.Online.Communication;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using MessagesManager.Messages.AAKey;
using MessagesManager.Messages.General;
using MessagesManager.Messages.UserAuthentication;
using WebServiceCaller = Utilities.WebServiceCaller;

namespace TransceiverUtils.Exceptions
{
    /// <summary>
    /// Static helpers that map exceptions and fault codes from online service calls into the
    /// application's own exceptions and decide whether a call may be retried.
    /// </summary>
    public static class OnlineExceptionUtils
    {
        /// <summary>
        /// Must be assigned before any member below is used; every lazy property dereferences it.
        /// </summary>
        public static IClassFactory ClassFactory;

        private static ISecurityTokenActions _SecurityTokenActions;
        private static IApplicationContextService _ApplicationContextService;
        private static IServiceManager _ServiceManager;
        private static ILoggerService _Logger;
        private static IMessageManager _MessageManager;
        /// <summary>
        /// Shared across calls: set by the re-authentication handlers and read by fault codes 138
        /// and 148, so a true left here lets a later call skip re-authentication.
        /// </summary>
        private static bool _Result;

        /// <summary>
        /// The cached services below are created on first use and never reset; these lazy getters
        /// have no locking.
        /// </summary>
        private static IMessageManager MessageManager
        {
            get
            {
                if (_MessageManager == null)
                {
                    _MessageManager = ClassFactory.Managers.MessageManager();
                }
                return _MessageManager;
            }
        }

        private static IServiceManager ServiceManager
        {
            get
            {
                if (_ServiceManager == null)
                {
                    _ServiceManager = ClassFactory.Managers.ServiceManager();
                }
                return _ServiceManager;
            }
        }

        private static ILoggerService Logger
        {
            get
            {
                if (_Logger == null)
                {
                    _Logger = ServiceManager.GetService<ILoggerService>();
                }
                return _Logger;
            }
        }

        private static ISecurityTokenActions SecurityTokenActions
        {
            get
            {
                if (_SecurityTokenActions == null)
                {
                    _SecurityTokenActions = ClassFactory.Managers.ActionManager().SecurityTokenActions;
                }
                return _SecurityTokenActions;
            }
        }

        private static IApplicationContextService ApplicationContextService
        {
            get
            {
                if (_ApplicationContextService == null)
                {
                    // Resolves the service manager from the factory directly rather than through
                    // the cached ServiceManager property.
                    _ApplicationContextService = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
                }
                return _ApplicationContextService;
            }
        }

        /// <summary>
        ///     HandleOnlineExceptions special exceptios that can happend in Online Services.
        ///     This method will throw the correct exception for the App to catch, or return silently if there is
        ///     no more action to take with the exception.
        /// </summary>
        /// <param name="e">Exception that has been thrown by the Online Service call</param>
        /// 
        public static void HandleOnlineExceptions(Exception e)
        {
            // Every recognised exception is rethrown as an application exception inside this try,
            // so the catch below sees all of them and throws them on.
            try
            {
                // Online exceptions are already application errors and pass through unchanged.
                if (e is OnlineException)
                {
                    throw e;
                }

                if (e is GeneralKeyChangedException)
                {
                    throw new GeneralKeyChangedException();
                }

                // Any InvalidOperationException is treated as a missing or invalid client
                // certificate, including ones not raised by certificate handling.
                if (e is InvalidOperationException)
                {
                    throw new CertificateClientCertificateNotFoundOrNotValidException(e);
                }

                if (e is SecurityNegotiationException)
                {
                    throw new CertificateClientAndServerNotAuthenticatedException(e);
                }

                if (e is CertificateException)
                {
                    throw new CertificateClientAndServerNotAuthenticatedException(e);
                }

                // Checked before CommunicationException, because EndpointNotFoundException,
                // ServerTooBusyException and ProtocolException all derive from it and would
                // otherwise fall into the generic branch.
                if (e is EndpointNotFoundException)
                {
                    throw new ServiceEndpointCannotBeConnectedException(e);
                }

                if (e is ServerTooBusyException)
                {
                    throw new ServiceEndpointCannotBeConnectedException(e);
                }

                if (e is System.Net.WebException)
                {
                    throw new OnlineServiceWebException(e.Message, e);
                }

                if (e is ProtocolException)
                {
                    throw new OnlineProtocolException(e.Message, e);
                }

                if (e is TimeoutException)
                {
                    throw new OnlineTimeOutCallException(e);
                }

                // Kept last because it is the base of the more specific WCF exceptions above.
                if (e is CommunicationException)
                {
                    throw new OnlineComunicationException(e);
                }
            }
            catch (Exception ex)
            {
                // Authentication failures are rethrown without an inner exception and without
                // sending the internet-check message.
                if (ex is CertificateClientAndServerNotAuthenticatedException)
                {
                    throw new CertificateClientAndServerNotAuthenticatedException(null);
                }

                // Every other mapped exception, online ones included, triggers an internet-check
                // message and is thrown on as its mapped type.
                MessageManager.Send(new InternetNeedToBeCkechedMessage());
                throw;
            }
        }

        /// <summary>
        ///     HandleRetryFaults Method to handle faults that need a retry. If fault is not a retry one, it
        ///     returns false so in that case the fault will be propagated.
        /// </summary>
        /// <param name="faultCode">int fault code that has been catch</param>
        /// <param name="wsCaller">WebServiceCaller Web Service caller instance</param>
        /// <returns>bool true if the fault is a retry one, false if it is not</returns>
        public static bool HandleRetryFaults(int faultCode, WebServiceCaller wsCaller)
        {
            // Returns true only when the caller should repeat the call; false lets the fault
            // propagate.
            Logger.LogInfo("HandleRetryFaults faultCode: "+faultCode);
            switch (faultCode)
            {
                // Code 147: refreshes the access token with the stored refresh token and retries
                // with a reset attempt counter.
                case 147:
                    if (!wsCaller.CanTry())
                    {
                        return false;
                    }

                    if (!SecurityTokenActions.RefreshAccessToken(ApplicationContextService.Session.RefreshToken, ApplicationContextService.Installation.CurrentInstallation.AACompanyCode))
                    {
                        return false;
                    }

                    wsCaller.Reset();
                    return true;
                
                // Codes 138 and 148: limits the caller to one more try, then asks the user to sign
                // in again unless a previous sign-in is still recorded in _Result.
                case 138:
                case 148:
                    if (!wsCaller.CanTry())
                    {
                        return false;
                    }

                    wsCaller.SetOneTry();
                    // A true left by an earlier sign-in is returned without being cleared, so
                    // later faults keep retrying without a fresh sign-in until the flow below
                    // resets it.
                    if (_Result)
                    {
                        return _Result;
                    }

                    WaitForAnAuthenticationEvent();

                    if (!_Result)
                    {
                        return false;
                    }

                    // Clears the flag so the next 138 or 148 fault asks for a new sign-in.
                    if (_Result)
                    {
                        _Result = false;
                    }

                    wsCaller.Reset();
                    return true;

                // Code 2067 ends the process after the error dialog; the return after Kill is only
                // there to satisfy the compiler.
                case 2067: //Key is not the same
                    ClassFactory.Dialogs.GenerateMessageDialog().ShowError("An unrecoverable error has been detected with the Key.\nPlease, check that the key is the correct one and start again.\nThe application will stop now.");
                    Process.GetCurrentProcess().Kill();
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        ///     WaitForAnAuthenticationEvent This method waits for the authentication of the user.
        /// </summary>
        private static void WaitForAnAuthenticationEvent()
        {
            // Handlers are subscribed before the sign-in starts so an authentication or cancel
            // message sent during ReAuthenticateUser is not missed, and they are removed
            // afterwards so repeated waits do not stack them.
            MessageManager.Subscribe<UserAuthenticatedMessage>(OnUserReAuthenticated);
            MessageManager.Subscribe<AAKeyAuthenticationCanceledMessage>(OnAAKeyAuthenticationCanceled);

            // The return value overwrites whatever the message handlers set during the call.
            _Result = SecurityTokenActions.ReAuthenticateUser();

            MessageManager.Unsubscribe<UserAuthenticatedMessage>(OnUserReAuthenticated);
            MessageManager.Unsubscribe<AAKeyAuthenticationCanceledMessage>(OnAAKeyAuthenticationCanceled);
        }

        /// <summary>
        ///     HandleRetryExceptions Method to handle Exceptions that need a retry. If fault is not a retry one, it
        ///     returns false so in that case the fault will be propagated.
        /// </summary>
        /// <param name="e">Exception that has been thrown</param>
        /// <param name="wsCaller">WebServiceCaller that hold the Session Information</param>
        /// <returns>false if the fault is not a retry one.</returns>
        public static bool HandleRetryExceptions(Exception e, WebServiceCaller wsCaller)
        {
            // Only ServerTooBusyException is retried, and only while the caller still has tries
            // left.
            return e is ServerTooBusyException && wsCaller.CanTry();
        }

        private static void OnUserReAuthenticated(UserAuthenticatedMessage msg)
        {
            _Result = true;
            SecurityTokenActions.IsWaiting = false;
        }
        private static void OnAAKeyAuthenticationCanceled(AAKeyAuthenticationCanceledMessage msg)
        {
            _Result = false;
            SecurityTokenActions.IsWaiting = false;
        }
    }
}
