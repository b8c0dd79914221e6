/*
 * Wraps another programming logic with failure handling for each item type. Each method awaits the
 * inner call and, on any exception, logs it, shows its message, and then sends message manager
 * messages to end programming and close the programming card. Replacement AA key failures also
 * request an application shutdown. Electronic key and C key failures on BLE setup instead reset
 * the card to ReadyToProgramming and send a restart message, leaving the card open. No exception
 * is rethrown, so callers always see a completed task.
 */
using System;
using System.Threading.Tasks;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CustomExceptions.Online.Programming;
using CustomExceptions.Online.SecureServer.Multicommand;
using CustomExceptions.Programming.Base;
using ExceptionUtils;
using Interfaces.Services;
using Interfaces.Managers;
using MessagesManager.Messages.Cylinder;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ElectronicKey;
using MessagesManager.Messages.General;
using MessagesManager.Messages.Programming;
using Types.Programming;
using Types.Views;

namespace ViewModels.ProgrammingCard.Logic
{
    internal class ExceptionHandlingProgrammingLogic : IProgrammingLogic
    {
        /// <summary>
        /// The service delegates are used only on failure paths, to fetch the current entity for
        /// the update messages.
        /// </summary>
        public readonly VMSimpleProgrammingCard _vmSimpleProgrammingCard;
        public readonly IMessageManager _messageManager;
        public readonly Func<IElectronicKeysService> _electronicKeysService;
        public readonly Func<ICylindersService> _cylindersService;
        /// <summary>
        /// The wrapped logic that does the real work; every method forwards to it.
        /// </summary>
        private readonly IProgrammingLogic _defaultProgrammingLogic;
        public ExceptionHandlingProgrammingLogic(VMSimpleProgrammingCard vmSimpleProgrammingCard, IMessageManager messageManager, Func<IElectronicKeysService> electronicKeysService, Func<ICylindersService> cylindersService, IProgrammingLogic defaultProgrammingLogic)
        {
            _vmSimpleProgrammingCard = vmSimpleProgrammingCard;
            _messageManager = messageManager;
            _electronicKeysService = electronicKeysService;
            _cylindersService = cylindersService;
            _defaultProgrammingLogic = defaultProgrammingLogic;
        }

        public async Task ProgramReplacementAAKey()
        {
            try
            {
                await _defaultProgrammingLogic.ProgramReplacementAAKey();
            }
            catch (Exception exception)
            {
                // After logging and showing the error, replacement key failures end programming,
                // close the card and then ask the application to shut down.
                GeneralExceptionUtilsFacade.LogException(exception);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(exception);
                EndCurrentProgramming();
                CloseCurrentView();
                RequestApplicationShutdown();
            }
        }

        public async Task ProgramReplacementAAKeyForPaperKeys()
        {
            try
            {
                await _defaultProgrammingLogic.ProgramReplacementAAKeyForPaperKeys();
            }
            catch (Exception exception)
            {
                // Same handling as the plain replacement key, including the shutdown request.
                GeneralExceptionUtilsFacade.LogException(exception);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(exception);
                EndCurrentProgramming();
                CloseCurrentView();
                RequestApplicationShutdown();
            }
        }

        public async Task ProgramAAKey()
        {
            try
            {
                await _defaultProgrammingLogic.ProgramAAKey();
            }
            catch (Exception exception)
            {
                // Unlike the replacement variants, AA key failures end programming and close the
                // card but do not request a shutdown.
                GeneralExceptionUtilsFacade.LogException(exception);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(exception);
                EndCurrentProgramming();
                CloseCurrentView();
            }
        }

        public async Task ProgramRKey()
        {
            try
            {
                await _defaultProgrammingLogic.ProgramRKey();
            }
            catch (Exception exception)
            {
                GeneralExceptionUtilsFacade.LogException(exception);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(exception);
                EndCurrentProgramming();
                CloseCurrentView();
            }
        }

