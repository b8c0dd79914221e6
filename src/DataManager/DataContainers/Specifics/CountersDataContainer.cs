/*
 * Data container identified as "Counters" that owns a single installation-counters entity
 * container. The constructor resolves that entity container from the class factory and registers
 * it with the base class. Clearing empties the entity container's data first and then removes the
 * registrations.
 */
namespace DataManager.DataContainers.Specifics
{
    using Interfaces.ClassFactory;
    using Interfaces.DataContainers;
    using Interfaces.DataContainers.EntityContainers.Specifics;
    using Interfaces.DataContainers.Specifics;
    using Managers.DataManager.DataContainers.Base;

    public class CountersDataContainer : DataContainerBase, ICountersDataContainer
    {
        public CountersDataContainer(IClassFactory classFactory)
        {

            var installationCountersEntityContainer = classFactory.Containers.EntityContainers.Resolve<IInstallationCountersEntityContainer>();
            AddEntityContainer<IInstallationCountersEntityContainer>(installationCountersEntityContainer);

        }

        /// <summary>
        /// Static so the ID can be read without an instance; GetContainerID returns the same value.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "Counters";


        }
        public string GetContainerID()
        {
            return GetContainerClassID();
        }



        /// <summary>
        /// The entity container is fetched and cleared before RemoveEntityContainers runs, while it
        /// is still registered under its interface type.
        /// </summary>
        public void ClearData()
        {
            GetEntityContainer<IInstallationCountersEntityContainer>().ClearData();
            RemoveEntityContainers();
        }

    }
}
