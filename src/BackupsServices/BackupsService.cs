/*
 * Exposes backup status, manual backup and restore requests, and ranges of backup information as a
 * service by passing each call straight to a backups entity container. The container and the
 * service manager are resolved lazily through the class factory on first use and cached in fields.
 * No call reaches the data layer until a method that needs the container runs. The task-returning
 * methods hand back the container's task unawaited.
 */
using System.Threading.Tasks;
using DataModel.BackupRequests;
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.BackupRequests;
using Interfaces.Entities.EntityRanges;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.Systems;
using Types.General;

namespace BackupsServices
{
    public class BackupsService : IBackupsService
    {
        #region class variables

        /// <summary>
        /// Set only by the constructor; both lazy properties read it, so a null factory makes their
        /// first use throw.
        /// </summary>
        private IClassFactory _ClassFactory;
        private IServiceManager _ServiceManager;
        private IBackupsEntityContainer _Container;

        #endregion

        #region construction

        public BackupsService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        #endregion

        #region internal properties

        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }
        private IServiceManager ServiceManager
        {
            get
            {
                if (_ServiceManager == null)
                {
                    _ServiceManager = ClassFactory.Managers.ServiceManager();
                }
                return _ServiceManager;
            }
        }
        private IBackupsEntityContainer Container
        {
            get
            {
                if (_Container == null)
                {
                    // Asks the data manager for the backups data container, treats it as a general
                    // IDataContainer to fetch its backups entity container, and caches that, so
                    // the lookup runs once per service instance.
                    _Container = ((IDataContainer)_ClassFactory.Managers.DataManager().GetDataContainer<IBackupsDataContainer>()).GetEntityContainer<IBackupsEntityContainer>();
                }
                return _Container;
            }
        }

        #endregion


        public IBackupRequestsSummary GetBackupStatus(int IDInstallation, int IDUser)
        {
            IBackupRequestsSummary result = new BackupRequestsSummary();

            // The summary for this installation and user is whatever the container returns.
            result = Container.GetBackupRequestsSummary(IDInstallation, IDUser);

            return result;
        }

        public Task RequestManualBackup(int idInstallation, int idSystem)
        {
            // Not awaited here, so any failure surfaces to whoever awaits the returned task.
            return Container.RequestManualBackup(idInstallation, idSystem);
        }

        public IBackupInformationsRangeInformation GetBackupsInformationRangeByCYMENEX(AACompanyCode aaCode, string cymenex, int rangeFrom, int rangeTo)
        {
            // The range bounds are passed through without checks in this method.
            return Container.GetBackupsInformationRangeByCYMENEX(aaCode,cymenex,rangeFrom,rangeTo);
        }

        public Task RequestRestoreBackup(int idInstallation, string cymenex, int backupInfoID)
        {
            return Container.RequestRestoreBackup(idInstallation, cymenex,backupInfoID);
        }

        public Task CleanManualRestoreRequests(string cymenex)
        {
            return Container.CleanManualRestoreRequests(cymenex);
        }

        public IRestoreSystemInformation GetRestoringSystemInformation(string cymenex)
        {
            return Container.GetRestoringSystemInformation(cymenex);
        }

        public int CancelRestoreSystemBackup(string cymenex)
        {
            return Container.CancelRestoreSystemBackup(cymenex);
        }
    }
}
