/*
 * Command that saves a person name and closes its card. With a non-null PersonName, it calls
 * UpdatePersonNameAndCloseCard on the person actions of the base ActionManager, passing the name
 * and person type.
 */
using System.Windows.Input;
using Commands.Base;
using Interfaces.Actions;
using Commands.CmdParameters.Lists.Persons;

namespace Commands.Persons
{
	public class CmdUpdatePersonNameAndCloseCard : CmdBase, ICommand
	{
		#region Constructors

		public CmdUpdatePersonNameAndCloseCard(IActionManager actionManager) 
		{ 
			_CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

		#endregion

		#region Methods

		public bool OnCanExecute(object parameter)
        {
            // A null parameter casts to null and is rejected below; a parameter of another type
            // throws InvalidCastException.
            var p = (CmdParamsUpdatePersonNameAndCloseCard)parameter;

            if(p == null)
            {
                return false;
            }

            if(p.PersonName == null)
            {
                return false;
            }

            return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
            {
                return;
            }

            var p = (CmdParamsUpdatePersonNameAndCloseCard)parameter;
            ActionManager.PersonActions.UpdatePersonNameAndCloseCard(p.PersonName, p.PersonType);
		}

		#endregion
	}
}
