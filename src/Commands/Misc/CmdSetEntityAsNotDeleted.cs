/*
 * Command that restores a deleted entity. The parameter must carry both an Item and a
 * SystemContext. After repeating those checks, ExecuteMethod calls SetEntityAsNotDeleted on the
 * entity actions of an IClassFactory resolved from the IoC container.
 */
using System.Windows.Input;
using Commands.Base;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Commands.CmdParameters.Misc;

namespace Commands.Misc
{
	public class CmdSetEntityAsNotDeleted : CmdBase, ICommand
	{
		#region Constructors

		public CmdSetEntityAsNotDeleted()
		{
			_CanExecuteMethod = CanExecuteMethod;
			_ExecuteMethod = ExecuteMethod;
		}

        #endregion

        #region Methods

        public bool CanExecuteMethod(object parameter)
		{
            if (parameter == null)
			{
				return false;
			}

			var p = (CmdParamsSetEntityAsNotDeleted)parameter;

            if(p == null)
            {
                return false;
            }

            // Both Item and SystemContext are passed on to the entity actions, so either being
            // null disables the command.
            if(p.Item == null)
            {
                return false;
            }

            if(p.SystemContext == null)
            {
                return false;
            }

			return true;
		}
		public void ExecuteMethod(object parameter)
		{
			if (!CanExecuteMethod(parameter))
			{
				return;
			}

			var p = (CmdParamsSetEntityAsNotDeleted) parameter;
            IClassFactory iClassFactory = IoCContainer.IoC.Resolve<IClassFactory>();
            iClassFactory.Managers.ActionManager().EntityActions.SetEntityAsNotDeleted(p.SystemContext, p.Item);
		}

        #endregion Methods
    }
}
