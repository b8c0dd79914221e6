using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Services.Backups;

namespace Actions.CustomTasks
{
    /// <summary>
    /// The backup info list rebuild, passed on to the custom tasks service.
    /// </summary>
    public class CustomTasksActions : ViewActionsBase, ICustomTasksActions
    {
        public CustomTasksActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public Task<IRebuildBackupInfoList> GetRebuildingBackInfoListStateAsync()
        {
            return GetService<ICustomTasksService>().GetRebuildingBackInfoListStateAsync();
        }

        public Task<IRebuildBackupInfoList> StartRebuildingBackupInfoListAsync()
        {
            return GetService<ICustomTasksService>().StartRebuildingBackupInfoListAsync();
        }
    }
}
