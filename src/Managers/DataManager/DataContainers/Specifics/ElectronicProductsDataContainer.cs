/*
 * Groups three entity containers under one data container whose ID is "ElectronicProducts":
 * downloaders, bootloaders and firmwares. The constructor resolves each one from the class factory
 * and registers it immediately. ClearData clears the downloaders and firmwares containers by
 * interface type, then drops every registration, including the bootloaders container.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    public class ElectronicProductsDataContainer : Base.DataContainerBase, IElectronicProductsDataContainer
    {

        #region constructors

        public ElectronicProductsDataContainer(IClassFactory classFactory)
        {
            // A single lookup object, shared by the three Resolve calls.
            IClassFactoryEntityContainers entityContainers = classFactory.Containers.EntityContainers;

            IDownloadersEntityContainer _downloadersEntityContainer = entityContainers.Resolve<IDownloadersEntityContainer>();
            AddEntityContainer(_downloadersEntityContainer);

            IBootloadersEntityContainer _bootloadersEntityContainer = entityContainers.Resolve<IBootloadersEntityContainer>();
            AddEntityContainer(_bootloadersEntityContainer);

            IFirmwaresEntityContainer _firmwaresEntityContainer = entityContainers.Resolve<IFirmwaresEntityContainer>();
            AddEntityContainer(_firmwaresEntityContainer);

        }

        #endregion

        #region properties


        #endregion

        #region methods

        /// <summary>
        /// Static, so the ID can be read without an instance; GetContainerID returns this same
        /// value.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "ElectronicProducts";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();

        }

        public void ClearData()
        {

            // These lookups run before RemoveEntityContainers, while the containers can still be
            // found by type.
            IDownloadersEntityContainer downloadersEntityContainer = GetEntityContainer<IDownloadersEntityContainer>();
            downloadersEntityContainer.ClearData();

            IFirmwaresEntityContainer firmwaresEntityContainer = GetEntityContainer<IFirmwaresEntityContainer>();
            firmwaresEntityContainer.ClearData();

            RemoveEntityContainers();
        }

        #endregion


    }

}
