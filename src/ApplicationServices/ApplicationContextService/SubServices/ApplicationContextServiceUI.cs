using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Entities.Maintenance;
using Interfaces.Services.ApplicationContext.SubInterfaces;

namespace ApplicationServices.ApplicationContextService.SubServices
{
    /// <summary>
    /// Holds the maintenance items shown by the UI.
    /// </summary>
    public class ApplicationContextServiceUI : IApplicationContextServiceUI
    {
        public ApplicationContextServiceUI(IClassFactory classFactory)
        {
        }

        public List<IMaintenanceItem> MaintenanceItemList { get; set; }
    }
}
