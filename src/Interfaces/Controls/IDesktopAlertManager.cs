/*
 * Declares showing and closing desktop alerts for refreshing a list, publishing systems and
 * backing up systems. Each show call has a matching close, and the refresh alert carries a command
 * with an optional parameter.
 */
using System.Collections.Generic;
using Interfaces.Entities.BackupRequests;
using System.Windows.Input;

namespace Interfaces.Controls
{
	public interface IDesktopAlertManager
	{
		void ShowRefreshListAlert(ICommand command, object commandParam = null);
		void CloseRefreshListAlert();
		void ShowPublishSystemAlert(List<Entities.PublishingRequests.IPublishingRequest> publishRequestList);
		void ClosePublishSystemAlert();
		void ShowBackupSystemAlert(List<IBackupRequest> backupRequestList);
		void CloseBackupSystemAlert();
	}
}
