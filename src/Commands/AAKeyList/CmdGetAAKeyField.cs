using System;
using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Actions;
using Interfaces.Commands;
using Interfaces.GetFieldResults;
using IoCContainer;
using MessagesManager;
using Messages.AAKeyList;
using Optional;
using Strings;

namespace Commands.AAKeyList
{
    /// <summary>
    /// Commad to get a field of an AAKey.
    /// </summary>
    public class CmdGetAAKeyField : CmdBase, ICommand
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdGetAAKeyField command.
        /// </summary>
        public CmdGetAAKeyField()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Evaluates if the command can be executed.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>Returns true if the command can be executed, otherwise false.</returns>
        public bool OnCanExecute(object parameter)
        {
            // A wrong parameter type throws InvalidCastException; null passes the cast and is
            // rejected next.
            ICmdParamsGetEntityField p = (CmdParamsGetEntityField)parameter;

            if (p == null)
                return false;

            // Only an exactly empty ID is refused. A null ID passes here and then throws in
            // IndexOf.
            if (p.ID == string.Empty)
                return false;

            if (p.IDField <= 0)
                return false;

            return true;
        }

        /// <summary>
        /// Executes the get AAKey field process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsGetEntityField.</param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            ICmdParamsGetEntityField p = (CmdParamsGetEntityField)parameter;

            IActionManager aManager = IoC.Resolve<IActionManager>();

            // The ID has the form "installation;key". For example, "12;345" gives installation 12
            // and key 345.
            int idx = p.ID.IndexOf(";");
            // Without a ';', idx is -1 and Substring throws. A non-numeric part throws
            // FormatException.
            int idInstallation = int.Parse(p.ID.Substring(0, idx));
            int idAAKey = int.Parse(p.ID.Substring(idx + 1, p.ID.Length - (idx + 1)));
            
            IGetAAKeyFieldResult fieldResult = aManager.AAKeysActions.GetAAKeyField(idInstallation, idAAKey, p.IDField);
            // Process is used here rather than Send.
            MessageManager.Process(new AAKeyGetFieldMessage(fieldResult));

            // This busy-waits about 100 million iterations on the calling thread.
            ElapseTime();
        }

        /// <summary>
        /// This method consumes time.
        /// </summary>
        private void ElapseTime()
        {
            for (long i = 0; i <= 99999999; i++) { }
        }
        #endregion
    }
}
