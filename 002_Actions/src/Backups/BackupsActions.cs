using System;
using System.Threading.Tasks;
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

        public Task RequestManualBackup(ISystem system)
        {
            return Service.RequestManualBackup(system.Ref_IDInstallation, system.ID);
        }

        /// <summary>
        /// The configuration's automatic backup start is set to the time picked under the picker's
        /// id, which the settings shown hear of.
        /// </summary>
        public void ChangeStartBackupTime(TimeSpan dateTime, string id)
        {
            IConfigurationDataAutomaticBackupSettings automaticBackup = GetService<IConfigurationService>().ConfigurationData.AutomaticBackups;
            SetConfigurationDataAutomaticBackupSettingsAsync(automaticBackup, (int)AutomaticBackupConfigurationField.Time, automaticBackup.StartAutomaticBackupsTime, dateTime);
            MessageManager.Send(new StartBackupTimeChangedMessage(dateTime, id));
        }

        /// <summary>
        /// The configuration's automatic backup end is set to the time picked under the picker's id.
        /// </summary>
        public void ChangeFinishBackupTime(TimeSpan dateTime, string id)
        {
            IConfigurationDataAutomaticBackupSettings automaticBackup = GetService<IConfigurationService>().ConfigurationData.AutomaticBackups;
            SetConfigurationDataAutomaticBackupSettingsAsync(automaticBackup, (int)AutomaticBackupConfigurationField.TimeIntervalForCLIQBackup, automaticBackup.EndAutomaticBackupsTime, dateTime);
            MessageManager.Send(new EndBackupTimeChangedMessage(dateTime, id));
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
                await Service.RequestRestoreBackup(idInstallation, cymenex, backupInfoID);
            }
        }

        public IRestoreSystemInformation GetRestoringSystemInformation(string cymenex)
        {
            return Service.GetRestoringSystemInformation(cymenex);
        }

        public void CancelRestoreSystemBackup(string cymenex)
        {
            Service.CancelRestoreSystemBackup(cymenex);
        }
    }
}
