/*
 * A data container whose ID is "KeyManagement". It declares no constructor and registers no entity
 * containers, so ClearData only drops whatever the base class holds.
 */
using Interfaces.DataContainers;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    public class KeyManagementDataContainer : Base.DataContainerBase, IKeyManagementDataContainer
    {


        #region constructors

        #endregion

        #region properties

        #endregion

        #region methods

        /// <summary>
        /// Static, so the ID can be read without an instance.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "KeyManagement";
        }


        public string GetContainerID()
        {
            return GetContainerClassID();

        }

        public void ClearData()
        {
            RemoveEntityContainers();
            
        }
        
        #endregion

        #region destructors

        #endregion
    }
}
