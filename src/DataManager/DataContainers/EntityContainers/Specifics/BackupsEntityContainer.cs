/*
 * Forwards backup and restore operations to the backups dispatcher of a transceiver that the class
 * factory builds. The transceiver is created on first use and reused by every later call, so
 * building the container does no communication work. Each public method returns the dispatcher's
 * result unchanged, whether that is a Task, a summary, range information or an int. The container
 * keeps no data of its own, which is why ClearData is empty.
 */
namespace DataManager.DataContainers.EntityContainers.Specifics
{
    using System.Threading.Tasks;
    using CustomExceptions;
    using Interfaces.ClassFactory;
    using Interfaces.Communication;
    using Interfaces.DataContainers.EntityContainers.Specifics;
    using Interfaces.Entities.BackupRequests;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.Services.Systems;
    using Types.General;

    public class BackupsEntityContainer : IBackupsEntityContainer
    {
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;


        public BackupsEntityContainer(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        private IClassFactory  ClassFactory => _ClassFactory;

        /// <summary>
        /// Generates the transceiver through ClassFactory.General.Communications only while the
        /// cached field is null. Every later access returns that same instance, so all methods
        /// share one transceiver.
        /// </summary>
        private ITransceiver Transceiver
        {
            get
            {
                if (_Transceiver == null)
                {
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
                }

                return _Transceiver;
            }
        }

        public Task RequestManualBackup(int idInstallation, int idSystem)
        {
            return Transceiver.BackupsDispatcher.RequestManualBackup(idInstallation, idSystem);
        }

        public IBackupRequestsSummary GetBackupRequestsSummary(int idUserInstallation, int idUser)
        {
            return Transceiver.BackupsDispatcher.GetBackupRequestsSummary(idUserInstallation, idUser);
        }

        /// <summary>
        /// The company code, identifier and range bounds are passed through exactly as given;
        /// nothing in this method checks that rangeFrom and rangeTo form a valid range.
        /// </summary>
        public IBackupInformationsRangeInformation GetBackupsInformationRangeByCYMENEX(AACompanyCode aaCode, string cymenex, int rangeFrom, int rangeTo)
        {
            return Transceiver.BackupsDispatcher.GetBackupsInformationRangeByCYMENEX(aaCode, cymenex, rangeFrom, rangeTo);
        }

        public Task RequestRestoreBackup(int idInstallation, string cymenex, int backupInfoID)
        {
            return Transceiver.BackupsDispatcher.RequestRestoreBackup(idInstallation, cymenex, backupInfoID);
        }
        
        public Task CleanManualRestoreRequests(string cymenex)
        {
            return Transceiver.BackupsDispatcher.CleanManualRestoreRequests(cymenex);
        }

        public IRestoreSystemInformation GetRestoringSystemInformation(string cymenex)
        {
            return Transceiver.BackupsDispatcher.GetRestoringSystemInformation(cymenex);
        }

        /// <summary>
        /// Returns the dispatcher's int directly without interpreting it.
        /// </summary>
        public int CancelRestoreSystemBackup(string cymenex)
        {
            return Transceiver.BackupsDispatcher.CancelRestoreSystemBackup(cymenex);
        }

        /// <summary>
        /// Nothing is cached here, so there is nothing to clear; the transceiver stays assigned
        /// after this call.
        /// </summary>
        public void ClearData()
        {
            
        }
    }
}
