/*
 * Groups three entity containers under one data container whose ID is "Misc": installation,
 * company data and maintenance. The constructor resolves each one from the class factory and
 * registers it right away. ClearData clears all three by interface type and then removes all
 * registrations.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    
    public class MiscDataContainer : Base.DataContainerBase, IMiscDataContainer
    {
        #region constructors

        public MiscDataContainer(IClassFactory classFactory)
        {
            IClassFactoryEntityContainers entityContainers = classFactory.Containers.EntityContainers;
            
            IInstallationEntityContainer _installationEntityContainer = entityContainers.Resolve<IInstallationEntityContainer>();
            AddEntityContainer(_installationEntityContainer);

            // The company-data container is held in a local named for owner data. It is registered
            // and later fetched through ICompanyDataEntityContainer.
            ICompanyDataEntityContainer _ownerDataEntityContainer = entityContainers.Resolve<ICompanyDataEntityContainer>();
            AddEntityContainer(_ownerDataEntityContainer);

            IMaintenanceEntityContainer _maintenanceEntityContainer = entityContainers.Resolve<IMaintenanceEntityContainer>();
            AddEntityContainer(_maintenanceEntityContainer);

        }

        #endregion

        #region properties


        #endregion

        #region methods

        /// <summary>
        /// Static, so it can be read without an instance; GetContainerID returns the same string.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "Misc";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();
        }

        public void ClearData()
        {
            // The three containers are cleared while still registered. RemoveEntityContainers runs
            // only after the last one, because the typed lookups need the registrations.
            var installationEntityContainer = GetEntityContainer<IInstallationEntityContainer>();
            installationEntityContainer.ClearData();

            var ownerDataEntityContainer = GetEntityContainer<ICompanyDataEntityContainer>();
            ownerDataEntityContainer.ClearData();

            var maintenanceEntityContainer = GetEntityContainer<IMaintenanceEntityContainer>();
            maintenanceEntityContainer.ClearData();

            RemoveEntityContainers();
        }

        #endregion

    }
}
