/*
 * Builds a data-model maintenance item from its service object: the ID and message are copied
 * unchanged, and the start and end times are converted with ToLocalTime before being stored.
 */
using DataModel.Maintenance;
using Interfaces.Entities.Maintenance;
using OnlineSOs.Entities;

namespace OnlineSOUtils.Conversions
{
	public static class MaintenanceSOConversions
	{
		public static IMaintenanceItem MaintenanceSOToIMaintenanceItem(MaintenanceItemSO maintenanceItemSO)
		{
			var maintenanceITem = new MaintenanceItem()
			{
				ID = maintenanceItemSO.ID,
				MaintenanceEnd = maintenanceItemSO.MaintenanceEnd.ToLocalTime(),
				MaintenanceStart = maintenanceItemSO.MaintenanceStart.ToLocalTime(),
				Message = maintenanceItemSO.Message
			};

			return maintenanceITem;
		}
	}
}
