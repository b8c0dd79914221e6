/*
 * Aborts a running programming or wipe operation and closes its view. The parameter is either a
 * ProgrammingActionType or a WipeActionType. _IsAborted is set when an abort starts and disables
 * the command until a ThreadAbortedProgramMessage or ThreadAbortedWipeMessage handler runs; that
 * handler closes the view, clears the flag and unsubscribes itself. During programming, a stored
 * ShowProgrammingCardParameter flagged as a replacement or paper-keys process turns the abort into
 * an application shutdown request. Subscription programming and paper-keys wiping close their view
 * at once, without waiting for a thread message.
 */
using System;
using System.Windows.Input;
using Commands.Base;
using ParametersManager.Parameters.Programming;
using Types;
using Types.Programming;
using Types.Views;
using MessagesManager.Messages.Programming;
using Types.Dialogs;
using Commands.CmdParameters.Programming;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.General;
using Strings;

namespace Commands.Programming
{
    public class CmdAbortProgrammingAndCloseCard : CmdBase, ICommand
    {
        /// <summary>
        /// Set when an abort starts and cleared when the matching thread-aborted handler runs.
        /// While it is set, OnCanExecute refuses every parameter.
        /// </summary>
        private bool _IsAborted = false;
        public CmdAbortProgrammingAndCloseCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        /// <summary>
        /// A parameter of any other type passes both checks and yields true. Example:
        /// ProgrammingActionType.Manual gives false, WipeActionType.Manual gives false and
        /// WipeActionType.PaperKeys gives true.
        /// </summary>
        private bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            if (_IsAborted)
            {
                return false;
            }

            if (parameter is ProgrammingActionType)
            {
                // Subscription and the other abortable types fall through to the wipe check and
                // then to true. PaperKeys, LixemRepair and Manual programming cannot be aborted by
                // this command.
                switch ((ProgrammingActionType)parameter)
                {
                    case ProgrammingActionType.KeyOrSmartDecoder:
                    case ProgrammingActionType.Cylinders:
                    case ProgrammingActionType.EmergencyKeyOrPinceOrSmartKeyFob:
                    case ProgrammingActionType.Subscription:
                        break;
                    case ProgrammingActionType.PaperKeys:
                    case ProgrammingActionType.LixemRepair:
                    case ProgrammingActionType.Manual:
                        return false;
                    default:
                        break;
                }
            }

            if (parameter is WipeActionType)
            {
                if ((WipeActionType)parameter == WipeActionType.Manual)
                {
                    return false;
                }
            }

            return true;
        }

        private void OnExecute(object parameter)
        {
            // Execute can be invoked without a preceding CanExecute call, so the guard is repeated
            // here.
            if (!OnCanExecute(parameter))
            {
                return;
            }

            if (parameter is ProgrammingActionType)
            {
                _IsAborted = true;

                if (ParameterManager.ExistsParameter<ShowProgrammingCardParameter>())
                {
                    var param = ParameterManager.GetParameter<ShowProgrammingCardParameter>();

                    // The parameter just read is added back to the parameter manager before its
                    // process flags are tested.
                    ParameterManager.AddParameter(param);

                    // A replacement or paper-keys process does not close the card. The abort
                    // requests an application shutdown and skips the rest of the method.
                    if (param.IsReplacementProcess || param.IsPaperKeysProcess)
                    {
                        MessageManager.Process(new RequestApplicationShutdownMessage(true));
                        return;
                    }
                }

                switch ((ProgrammingActionType)parameter)
                {
                    // Subscription closes the card right after the removal message is processed
                    // and does not subscribe to a thread-aborted message.
                    case ProgrammingActionType.Subscription:
                        MessageManager.Process(new ElementIsRemovedMessage(true));
                        MessageManager.Send(new CloseViewMessage(ViewType.ProgrammingCard));

                        break;

                    default:
                        _IsAborted = true;
                        // The subscription comes before the removal message is processed, so an
                        // abort notification raised during that processing still reaches
                        // OnThreadAbortedProgram, which then closes the card.
                        MessageManager.Subscribe<ThreadAbortedProgramMessage>(OnThreadAbortedProgram);
                        MessageManager.Process(new ElementIsRemovedMessage(true));

                        break;
                }
            }

            if (parameter is WipeActionType)
            {
                // Wiping paper keys closes its view directly. Every other wipe action waits for
                // ThreadAbortedWipeMessage.
                if ((WipeActionType)parameter == WipeActionType.PaperKeys)
                {
                    MessageManager.Send(new CloseViewMessage(ViewType.WipePaperKeys));
                }
                else
                {
                    _IsAborted = true;
                    MessageManager.Subscribe<ThreadAbortedWipeMessage>(OnThreadAbortedWipe);
                    MessageManager.Process(new ElementIsRemovedWipingMessage(true));
                }
            }
        }

        /// <summary>
        /// Closes the wipe view, re-enables the command and unsubscribes itself, so each abort
        /// yields a single close.
        /// </summary>
        private void OnThreadAbortedWipe(ThreadAbortedWipeMessage msg)
        {
            MessageManager.Send(new CloseViewMessage(ViewType.WipePaperKeys));
            _IsAborted = false;
            MessageManager.Unsubscribe<ThreadAbortedWipeMessage>(OnThreadAbortedWipe);
        }

        /// <summary>
        /// Does for programming what OnThreadAbortedWipe does for wiping: closes the card, clears
        /// _IsAborted and unsubscribes itself.
        /// </summary>
        private void OnThreadAbortedProgram(ThreadAbortedProgramMessage msg)
        {
            MessageManager.Send(new CloseViewMessage(ViewType.ProgrammingCard));
            _IsAborted = false;
            MessageManager.Unsubscribe<ThreadAbortedProgramMessage>(OnThreadAbortedProgram);
        }
    }
}
