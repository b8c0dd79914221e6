/*
 * Keeps the custom-tasks entity container inside one data container whose ID is "CustomTasks". The
 * constructor resolves that entity container from the class factory and registers it. ClearData
 * clears it and then drops all registrations.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    
    public class CustomTasksDataContainer : Base.DataContainerBase, ICustomTasksDataContainer
    {


        #region constructors

        public CustomTasksDataContainer(IClassFactory classFactory)
        {
            ICustomTasksEntityContainer customTasksEntityContainer = classFactory.Containers.EntityContainers.Resolve<ICustomTasksEntityContainer>();
            AddEntityContainer(customTasksEntityContainer);
        }

        #endregion

        #region properties


        #endregion

        #region methods

        /// <summary>
        /// Static, so the ID is available without an instance; GetContainerID wraps it for
        /// interface callers.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "CustomTasks";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();
        }

        public void ClearData()
        {
            // Fetched by type and cleared before RemoveEntityContainers, because after removal the
            // lookup has nothing to return.
            var customTasksEntityContainer = GetEntityContainer<ICustomTasksEntityContainer>();
            customTasksEntityContainer.ClearData();
            
            RemoveEntityContainers();
        }
        
        #endregion


    }


}
