/*
 * Declares backup calls: a summary of backup requests per user, manual backup requests, ranged
 * backup listings by company code and CYMENEX, restore requests, and reading, cleaning and
 * cancelling restores by CYMENEX.
 */
using System.Threading.Tasks;
using Interfaces.Entities.BackupRequests;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Systems;
using OnlineSOs.Misc;
using Types.General;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
	public interface IBackupsEntityContainer
	{
		void ClearData();
		IBackupRequestsSummary GetBackupRequestsSummary(int idUserInstallation, int idUser);
		Task RequestManualBackup(int idInstallation, int idSystem);
		IBackupInformationsRangeInformation GetBackupsInformationRangeByCYMENEX(AACompanyCode aaCode, string cymenex, int rangeFrom, int rangeTo);
		/// <summary>
		/// Requests a restore of the given backup for the system identified by its CYMENEX.
		/// </summary>
		Task RequestRestoreBackup(int idInstallation, string cymenex, int backupInfoID);
		Task CleanManualRestoreRequests(string cymenex);
		IRestoreSystemInformation GetRestoringSystemInformation(string cymenex);
		/// <summary>
		/// Cancelling a restore returns an int, whereas the other restore calls return tasks or
		/// information objects.
		/// </summary>
		int CancelRestoreSystemBackup(string cymenex);
	}
}
