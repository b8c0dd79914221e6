/*
 * Holds admin-tool state: an observable collection of installation-rights items, which notifies
 * bound views when items are added or removed, plus the currently active frame type.
 */
using Interfaces.Entities.AdminTool;
using System.Collections.ObjectModel;
using Types.Views;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceAdminTool
    {
        ObservableCollection<IInstallationRightsItem> AdminToolFuncionalityData { get; set; }

        FrameType ActiveFrame { get; set; }
    }
}
