using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    
    /// <summary>
    /// Holds the users entity container, resolved from the class factory.
    /// </summary>
    public class UsersDataContainer : Base.DataContainerBase, IUsersDataContainer
    {
        #region constructors

        public UsersDataContainer(IClassFactory classFactory)
        {
            IUsersEntityContainer usersEntityContainer = classFactory.Containers.EntityContainers.Resolve<IUsersEntityContainer>();
            AddEntityContainer(usersEntityContainer);
        }

        #endregion

        #region properties

        #endregion

        #region methods

        /// <summary>
        /// Fixed ID shared by every instance; GetContainerID returns the same value.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "Users";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();
        }

        /// <summary>
        /// Clears the entity data first, then drops the container. After this the holder has no
        /// entity containers.
        /// </summary>
        public void ClearData()
        {
            var usersEntityContainer = GetEntityContainer<IUsersEntityContainer>();
            usersEntityContainer.ClearData();

            RemoveEntityContainers();
        }

        #endregion

    }
}
