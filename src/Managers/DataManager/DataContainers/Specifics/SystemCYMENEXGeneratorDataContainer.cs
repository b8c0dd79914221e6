using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    
    /// <summary>
    /// Holds the system CYMENEX generator entity container, resolved from the class factory.
    /// </summary>
    public class SystemCYMENEXGeneratorDataContainer : Base.DataContainerBase, ISystemCYMENEXGeneratorDataContainer
    {
        #region constructors

        public SystemCYMENEXGeneratorDataContainer(IClassFactory classFactory)
        {
            ISystemCYMENEXGeneratorEntityContainer systemCYMENEXGeneratorEntityContainer = classFactory.Containers.EntityContainers.Resolve<ISystemCYMENEXGeneratorEntityContainer>();
            AddEntityContainer(systemCYMENEXGeneratorEntityContainer);
        }

        #endregion

        #region properties

        #endregion

        #region methods

        /// <summary>
        /// Fixed ID shared by every instance; GetContainerID returns the same value.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "SystemCYMENEXGenerator";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();
        }

        /// <summary>
        /// Clears the entity data first, then drops the container. After this the holder has no
        /// entity containers.
        /// </summary>
        public void ClearData()
        {
            var systemCYMENEXGeneratorEntityContainer = GetEntityContainer<ISystemCYMENEXGeneratorEntityContainer>();
            systemCYMENEXGeneratorEntityContainer.ClearData();

            RemoveEntityContainers();
        }

        #endregion

    }
}
