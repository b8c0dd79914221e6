using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Actions;
using Interfaces.Commands;
using Interfaces.GetFieldResults;
using IoCContainer;
using Messages.KeyList;
using System;
using System.Windows.Input;
namespace Commands.KeyList
{
	public class CmdGetKeyGroupField : CmdBase, ICommand
	{
		public CmdGetKeyGroupField()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			ICmdParamsGetEntityField cmdParamsGetEntityField = (CmdParamsGetEntityField)parameter;
			// The ID must be non-empty and the field number positive; a null ID is not rejected
			// here.
			return !(cmdParamsGetEntityField == null) && !(cmdParamsGetEntityField.ID == string.Empty) && cmdParamsGetEntityField.IDField > 0;
		}
		public void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			ICmdParamsGetEntityField cmdParamsGetEntityField = (CmdParamsGetEntityField)parameter;
			IActionManager actionManager = IoC.Resolve<IActionManager>();
			// The ID is expected to hold ";"-separated numbers. Without a ";" IndexOf returns -1
			// and Substring(0, -1) throws.
			int separatorIndex = cmdParamsGetEntityField.ID.IndexOf(";");
			int sysId = int.Parse(cmdParamsGetEntityField.ID.Substring(0, separatorIndex));
			// Takes everything after the ";" as one number. For "5;7" parentId is 7, and the text
			// after the ";" must be a single integer or int.Parse throws.
			int parentId = int.Parse(cmdParamsGetEntityField.ID.Substring(separatorIndex + 1, cmdParamsGetEntityField.ID.Length - (separatorIndex + 1)));
			// Starts one character later but asks for the same length, which reaches past the end
			// of the string unless the length works out.
			int itemID = int.Parse(cmdParamsGetEntityField.ID.Substring(separatorIndex + 2, cmdParamsGetEntityField.ID.Length - (separatorIndex + 1)));
			IGetKeyGroupFieldResult getKeyGroupFieldResult = actionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).KeyGroupsActions.GetKeyGroupField(sysId, parentId, itemID, cmdParamsGetEntityField.IDField);
			MessageManager.Process<KeyGroupGetFieldMessage>(new KeyGroupGetFieldMessage(getKeyGroupFieldResult));
			this.ElapseTime();
		}
		private void ElapseTime()
		{
			// Busy loop of about 100 million iterations that blocks the calling thread for a while
			// after the result message is sent.
			for (long i = 0L; i <= 99999999L; i += 1L)
			{
			}
		}
	}
}
