using System;
using System.Threading.Tasks;
using ExceptionUtils;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.BackupRequests;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ConfigurationService;
using Interfaces.Services.Systems;
using MessagesManager.Messages.Systems;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;

namespace Actions.Backups
{
    /// <summary>
    /// Backup and restore requests, passed on to the backups service.
    /// </summary>
    public class BackupsActions : ViewActionsBase, IBackupsActions
    {
        public BackupsActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        private IBackupsService Service => GetService<IBackupsService>();

        /// <summary>
        /// The commands do not wait for their requests: a request the server refuses is told here,
        /// as the other actions show a refused request, and the program goes on.
        /// </summary>
        private static async Task Told(Func<Task> request)
        {
            try
            {
                await request();
            }
            catch (Exception exception)
            {
                GeneralExceptionUtilsFacade.HandleGeneralExceptions(exception);
            }
        }

        public Task RequestManualBackup(ISystem system)
        {
            return Told(() => Service.RequestManualBackup(system.Ref_IDInstallation, system.ID));
        }

        /// <summary>
        /// The configuration's automatic backup start is set to the time picked under the picker's
        /// id, which the settings shown hear of.
        /// </summary>
        public void ChangeStartBackupTime(TimeSpan dateTime, string id)
        {
            ChangeBackupTime(AutomaticBackupConfigurationField.Time, s => s.StartAutomaticBackupsTime, dateTime, time => MessageManager.Send(new StartBackupTimeChangedMessage(time, id)));
        }

        /// <summary>
        /// The configuration's automatic backup end is set to the time picked under the picker's id.
        /// </summary>
        public void ChangeFinishBackupTime(TimeSpan dateTime, string id)
        {
            ChangeBackupTime(AutomaticBackupConfigurationField.TimeIntervalForCLIQBackup, s => s.EndAutomaticBackupsTime, dateTime, time => MessageManager.Send(new EndBackupTimeChangedMessage(time, id)));
        }

        /// <summary>
        /// The time picked is shown while it is written; a read or a write the server refuses is
        /// told, and the time shown is put back to the one stored, as the cards' field edits are.
        /// </summary>
        private async void ChangeBackupTime(AutomaticBackupConfigurationField field, Func<IConfigurationDataAutomaticBackupSettings, TimeSpan> stored,
            TimeSpan picked, Action<TimeSpan> show)
        {
            TimeSpan? shown = null;
            try
            {
                IConfigurationDataAutomaticBackupSettings automaticBackup = GetService<IConfigurationService>().ConfigurationData.AutomaticBackups;
                shown = stored(automaticBackup);
                show(picked);
                automaticBackup.RecordVersion = await GetService<IConfigurationService>()
                    .SetConfigurationDataAutomaticBackupSettingsAsync(automaticBackup.RecordVersion, (int)field, shown.Value, picked);
            }
            catch (Exception exception)
            {
                if (shown.HasValue)
                    show(shown.Value);
                GeneralExceptionUtilsFacade.HandleGeneralExceptions(exception);
            }
        }

        public async void SetConfigurationDataAutomaticBackupSettingsAsync(IConfigurationDataAutomaticBackupSettings automaticBackup, int idField,
            object oldValue, object newValue)
        {
            automaticBackup.RecordVersion = await GetService<IConfigurationService>()
                .SetConfigurationDataAutomaticBackupSettingsAsync(automaticBackup.RecordVersion, idField, oldValue, newValue);
        }

        public IBackupRequestsSummary GetBackupStatus(int IDInstallation, int IDUser)
        {
            return Service.GetBackupStatus(IDInstallation, IDUser);
        }

        public async Task RequestRestoreBackup(int idInstallation, string cymenex, int backupInfoID, IJob job)
        {
            // The job started by the command ends when the request does, even when it fails.
            using (job)
            {
                await Told(() => Service.RequestRestoreBackup(idInstallation, cymenex, backupInfoID));
            }
        }

        public IRestoreSystemInformation GetRestoringSystemInformation(string cymenex)
        {
            return Service.GetRestoringSystemInformation(cymenex);
        }

        public void CancelRestoreSystemBackup(string cymenex)
        {
            _ = Told(() => Task.FromResult(Service.CancelRestoreSystemBackup(cymenex)));
        }
    }
}
