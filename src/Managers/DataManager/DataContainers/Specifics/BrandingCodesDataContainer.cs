/*
 * Keeps the branding-codes entity container inside one data container whose ID is "BrandingCodes".
 * The constructor resolves that entity container from the class factory and registers it.
 * ClearData empties its data and then removes every registered container.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    public class BrandingCodesDataContainer : Base.DataContainerBase, IBrandingCodesDataContainer
    {


        #region constructors

        public BrandingCodesDataContainer(IClassFactory classFactory)
        {
            IBrandingCodesEntityContainer brandingCodesEntityContainer = classFactory.Containers.EntityContainers.Resolve<IBrandingCodesEntityContainer>();
            AddEntityContainer(brandingCodesEntityContainer);
        }

        #endregion

        #region properties

        #endregion

        #region methods

        /// <summary>
        /// Static, so the ID can be read without creating the container; GetContainerID returns the
        /// same value.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "BrandingCodes";
        }


        public string GetContainerID()
        {
            return GetContainerClassID();

        }

        public void ClearData()
        {
            // Clearing must come first, while the container can still be fetched by type.
            var brandingCodesEntityContainer = GetEntityContainer<IBrandingCodesEntityContainer>();
            brandingCodesEntityContainer.ClearData();

            RemoveEntityContainers();
        }

        #endregion


    }

}
