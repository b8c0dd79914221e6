using System;
using System.Windows.Input;

namespace Commands.Systems
{
    /// <summary>
    /// Instances this command to generate the PIN codes sheet (other name for Id Card)
    /// </summary>
    public class CmdGeneratePINCodesSheet : Base.CmdBase, ICommand
    {
        #region Constructors
        /// <summary>
        /// The sheet is built from the ID card fetched by the action, so no parameter is needed.
        /// </summary>
        public CmdGeneratePINCodesSheet()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands

        /// <summary>
        /// Determines whether this <see cref="CmdGeneratePINCodesSheet"/> can execute based on the specified parameter.
        /// </summary>
        /// <param name="parameter">The generic parameters for this command.</param>
        /// <returns>
        ///   <c>true</c> if this instance can execute; otherwise, <c>false</c>.
        /// </returns>
        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">The generic parameters for this command.</param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The parameter is ignored.
            ActionManager.SystemIDCardActions.GetIDCardAndCallGeneratePINCodeSheet();
        }
        #endregion
    }
}
