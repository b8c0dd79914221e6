using Interfaces.Entities.Systems;
using DataModel.Systems;
using DataModel.Misc.System;
using OnlineSOs.Entities;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Static class for StatisticsSO conversions
    /// </summary>
    public static class StatisticsSOConversions
    {
        // Statistics item conversions...

        public static ISystemStatistics SystemStatisticsSOToSystemStatistics(SystemStatisticsSO systemStatisticsSO)
        {
            // Create the model object...
            var systemStatistics = new SystemStatistics
            {
                // Copy simple objects...
                QtyKeyGroups = systemStatisticsSO.QtyKeyGroups,
                QtyElectronicKeys = systemStatisticsSO.QtyElectronicKeys,
                QtyCylinders = systemStatisticsSO.QtyCylinders,
                QtySingleCylinders = systemStatisticsSO.QtySingleCylinders,
                QtyDoubleCylinders = systemStatisticsSO.QtyDoubleCylinders,
                QtyCKeys = systemStatisticsSO.QtyCKeys,
                QtyRemotePDs = systemStatisticsSO.QtyRemotePDs,
                QtyWallPDs = systemStatisticsSO.QtyWallPDs,
                QtyMobilePDs = systemStatisticsSO.QtyMobilePDs
            };

            // Return the created object...
            return (systemStatistics);
        }
    }
}
