/*
 * Handles the result of the marking dialog. OnCanExecute accepts SKIP and NOTAPPLICABLE
 * unconditionally and requires a non-empty marking for OK. For OK, the marking must also pass
 * CheckMarking, which allows only printable ASCII. Once accepted, the result and marking are
 * stored as a SetMarkingProgrammingResultParameter and the SetMarking view is closed. An invalid
 * marking shows an error and leaves the view open.
 */
using System;
using System.Windows.Input;
using Commands.Base;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.General;
using ParametersManager.Parameters.Programming;
using Types;
using Commands.CmdParameters.Programming;
using Interfaces.Services.Functionality;
using Interfaces.Services;
using Interfaces.Actions.SystemActions;
using ExceptionUtils;
using Types.Dialogs;
using Strings;
using static Strings.StringHelper.StringGroups;
using Types.Views;
using Types.Programming;

namespace Commands.Programming
{
    public class CmdSetMarking : CmdBase, ICommand
    {
        //  ------------------------------------------------------------------------------------------
        //  Constructors
        //  ------------------------------------------------------------------------------------------

        public CmdSetMarking()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        //  ------------------------------------------------------------------------------------------
        //  Properties
        //  ------------------------------------------------------------------------------------------

        private IInstallationRightsService FunctionalityService
        {
            get
            {
                // The service is resolved through the service manager on every access and is not
                // cached.
                return ClassFactory.Managers.ServiceManager().GetService<IInstallationRightsService>();
            }
        }

        private ISystemContext SystemContext
        {
            get
            {
                // Read on each access, so KeyListActions and CylinderListActions follow whichever
                // system is active at that moment.
                return ApplicationContextService.Systems.OpenedSystems.ActiveSystem;
            }
        }

        private IKeyListActions KeyListActions
        {
            get
            {
                return ClassFactory.Managers.ActionManager().SystemActions(SystemContext).KeyListActions;
            }
        }

        private ICylinderListActions CylinderListActions
        {
            get
            {
                return ClassFactory.Managers.ActionManager().SystemActions(SystemContext).CylinderListActions;
            }
        }
        
        //  ------------------------------------------------------------------------------------------
        //  Methods
        //  ------------------------------------------------------------------------------------------

        private bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            var param = (CmdParamsSetMarking)parameter;

            // SKIP and NOTAPPLICABLE are accepted whatever the marking is, even when it is null or
            // empty.
            if (param.Result == MessageDialogButtonType.SKIP)
            {
                return true;
            }

            if (param.Result == MessageDialogButtonType.NOTAPPLICABLE)
            {
                return true;
            }

            // Only an OK result demands a marking; any other result reaches true.
            if (param.Result == MessageDialogButtonType.OK && string.IsNullOrEmpty(param.Marking))
            {
                return false;
            }

            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            var param = (CmdParamsSetMarking)parameter;

            // OK stores the result and closes the view only when the marking passes CheckMarking.
            // Otherwise the view stays open and an error is shown, so the user can correct the
            // marking.
            if (param.Result == MessageDialogButtonType.OK)
            {
                if (CheckMarking(param.Marking, param.ProgrammingElementType))
                {
                    ClassFactory.Managers.ParameterManager().AddParameter(new SetMarkingProgrammingResultParameter(param.Result, param.Marking));

                    ClassFactory.Managers.MessageManager().Send(new CloseViewMessage(ViewType.SetMarking));
                }
                else
                {
                    // The error text joins several localized strings with line breaks, leaving a
                    // blank line after the first one.
                    var msg = StringGroup_Programming.ThereAreSomeCharactersNotAllowedInTheMarking
                        + Environment.NewLine + Environment.NewLine + StringGroup_Programming.EnterTheCorrectWords
                        + Environment.NewLine + StringGroup_Programming.EnterTheCorrectWords2
                        + Environment.NewLine + StringGroup_Programming.Symbols;
                    MessageDialog.ShowError(msg);
                }
            }
            else
            {
                // Non-OK results are stored with the marking as given, which may be empty, and
                // close the view without validation.
                ClassFactory.Managers.ParameterManager().AddParameter(new SetMarkingProgrammingResultParameter(param.Result, param.Marking));

                ClassFactory.Managers.MessageManager().Send(new CloseViewMessage(ViewType.SetMarking));
            }
        }

        /// <summary>
        /// Accepts only characters with codes 32 to 126, the printable ASCII range from space to
        /// tilde. Example: "Door 12-A" passes, while a tab (9) or "é" (233) fails. An empty string
        /// returns true, but OnCanExecute already rejects an empty marking for OK.
        /// </summary>
        private bool CheckMarking(string marking, ProgrammingElementType elementType)
        {
            try
            {
                foreach (char character in marking.ToCharArray())
                {
                    var code = (int)character;
                    if (code < 32 || code > 126)
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, for instance from a null marking, is logged, shown to the user
                // and treated as an invalid marking.
                GeneralExceptionUtilsFacade.LogException(ex);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
                return false;
            }
        }
    }
}
