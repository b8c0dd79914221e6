/*
 * Command that saves a changed PD setup field of the local computer. It requires old and new
 * values that differ, then regenerates the local PD setup options through the customization
 * service. It writes the parsed value into LocalPDSettings and saves that field for the current
 * computer.
 */
using System;
using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Actions;
using Types.PDList;
using Interfaces.Commands;
using Messages = MessagesManager.Messages;

namespace Commands.PDList
{
	public class CmdUpdatePDSetupField : CmdBase, ICommand
	{
		#region Constructors

		public CmdUpdatePDSetupField()
		{
            _CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

		#endregion Constructors

		#region Methods

		public bool OnCanExecute(object parameter) 
		{
            var p = (CmdParamsUpdateEntityField)parameter;

            if(p.NewValue == null)
            {
                return false;
            }
    
            if(p.OldValue == null)
            {
                return false;
            }

             if(p.NewValue == p.OldValue) 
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
            var p = (CmdParamsUpdateEntityField)parameter;
            int value = 0;
            ClassFactory.Services.Customization.GenerateComputerSetupOptionsLocalPD();

            // Field 1 is the port. The new value is a string whose second space-separated token is
            // parsed, so "Port 3" gives 3; a string without a space makes the index throw
            // IndexOutOfRangeException.
            if(p.IDField == 1)
            {
                value = int.Parse(((string)p.NewValue).Split(' ')[1]);
                ApplicationContextService.LocalPDSettings.Port = value;
            }

            if(p.IDField == 2)
            {
                // Field 2 is the speed; NewValue must be a boxed int, or the cast throws
                // InvalidCastException.
                value = (int)p.NewValue;
                ApplicationContextService.LocalPDSettings.Speed = value;
            }

            ActionManager.SetupOptionsActions.SaveComputerSetupOptionsFieldAsync(ApplicationContextService.Computer.IDComputer, p.IDField, value); // IDPDSetupOptions != IDComputer  -> But PDSetupOptions is no Entity yet.
 
        }

		#endregion
	}
}
