/*
 * Keeps the AAKeys entity container inside one data container whose ID is the fixed string
 * "AAKeys". The constructor resolves that entity container from the class factory and registers
 * it. ClearData empties it and then drops every registered container.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    
    public class AAKeysDataContainer : Base.DataContainerBase, IAAKeysDataContainer
    {
        #region construstors

        public AAKeysDataContainer(IClassFactory classFactory)
        {
            IAAKeysEntityContainer _aaKeysEntityContainer = classFactory.Containers.EntityContainers.Resolve<IAAKeysEntityContainer>();
            AddEntityContainer(_aaKeysEntityContainer);
        }

        #endregion

        #region properties

        #endregion

        #region methods

        /// <summary>
        /// Static, so the ID can be read without an instance. GetContainerID returns the same
        /// string.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "AAKeys";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();
        }

        public void ClearData()
        {
            // The container is fetched and cleared while it is still registered, because
            // RemoveEntityContainers runs only afterwards.
            var aaKeysEntityContainer = GetEntityContainer<IAAKeysEntityContainer>();
            aaKeysEntityContainer.ClearData();

            RemoveEntityContainers();
        }

        #endregion

    }
}
