/*
 * Keeps the customers entity container inside one data container whose ID is "Customers". The
 * constructor resolves that entity container from the class factory and registers it. ClearData
 * empties it and then removes the registrations.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    public class CustomersDataContainer : Base.DataContainerBase, ICustomersDataContainer
    {

        #region constructors

        public CustomersDataContainer(IClassFactory classFactory)
        {
            ICustomersEntityContainer customersEntityContainer = classFactory.Containers.EntityContainers.Resolve<ICustomersEntityContainer>();
            AddEntityContainer(customersEntityContainer);
        }

        #endregion

        #region properties

        #endregion

        #region methods

        /// <summary>
        /// Static, so it can be read without an instance; GetContainerID returns this same string.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "Customers";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();
        }

        public void ClearData()
        {
            // The clear runs while the container is still registered, before
            // RemoveEntityContainers.
            var customersEntityContainer = GetEntityContainer<ICustomersEntityContainer>();
            customersEntityContainer.ClearData();

            RemoveEntityContainers();
        }

        #endregion

    }
}
