/*
 * Keeps the audit-events entity container inside one data container whose ID is "AuditEvents". The
 * constructor resolves that entity container through the class factory and registers it. ClearData
 * empties it first and then removes all registrations.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    public class AuditEventsDataContainer : Base.DataContainerBase, IAuditEventsDataContainer
    {
        #region constructors

        public AuditEventsDataContainer(IClassFactory classFactory)
        {
            IAuditEventsEntityContainer auditEventsEntityContainer = classFactory.Containers.EntityContainers.Resolve<IAuditEventsEntityContainer>();
            AddEntityContainer(auditEventsEntityContainer);
        }

        #endregion

        #region properties

        #endregion

        #region methods

        /// <summary>
        /// Static, so the ID can be read without an instance; the instance method GetContainerID
        /// returns this same value.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "AuditEvents";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();
        }

        public void ClearData()
        {
            // Clearing comes before removal, so the typed lookup still finds the container.
            var auditEventsEntityContainer = GetEntityContainer<IAuditEventsEntityContainer>();
            auditEventsEntityContainer.ClearData();

            RemoveEntityContainers();
        }

        #endregion

    }
}
