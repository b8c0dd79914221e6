/*
 * Reads one field of a system and publishes the result as a SystemGetFieldMessage. The parameter's
 * ID packs the installation ID and the system ID into one string, and OnExecute splits it before
 * calling the systems actions.
 */
using Commands.CmdParameters.Fields;
using Interfaces.Actions;
using Interfaces.Commands;
using Interfaces.GetFieldResults;
using IoCContainer;
using Messages.Systems;
using System;
using System.Windows.Input;

namespace Commands.Systems
{
    public class CmdGetSystemField : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdGetSystemField()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            ICmdParamsGetEntityField cmdParamsFieldGet = (CmdParamsGetEntityField)parameter;

            if (cmdParamsFieldGet == null) return false;
            // The ID format itself is not checked here; only an empty ID and an IDField of zero or
            // less are refused.
            if (cmdParamsFieldGet.ID == String.Empty) return false;
            if (cmdParamsFieldGet.IDField <= 0) return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            ICmdParamsGetEntityField cmdParamsFieldGet = (CmdParamsGetEntityField)parameter;
            IActionManager actionManager = IoC.Resolve<IActionManager>();

            // ID must read "installation;system". For "3;42", index is 1, idInstallation parses
            // "3", and id parses the 2 characters after the semicolon, "42".
            int index = cmdParamsFieldGet.ID.IndexOf(";");

            int idInstallation = int.Parse(cmdParamsFieldGet.ID.Substring(0, index));
            int id = int.Parse(cmdParamsFieldGet.ID.Substring(index + 1,
                (cmdParamsFieldGet.ID.Length - (index + 1))));

            IGetSystemFieldResult system = actionManager.SystemsActions.GetSystemField(
                idInstallation, id, cmdParamsFieldGet.IDField);

            MessageManager.Process(new SystemGetFieldMessage(system));

            /// <summary>Added this method so that the action can take precedence over the listener.</summary>
            ElapseTime();
        }

        /// <summary>
        /// Counts through one hundred million iterations that do nothing, holding the calling
        /// thread until the loop ends.
        /// </summary>
        private void ElapseTime()
        {
            for (long i = 0; i <= 99999999L; i++)
            { }
        }
        #endregion
    }
}
