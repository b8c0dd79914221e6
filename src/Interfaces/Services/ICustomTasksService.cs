/*
 * Starts rebuilding the backup info list and reads its state, both returning the same
 * IRebuildBackupInfoList type.
 */
using System.Threading.Tasks;
using Optional;
using Optional.Collections;
using Types;

namespace Interfaces.Services
{
    using Backups;

    public interface ICustomTasksService
    {
        Task<IRebuildBackupInfoList> GetRebuildingBackInfoListStateAsync();

        Task<IRebuildBackupInfoList> StartRebuildingBackupInfoListAsync();
    }
}
