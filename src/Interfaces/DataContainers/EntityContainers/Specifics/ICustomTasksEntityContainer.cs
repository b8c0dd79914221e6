/*
 * Starts a rebuild of the backup info list and reads its state; both calls return
 * IRebuildBackupInfoList.
 */
using Interfaces.Services.Backups;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface ICustomTasksEntityContainer
    {
        Task<IRebuildBackupInfoList> GetRebuildingBackInfoListStateAsync();

        Task<IRebuildBackupInfoList> StartRebuildingBackupInfoListAsync();

        void ClearData();
    }
}
