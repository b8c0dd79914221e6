/*
 * Registers data containers with the data manager taken from the class factory. For each container
 * interface, it resolves an instance through the factory's data-container part and adds it under
 * that same interface type. One method registers a fixed set with no conditions. The other adds
 * three more containers unless the installation is a field station.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers.Specifics;
using Interfaces.Managers;
using System.Diagnostics.CodeAnalysis;
using Types.General;

namespace Heimdal.Utils
{
    /// <summary>
    /// Code coverage tools skip this class.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class DefaultDataContainersLoader
    {
        /// <summary>
        /// Each of the fourteen calls passes the interface as the explicit type argument, so the
        /// container is registered under that interface rather than under its concrete type. Each
        /// container is resolved and added in turn, in the listed order.
        /// </summary>
        public static void LoadDefaultDataContainers(IClassFactory classFactory)
        {
            // The manager and the container resolver come from the same factory, so the registered
            // instances are the ones that factory supplies.
            IDataManager dataManager = classFactory.Managers.DataManager();
            Interfaces.ClassFactory.Parts.IClassFactoryDataContainers classFactoryDataContainers = classFactory.Containers.DataContainers;

            dataManager.AddDataContainer<ICountersDataContainer>(classFactoryDataContainers.ResolveDataContainer<ICountersDataContainer>());
            dataManager.AddDataContainer<IMiscDataContainer>(classFactoryDataContainers.ResolveDataContainer<IMiscDataContainer>());
            dataManager.AddDataContainer<IUsersDataContainer>(classFactoryDataContainers.ResolveDataContainer<IUsersDataContainer>());
            dataManager.AddDataContainer<ICustomizationDataContainer>(classFactoryDataContainers.ResolveDataContainer<ICustomizationDataContainer>());
            dataManager.AddDataContainer<IKeyManagementDataContainer>(classFactoryDataContainers.ResolveDataContainer<IKeyManagementDataContainer>());
            dataManager.AddDataContainer<IBrandingCodesDataContainer>(classFactoryDataContainers.ResolveDataContainer<IBrandingCodesDataContainer>());
            dataManager.AddDataContainer<ICustomersDataContainer>(classFactoryDataContainers.ResolveDataContainer<ICustomersDataContainer>());
            dataManager.AddDataContainer<IResellersDataContainer>(classFactoryDataContainers.ResolveDataContainer<IResellersDataContainer>());
            dataManager.AddDataContainer<ISystemCYMENEXGeneratorDataContainer>(classFactoryDataContainers.ResolveDataContainer<ISystemCYMENEXGeneratorDataContainer>());
            dataManager.AddDataContainer<IStatisticsDataContainer>(classFactoryDataContainers.ResolveDataContainer<IStatisticsDataContainer>());
            dataManager.AddDataContainer<IAuditEventsDataContainer>(classFactoryDataContainers.ResolveDataContainer<IAuditEventsDataContainer>());
            dataManager.AddDataContainer<IPublishingDataContainer>(classFactoryDataContainers.ResolveDataContainer<IPublishingDataContainer>());
            dataManager.AddDataContainer<IBackupsDataContainer>(classFactoryDataContainers.ResolveDataContainer<IBackupsDataContainer>());
            dataManager.AddDataContainer<ICustomTasksDataContainer>(classFactoryDataContainers.ResolveDataContainer<ICustomTasksDataContainer>());
            
        }

        /// <summary>
        /// Adds the installation-dependent containers to the data manager of the factory passed in.
        /// </summary>
        public static void LoadSpecificsDataContainers(IClassFactory classFactory, InstallationType installationType)
        {
            IDataManager dataManager = classFactory.Managers.DataManager();
            Interfaces.ClassFactory.Parts.IClassFactoryDataContainers classFactoryDataContainers = classFactory.Containers.DataContainers;

            // Every installation type other than FieldStation gets the
            // IElectronicProductsDataContainer, IAAKeysDataContainer and
            // IWipeElementsDataContainer registrations. For FieldStation, nothing is added.
            if (installationType != InstallationType.FieldStation)
            {
                dataManager.AddDataContainer<IElectronicProductsDataContainer>(classFactoryDataContainers.ResolveDataContainer<IElectronicProductsDataContainer>());
                dataManager.AddDataContainer<IAAKeysDataContainer>(classFactoryDataContainers.ResolveDataContainer<IAAKeysDataContainer>());
                dataManager.AddDataContainer<IWipeElementsDataContainer>(classFactoryDataContainers.ResolveDataContainer<IWipeElementsDataContainer>());
            }            
        }
    }
}
