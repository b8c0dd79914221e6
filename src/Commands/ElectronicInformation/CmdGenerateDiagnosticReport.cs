/*
 * Command that asks for confirmation and then generates a diagnostic report for an
 * electronic-information port. Availability depends on a live authorization delegate and on the
 * port parameter supporting debug info. The confirmation dialog comes from the injected dialog
 * factory only when first needed.
 */
using System;

using CLIQAPI.Types.Communication;

using Commands.Base;
using Commands.CmdParameters.ElectronicInformation;

using Interfaces.Actions.ElectronicInformation;
using Interfaces.ClassFactory.Parts;
using Interfaces.Dialogs;

using Strings;
using Types.Dialogs;

namespace Commands.ElectronicInformation
{
    public class CmdGenerateDiagnosticReport : CmdBase
    {
        private readonly IElectronicInformationActions _electronicInformationActions;

        private readonly Func<bool> _authorized;
        /// <summary>
        /// Lazy, so GenerateMessageDialog runs once, on the first execution that passes the check,
        /// and that dialog instance is reused afterwards.
        /// </summary>
        private readonly Lazy<IMessageDialog> _dialogue;
        

        public CmdGenerateDiagnosticReport(
            IElectronicInformationActions electronicInformationActions,
            Func<bool> authorized,
            IClassFactoryDialogs dialogueFactory)
        {
            _electronicInformationActions = electronicInformationActions;

            _authorized = authorized;
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;

            _dialogue = new Lazy<IMessageDialog>(dialogueFactory.GenerateMessageDialog);
        }

        /// <summary>
        /// _authorized is called on every check, so a change in authorization takes effect at once.
        /// The 'as' cast with '?.' makes null or a wrong parameter type return false instead of
        /// throwing.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            return _authorized() && (parameter as CmdParamsShowElectronicInformation)?.DoesSupportDebugInfo == true;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it, and an exception from the report
        /// generation is not returned to the caller.
        /// </summary>
        public async void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            // Only an OK answer continues; any other button ends the command without generating a
            // report.
            if (_dialogue.Value.ShowInformation_OK_Cancel(StringHelper.StringGroups.StringGroup_ElectronicInformation.TimeConsumingWarning) == MessageDialogButtonType.OK)
            {
                var param = (CmdParamsShowElectronicInformation)parameter;
                await _electronicInformationActions.GenerateDiagnosticReportAsync(param.Port);
            }
        }
    }
}
