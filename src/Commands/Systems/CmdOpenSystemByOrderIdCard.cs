/*
 * Starts opening a system by order ID through the systems actions. No can-execute predicate is
 * set, and the parameter is ignored.
 */
using System;

namespace Commands.Systems
{
    public class CmdOpenSystemByOrderIdCard : Base.CmdBase
    {
        #region Constructors
        public CmdOpenSystemByOrderIdCard()
        {
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Methods
        public void OnExecute(object parameter)
        {
            ClassFactory.Managers.ActionManager().SystemsActions.BeginOpenSystemByOrderId();
        }
        #endregion
    }
}
