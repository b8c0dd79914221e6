/*
 * Holds a replaceable list of maintenance items for the user interface.
 */
using Interfaces.Entities.Maintenance;
using System.Collections.Generic;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceUI
    {
        List<IMaintenanceItem> MaintenanceItemList { get; set; }
    }
}
