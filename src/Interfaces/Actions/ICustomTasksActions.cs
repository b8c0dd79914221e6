/*
 * Declares two awaited calls that return the state of the backup info list rebuild: one queries
 * that state and the other starts a rebuild.
 */
using System.Threading.Tasks;
using Interfaces.Services.Backups;

namespace Interfaces.Actions
{
    public interface ICustomTasksActions
    {
        Task<IRebuildBackupInfoList> GetRebuildingBackInfoListStateAsync();
        Task<IRebuildBackupInfoList> StartRebuildingBackupInfoListAsync();
    }
}
