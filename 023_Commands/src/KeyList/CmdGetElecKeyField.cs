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
	public class CmdGetElecKeyField : CmdBase, ICommand
	{
		public CmdGetElecKeyField()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			ICmdParamsGetEntityField cmdParamsGetEntityField = (CmdParamsGetEntityField)parameter;
			// Same validation as the key group field command: non-empty ID and a positive field
			// number.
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
			// The ID is parsed at offsets from the first ";" only, so the format of the ID string
			// decides whether each parse succeeds.
			int separatorIndex = cmdParamsGetEntityField.ID.IndexOf(";");
			int sysId = int.Parse(cmdParamsGetEntityField.ID.Substring(0, separatorIndex));
			// For "5;7" parentId is 7; any further text after the ";" makes int.Parse throw.
			int parentId = int.Parse(cmdParamsGetEntityField.ID.Substring(separatorIndex + 1, cmdParamsGetEntityField.ID.Length - (separatorIndex + 1)));
			int grpId = int.Parse(cmdParamsGetEntityField.ID.Substring(separatorIndex + 2, cmdParamsGetEntityField.ID.Length - (separatorIndex + 1)));
			// Each later offset keeps the same length as the parentId substring, so every extra
			// shift needs a longer string to stay in range.
			int itemID = int.Parse(cmdParamsGetEntityField.ID.Substring(separatorIndex + 3, cmdParamsGetEntityField.ID.Length - (separatorIndex + 1)));
			IGetElecKeyFieldResult getElecKeyFieldResult = actionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).ElectronicKeysActions.GetElecKeyField(sysId, parentId, grpId, itemID, cmdParamsGetEntityField.IDField);
			MessageManager.Process<ElecKeyGetFieldMessage>(new ElecKeyGetFieldMessage(getElecKeyFieldResult));
			this.ElapseTime();
		}
		private void ElapseTime()
		{
			// Busy-wait of about 100 million iterations on the caller's thread.
			for (long i = 0L; i <= 99999999L; i += 1L)
			{
			}
		}
	}
}