        public async Task ProgramElectronicKey()
        {
            try
            {
                await _defaultProgrammingLogic.ProgramElectronicKey();
            }
            catch (Exception exception)
            {
                // Starts on the end-and-close path; only the BLE errors below clear it.
                bool shouldEndCurrentProgrammingAndCloseView = true;

                // The original exception is logged before any substitution, so the log keeps the
                // specific secure-server or response-length error.
                GeneralExceptionUtilsFacade.LogException(exception);

                // These three error types are replaced by a ProgrammingBaseException built with
                // null, so the user is shown that type's message instead.
                if (exception is OnlineSecureServerNotAllCommandsExecutedException)
                    exception = new ProgrammingBaseException(null);

                if (exception is OnlineSecureServerNotAllCommandResultsAreOKException)
                    exception = new ProgrammingBaseException(null);
                if (exception is CLIQAPIQueryAndResponseResponseDataLengthNotValidException)
                    exception = new ProgrammingBaseException(null);

                GeneralExceptionUtilsFacade.ShowExceptionMessage(exception);

                // On a BLE setup error the card returns to ReadyToProgramming and a restart
                // message is sent, instead of ending programming and closing the view.
                if (exception is OnlineProgrammingErrorSettingBLEException || exception is OnlineProgrammingErrorSettingBLEToNormalKeyException)
                {
                    _vmSimpleProgrammingCard.SetProgrammingState(ProgrammingActionType.ReadyToProgramming);
                    shouldEndCurrentProgrammingAndCloseView = false;
                    _messageManager.Send(new RestartProgrammingActionMessage());
                }

                if (shouldEndCurrentProgrammingAndCloseView)
                {
                    // The key is reloaded by ElementID and sent as updated before programming
                    // ends, so listeners get its current stored state even though programming
                    // failed.
                    SendElectronicKeyUpdatedMessage();
                    EndCurrentProgramming();
                    CloseCurrentView();
                }
            }
        }

        public async Task ProgramCylinder()
        {
            try
            {
                await _defaultProgrammingLogic.ProgramCylinder();
            }
            catch (Exception exception)
            {
                GeneralExceptionUtilsFacade.LogException(exception);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(exception);
                // Cylinder failures likewise reload the cylinder by ElementID and send it as
                // updated before ending programming and closing the card.
                SendCylinderUpdatedMessage();
                EndCurrentProgramming();
                CloseCurrentView();
            }
        }

        public async Task ProgramCKey()
        {
            try
            {
                await _defaultProgrammingLogic.ProgramCKey();
            }
            catch (Exception exception)
            {
                // On this path the C key is not reloaded and no exception is substituted; only the
                // BLE check can keep the card open.
                GeneralExceptionUtilsFacade.LogException(exception);
                bool shouldEndCurrentProgrammingAndCloseView = true;

                GeneralExceptionUtilsFacade.ShowExceptionMessage(exception);
                if (exception is OnlineProgrammingErrorSettingBLEException || exception is OnlineProgrammingErrorSettingBLEToNormalKeyException)
                {
                    _vmSimpleProgrammingCard.SetProgrammingState(ProgrammingActionType.ReadyToProgramming);
                    shouldEndCurrentProgrammingAndCloseView = false;
                    _messageManager.Send(new RestartProgrammingActionMessage());
                }

                if (shouldEndCurrentProgrammingAndCloseView)
                {
                    EndCurrentProgramming();
                    CloseCurrentView();
                }
            }
        }

        public async Task ProgramRemotePD()
        {
            try
            {
                await _defaultProgrammingLogic.ProgramRemotePD();
            }
            catch (Exception exception)
            {
                // Remote PD failures take the plain path: log, show, end programming, close the
                // card.
                GeneralExceptionUtilsFacade.LogException(exception);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(exception);
                EndCurrentProgramming();
                CloseCurrentView();
            }
        }

        /// <summary>
        /// These helpers only send messages; what ending, closing or shutdown does is up to their
        /// receivers.
        /// </summary>
        private void EndCurrentProgramming()
        {
            _messageManager.Send(new EndProgrammingMessage(true));
        }

        private void CloseCurrentView()
        {
            _messageManager.Send(new CloseViewMessage(ViewType.ProgrammingCard));
        }

        private void SendElectronicKeyUpdatedMessage()
        {
            // The service delegate is invoked at failure time, so the key is read fresh by
            // ElementID; false is passed to the message as given.
            Interfaces.Entities.Systems.IElectronicKey ek = _electronicKeysService().GetElectronicKeyByID(_vmSimpleProgrammingCard.ElementID);
            _messageManager.Send(new ElectronicKeyUpdatedMessage(ek, false));
        }

        private void SendCylinderUpdatedMessage()
        {
            Interfaces.Entities.Systems.Cylinders.ICylinder cylinder = _cylindersService().GetCylinderByID(_vmSimpleProgrammingCard.ElementID);
            _messageManager.Send(new CylinderUpdatedMessage(cylinder));
        }

        private void RequestApplicationShutdown()
        {
            _messageManager.Send(new RequestApplicationShutdownMessage(true));
        }
    }
}
