/*
 * Keeps the backups entity container inside one data container whose ID is "BackupsDataContainer".
 * The constructor resolves that entity container from the class factory and registers it.
 * ClearData empties it and then drops the registrations.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    public class BackupsDataContainer : Base.DataContainerBase, IBackupsDataContainer
    {

        #region constructors

        public BackupsDataContainer(IClassFactory classFactory)
        {
            IBackupsEntityContainer backupsEntityContainer = classFactory.Containers.EntityContainers.Resolve<IBackupsEntityContainer>();
            AddEntityContainer(backupsEntityContainer);
        }

        #endregion

        #region properties

        #endregion

        #region methods

        public static string GetContainerClassID()
        {
            return "BackupsDataContainer";
        }

        /// <summary>
        /// The instance form of the static ID, for callers that hold only the interface; both
        /// return "BackupsDataContainer".
        /// </summary>
        public string GetContainerID()
        {
            return GetContainerClassID();
        }

        public void ClearData()
        {
            // The container is fetched by interface type before RemoveEntityContainers drops it.
            var backupsEntityContainer = GetEntityContainer<IBackupsEntityContainer>();
            backupsEntityContainer.ClearData();

            RemoveEntityContainers();
        }

        #endregion

    }
}
