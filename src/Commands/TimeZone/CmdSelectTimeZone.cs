/*
 * Binds its own handlers to the CmdBase delegate fields in the constructor, so the base class
 * calls OnCanExecute and OnExecute; execution hands off to the time zone actions of the inherited
 * ActionManager without reading the parameter.
 */
using Commands.Base;
using System;

namespace Commands.TimeZone
{
    /// <summary>
    /// Opens the time zone selection; always executable and ignores the parameter.
    /// </summary>
    public class CmdSelectTimeZone : CmdBase
    {
        #region Constructors

        public CmdSelectTimeZone()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            ActionManager.TimeZoneActions.SelectTimeZone();
        }

        #endregion Methods
    }
}
