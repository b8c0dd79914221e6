/*
 * Data container identified as "Publishing" that owns one publishing entity container. It resolves
 * and registers that entity container at construction, and on clear it empties it before removing
 * the registrations.
 */
namespace DataManager.DataContainers.Specifics
{
    using Interfaces.ClassFactory;
    using Interfaces.DataContainers;
    using Interfaces.DataContainers.EntityContainers.Specifics;
    using Interfaces.DataContainers.Specifics;
    using Managers.DataManager.DataContainers.Base;

    public class PublishingDataContainer : DataContainerBase, IPublishingDataContainer
    {
        public PublishingDataContainer(IClassFactory classFactory)
        {

            // Registered under the same interface type that ClearData later passes to
            // GetEntityContainer, so both must use the same type argument.
            var publishingEntityContainer = classFactory.Containers.EntityContainers.Resolve<IPublishingEntityContainer>();
            AddEntityContainer<IPublishingEntityContainer>(publishingEntityContainer);

        }

        public static string GetContainerClassID()
        {
            return "Publishing";


        }
        public string GetContainerID()
        {
            return GetContainerClassID();
        }



        /// <summary>
        /// Clears the entity container first, while it can still be retrieved, then drops every
        /// registration in the base.
        /// </summary>
        public void ClearData()
        {
            GetEntityContainer<IPublishingEntityContainer>().ClearData();
            RemoveEntityContainers();
        }

    }
}
