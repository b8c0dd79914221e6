/*
 * Command that loads one PD setup field. It splits the parameter's ID into a computer id and a PD
 * list item id, then asks the setup options actions for the field named by IDField. The result is
 * processed as a PDSetupGetFieldMessage before ElapseTime runs.
 */
using System;
using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Actions;
using Messages.PDList;
using Interfaces.GetFieldResults;
using Interfaces.Commands;

namespace Commands.PDList
{
	public class CmdGetPDSetupField: CmdBase, ICommand
	{
		#region Constructors

		public CmdGetPDSetupField()
		{
            _CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

		#endregion Constructors

		#region Methods

		public bool OnCanExecute(object parameter) 
		{
            var p = (CmdParamsGetEntityField)parameter;

            if (p == null) 
            {
                return false;
            }

            if (p.ID == string.Empty)
            {
                return false;
            }

            // Field ids must be positive; zero or a negative IDField disables the command.
            if (p.IDField <= 0)
            {
                return false;
            }

            return true;
		}

		public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false)
            {
                return;
            }
            var p = (CmdParamsGetEntityField)parameter;
            var iActionManager = IoCContainer.IoC.Resolve<IActionManager>();

            // IDPDSetupOptions
            int indexSeparator = p.ID.IndexOf(";");
            // The ID has the form computer id, semicolon, item id: "12;34" gives indexSeparator 2,
            // idIDComputer 12 and idPDListItem 34. Without a semicolon, IndexOf returns -1 and
            // Substring throws ArgumentOutOfRangeException; a non-numeric part makes int.Parse
            // throw FormatException.
            int idIDComputer = int.Parse(p.ID.Substring(0, indexSeparator));
            int idPDListItem = int.Parse(p.ID.Substring(indexSeparator + 1, p.ID.Length - (indexSeparator + 1)));

            IGetPDSetupFieldResult getPDSetupFieldResult = iActionManager.SetupOptionsActions.GetPDSetupField(idIDComputer, idPDListItem, p.IDField);
            MessageManager.Process(new PDSetupGetFieldMessage(getPDSetupFieldResult));

            ElapseTime(); // Simulate remote service -> If windows is loaded to fast the field seems like not to be pressed
        }

        private void ElapseTime()
        {
            for (long i = 0; i <= 99999999; i++)
            {
                // Simulate remote service -> If windows is loaded to fast the field seems like not to be pressed
            }
        }

		#endregion
	}
}
