using System;
using Interfaces.Entities.Maintenance;

namespace DataModel.Maintenance
{
	/// <summary>
	/// A planned maintenance window of the server, with the message shown to users.
	/// </summary>
	public class MaintenanceItem : IMaintenanceItem
	{
		public int ID { get; set; }
		public DateTime MaintenanceStart { get; set; }
		public DateTime MaintenanceEnd { get; set; }
		public string Message { get; set; }
	}
}
