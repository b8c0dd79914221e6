/*
 * One maintenance window: start and end DateTimes, a message and an ID.
 */
using System;

namespace Interfaces.Entities.Maintenance
{
    public interface IMaintenanceItem
    {
        int ID { get; set; }
        DateTime MaintenanceStart { get; set; }
        DateTime MaintenanceEnd { get; set; }
        string Message { get; set; }
    }
}
