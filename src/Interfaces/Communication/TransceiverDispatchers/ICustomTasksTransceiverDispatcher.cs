/*
 * Declares two asynchronous calls on the backup-info list rebuild: one starts it and one reads its
 * state, and both return an IRebuildBackupInfoList.
 */
using System.Threading.Tasks;
using Interfaces.Services.Backups;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface ICustomTasksTransceiverDispatcher
    {
        Task<IRebuildBackupInfoList> GetRebuildingBackInfoListStateAsync();
        
        Task<IRebuildBackupInfoList> StartRebuildingBackupInfoListAsync();
    }
}
