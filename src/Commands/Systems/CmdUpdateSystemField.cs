/*
 * Saves a change to a single system field. The "module;installation" ID is split into two integers
 * and passed, together with the field number and both values, to UpdateSystemFieldAsync. The
 * change is refused when the ID is empty, the field number is not positive, or the new value
 * equals the old one.
 */
using Commands.CmdParameters.Fields;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.Systems;
using System;
using Commands.Base;

namespace Commands.Systems
{
	public class CmdUpdateSystemField : CmdBase
	{
		public CmdUpdateSystemField()
		{
			_CanExecuteMethod  = OnCanExecute;
			_ExecuteMethod     = OnExecute;
		}

		#region Commands
		public bool OnCanExecute(object parameter)
		{
			// --> Warning: This function must not directly execute any code

			ICmdParamsUpdateEntityField cmdParams = (CmdParamsUpdateEntityField)parameter;

			if(cmdParams == null)
				return false;
			if(cmdParams.ID == string.Empty)
				return false;
			if(cmdParams.IDField <= 0)
				return false;
			// The two values are compared with == as declared on the parameters. Unlike
			// CmdUpdateCustomerField, no field gets a special comparison.
			if(cmdParams.NewValue == cmdParams.OldValue)
				return false;

			return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

			ICmdParamsUpdateEntityField cmdParams = (CmdParamsUpdateEntityField)parameter;

			// The ID must contain ";" with an integer on each side. For example, "7;90" gives
			// index 1, IDModule 7 and IDInstallation 90.
			int  index        = cmdParams.ID.IndexOf(";");
			int IDModule      = int.Parse(cmdParams.ID.Substring(0, index));
			int IDInstallation= int.Parse(cmdParams.ID.Substring(index + 1, cmdParams.ID.Length - (index + 1)));

			// The entity is cast to ISystem, so the parameters must carry a system here.
			ActionManager.SystemsActions.UpdateSystemFieldAsync((ISystem)cmdParams.Entity, IDModule, IDInstallation, cmdParams.IDField, cmdParams.OldValue, cmdParams.NewValue);
		}
		

		#endregion

	}
}
