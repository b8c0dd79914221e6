/*
 * Command that shows the card of a person name. It needs a parameter with a non-null PersonName,
 * and calls ShowPersonNameCard on the person actions of an IActionManager resolved from the IoC
 * container. The name is passed as IPersonName, together with the person type and mode.
 */
using System.Windows.Input;
using Commands.Base;
using Interfaces.Actions;
using Interfaces.Entities.Misc;
using Commands.CmdParameters.Lists.Persons;

namespace Commands.Persons
{
	public class CmdShowPersonNameInfoCard : CmdBase, ICommand
	{
		#region Constructors

		public CmdShowPersonNameInfoCard() 
		{ 
			_CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

		#endregion

		#region Methods

		public bool OnCanExecute(object parameter)
        {
            if(parameter == null)
            {
                return false;
            }

			// Only null is rejected above; a parameter of another type makes this cast throw.
			var p = (CmdParamShowPersonNameInfoCard)parameter;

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

            var p = (CmdParamShowPersonNameInfoCard)parameter;
            IoCContainer.IoC.Resolve<IActionManager>().PersonActions.ShowPersonNameCard(p.GetPersonName<IPersonName>(), p.PersonType, p.Mode);
		}

		#endregion
	}
}
