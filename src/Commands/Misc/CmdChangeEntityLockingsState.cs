/*
 * Command that changes the locking state of a set of entity lockings. The parameter must be a
 * CmdParamsChangeEntityLockingsState with a non-null EntityLockings. OnExecute repeats that check,
 * then passes the collection to the entity actions of an IClassFactory resolved from the IoC
 * container.
 */
using System.Windows.Input;
using Commands.Base;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Commands.CmdParameters.Misc;

namespace Commands.Misc
{
	public class CmdChangeEntityLockingsState : CmdBase, ICommand
	{
		#region Constructors

		public CmdChangeEntityLockingsState()
		{
			_CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

        #endregion

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            // A parameter of another type makes this cast throw InvalidCastException instead of
            // returning false.
            var p = (CmdParamsChangeEntityLockingsState)parameter;

            if (p == null)
            {
                return false;
            }

            if(p.EntityLockings == null)
            {
                return false;
            }

            return true;
        }
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            var p = (CmdParamsChangeEntityLockingsState)parameter;
            IClassFactory iClassFactory = IoCContainer.IoC.Resolve<IClassFactory>();

            iClassFactory.Managers.ActionManager().EntityActions.ChangeEntityLockingsState(p.EntityLockings);
        }

        #endregion Methods

    }
}
