/*
 * Deletes the selected electronic key and, for Mechatronic and Cliq systems, the selected key
 * group, through the active system's actions. While a key delete, CLIQ programming-data update or
 * firmware-and-tag update job is running, the deletion is deferred. In that case the parameter is
 * kept and the command subscribes once to ElectronicKeyUpdatedEndMessage. The handler
 * unsubscribes, runs DeleteKey with the kept parameter and clears the subscription flag.
 * ExecuteTaskMethod and DeleteKey carry the same delete steps for each system type.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.KeyList;
using MessagesManager.Messages.ElectronicKey;
using System;
using System.Threading.Tasks;
using Types.General;
namespace Commands.KeyList
{
	public class CmdDeleteSelectedKeys : CmdBase
	{
		/// <summary>
		/// Parameter kept for a deferred delete; a later deferred call overwrites it, so only the
		/// last one is deleted when the message arrives.
		/// </summary>
		private object _Parameter;
		/// <summary>
		/// Keeps repeated deferrals from adding more than one subscription to
		/// ElectronicKeyUpdatedEndMessage.
		/// </summary>
		private bool _AlreadySubscribed;
		public CmdDeleteSelectedKeys()
		{
			this._CanExecuteMethod = new Predicate<object>(this.CanExecuteMethod);
			this._ExecuteTaskMethod = new CmdBase.TaskMethod(this.ExecuteTaskMethod);
			this._JobType = JobType.CmdDeleteSelectedKeys;
		}
		public bool CanExecuteMethod(object parameter)
		{
			if (parameter == null)
			{
				return false;
			}
			CmdParamsDeleteSelectedKeys cmdParamsDeleteSelectedKeys = (CmdParamsDeleteSelectedKeys)parameter;
			// A missing SystemContext falls back to true and so blocks the command, as does an
			// imported system; for example, IsAnySelected true with IsImported false gives true.
			return cmdParamsDeleteSelectedKeys.IsAnySelected && !(cmdParamsDeleteSelectedKeys.SystemContext?.System.IsImported ?? true);
		}
		public async Task ExecuteTaskMethod(object parameter)
		{
			if (!this.CanExecuteMethod(parameter))
			{
				return;
			}
			if (JobManager.ExistJobByType(JobType.CmdDeleteElectronicKey) || JobManager.ExistJobByType(JobType.CmdUpdateCLIQAPIProgIDData) || JobManager.ExistJobByType(JobType.CmdUpdateElectronicKeyFirmworkAndTag))
			{
				this._Parameter = parameter;
				if (!this._AlreadySubscribed)
				{
					this._AlreadySubscribed = true;
					MessageManager.Subscribe<ElectronicKeyUpdatedEndMessage>(new Action<ElectronicKeyUpdatedEndMessage>(this.OnElectronicKeyUpdated));
				}
			}
			else
			{
				CmdParamsDeleteSelectedKeys param = (CmdParamsDeleteSelectedKeys)parameter;
				// SimplexMechatronic deletes only the key; Mechatronic and Cliq delete the key
				// first and then the group, each only when its id has a value.
				if (param.SystemContext.System.SystemType == Types.Entities.Systems.SystemType.SimplexMechatronic)
				{
					await ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).ElectronicKeysActions.DeleteElectronicKeyAsync(param.Key.Value);
				}
				if (param.SystemContext.System.SystemType == Types.Entities.Systems.SystemType.Mechatronic || param.SystemContext.System.SystemType == Types.Entities.Systems.SystemType.Cliq)
				{
					if (param.Key.HasValue)
					{
						await ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).ElectronicKeysActions.DeleteElectronicKeyAsync(param.Key.Value);
					}
					if (param.GroupId.HasValue)
					{
						await ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).KeyGroupsActions.DeleteKeyGroupAsync(param.GroupId.Value);
					}
				}
			}
		}
		private async void OnElectronicKeyUpdated(ElectronicKeyUpdatedEndMessage msg)
		{
			// Unsubscribing first means this handler runs once per subscription, even if more
			// key-update messages follow.
			MessageManager.Unsubscribe<ElectronicKeyUpdatedEndMessage>(new Action<ElectronicKeyUpdatedEndMessage>(this.OnElectronicKeyUpdated));
			await this.DeleteKey();
			this._AlreadySubscribed = false;
		}
		private async Task DeleteKey()
		{
			CmdParamsDeleteSelectedKeys param = (CmdParamsDeleteSelectedKeys)this._Parameter;
			if (param.SystemContext.System.SystemType == Types.Entities.Systems.SystemType.SimplexMechatronic)
			{
				await ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).ElectronicKeysActions.DeleteElectronicKeyAsync(param.Key.Value);
			}
			if (param.SystemContext.System.SystemType == Types.Entities.Systems.SystemType.Mechatronic || param.SystemContext.System.SystemType == Types.Entities.Systems.SystemType.Cliq)
			{
				if (param.Key.HasValue)
				{
					await ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).ElectronicKeysActions.DeleteElectronicKeyAsync(param.Key.Value);
				}
				if (param.GroupId.HasValue)
				{
					await ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).KeyGroupsActions.DeleteKeyGroupAsync(param.GroupId.Value);
				}
			}
		}
	}
}
