/*
 * Keeps the resellers entity container inside one data container whose ID is "Resellers". The
 * constructor resolves that entity container from the class factory and registers it. ClearData
 * empties it and then drops the registrations.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    public class ResellersDataContainer : Base.DataContainerBase, IResellersDataContainer
    {

        #region constructors

        public ResellersDataContainer(IClassFactory classFactory)
        {
            IResellersEntityContainer resellersEntityContainer = classFactory.Containers.EntityContainers.Resolve<IResellersEntityContainer>();
            AddEntityContainer(resellersEntityContainer);
        }

        #endregion

        #region properties

        #endregion

        #region methods

        /// <summary>
        /// Static, so the ID can be read without an instance; GetContainerID returns the same
        /// value.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "Resellers";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();
        }

        public void ClearData()
        {
            // Cleared before removal, while the typed lookup still finds the container.
            var resellersEntityContainer = GetEntityContainer<IResellersEntityContainer>();
            resellersEntityContainer.ClearData();

            RemoveEntityContainers();
        }

        #endregion

    }
}
