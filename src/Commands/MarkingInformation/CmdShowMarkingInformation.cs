/*
 * Command that shows the marking information through the action manager; the constructor hands
 * OnCanExecute and OnExecute to CmdBase, and since OnCanExecute returns true for any parameter,
 * OnExecute always forwards the call.
 */
using System.Windows.Input;
using Commands.Base;

namespace Commands.MarkingInformation
{
	public class CmdShowMarkingInformation : CmdBase, ICommand
	{
		#region Constructors

		public CmdShowMarkingInformation()
		{
			_CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

		#endregion

		#region Methods

        private bool OnCanExecute(object parameter)
        {
			return true;
        }
		private void OnExecute(object parameter)
		{
			if (!OnCanExecute(parameter))
			{
				return;
			}

            ClassFactory.Managers.ActionManager().MarkingInformationActions.ShowMarkingInformation();
		}

		#endregion
	}
}
