/*
 * Groups three entity containers under one data container whose ID is "Customization":
 * installation rights, setup options and configuration. The constructor resolves all three from
 * the class factory before registering them in that order. ClearData clears each of the three by
 * interface type and then drops every registration, so the container is empty until it is built
 * again.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    
    public class CustomizationDataContainer : Base.DataContainerBase, ICustomizationDataContainer
    {

        #region constructors

        public CustomizationDataContainer(IClassFactory classFactory)
        {
            IClassFactoryEntityContainers entityContainers = classFactory.Containers.EntityContainers;

            // All three are resolved first and then added. A failing Resolve therefore leaves none
            // of them registered.
            IInstallationRightsEntityContainer _installationRightsEntityContainer = entityContainers.Resolve<IInstallationRightsEntityContainer>();
            ISetupOptionsEntityContainer _setupOptionsEntityContainer = entityContainers.Resolve<ISetupOptionsEntityContainer>();
            IConfigurationEntityContainer _configurationEntityContainer = entityContainers.Resolve<IConfigurationEntityContainer>();

            AddEntityContainer(_installationRightsEntityContainer);
            AddEntityContainer(_setupOptionsEntityContainer);
            AddEntityContainer(_configurationEntityContainer);

        }

        #endregion

        #region properties


        #endregion

        #region methods

        /// <summary>
        /// Static, so the ID can be read without an instance; GetContainerID returns it for callers
        /// that hold only the interface.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "Customization";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();
        }

        public void ClearData()
        {
            // The three containers are cleared one at a time while they are still registered.
            // RemoveEntityContainers must stay last, or the typed lookups would find nothing.
            var installationRightsEntityContainer = GetEntityContainer<IInstallationRightsEntityContainer>();
            installationRightsEntityContainer.ClearData();

            var setupOptionsEntityContainer = GetEntityContainer<ISetupOptionsEntityContainer>();
            setupOptionsEntityContainer.ClearData();


            var configurationEntityContainer = GetEntityContainer<IConfigurationEntityContainer>();
            configurationEntityContainer.ClearData();
           
            RemoveEntityContainers();
        }

        #endregion

    }

}
