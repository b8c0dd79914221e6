using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Services.Backups;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's CustomTasksDispatcher.
    /// </summary>
    public class CustomTasksEntityContainer : TransceiverEntityContainer, ICustomTasksEntityContainer
    {
        public CustomTasksEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public Task<IRebuildBackupInfoList> GetRebuildingBackInfoListStateAsync()
        {
            return Transceiver.CustomTasksDispatcher.GetRebuildingBackInfoListStateAsync();
        }

        public Task<IRebuildBackupInfoList> StartRebuildingBackupInfoListAsync()
        {
            return Transceiver.CustomTasksDispatcher.StartRebuildingBackupInfoListAsync();
        }
    }
}
