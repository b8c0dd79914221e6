/*
 * Keeps the wipe-elements entity container inside one data container whose ID is "WipeElements".
 * The constructor resolves that entity container from the class factory and registers it.
 * ClearData empties its data and then drops all registrations.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{

    public class WipeElementsDataContainer : Base.DataContainerBase, IWipeElementsDataContainer
    {
        #region constructors

        public WipeElementsDataContainer(IClassFactory classFactory)
        {
            IWipeElementsEntityContainer _wipeElementsEntityContainer = classFactory.Containers.EntityContainers.Resolve<IWipeElementsEntityContainer>();
            AddEntityContainer(_wipeElementsEntityContainer);
        }

        #endregion

        #region properties

        #endregion

        #region methods

        /// <summary>
        /// Static, so the ID can be read without an instance; GetContainerID returns this same
        /// string.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "WipeElements";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();
        }
        
        public void ClearData()
        {
            // Fetched and cleared while still registered, because RemoveEntityContainers comes
            // after it.
            var wipeElementsEntityContainer = GetEntityContainer<IWipeElementsEntityContainer>();
            wipeElementsEntityContainer.ClearData();

            RemoveEntityContainers();
        }
        
        #endregion

    }
}
