/*
 * Keeps the statistics entity container inside one data container whose ID is "Statistics". The
 * constructor resolves that entity container from the class factory and registers it. ClearData
 * empties it and then removes every registered container.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    public class StatisticsDataContainer : Base.DataContainerBase, IStatisticsDataContainer
    {

        #region constructors

        public StatisticsDataContainer(IClassFactory classFactory)
        {
            IStatisticsEntityContainer statisticsEntityContainer = classFactory.Containers.EntityContainers.Resolve<IStatisticsEntityContainer>();
            AddEntityContainer(statisticsEntityContainer);
        }

        #endregion

        #region properties

        #endregion

        #region methods

        /// <summary>
        /// Static, so the ID can be read without an instance; GetContainerID wraps it for interface
        /// callers.
        /// </summary>
        public static string GetContainerClassID()
        {
            return "Statistics";
        }

        public string GetContainerID()
        {
            return GetContainerClassID();
        }

        public void ClearData()
        {
            // The clear must run before RemoveEntityContainers, because the lookup is by
            // registered type.
            var statisticsEntityContainer = GetEntityContainer<IStatisticsEntityContainer>();
            statisticsEntityContainer.ClearData();

            RemoveEntityContainers();
        }

        #endregion

    }
}
