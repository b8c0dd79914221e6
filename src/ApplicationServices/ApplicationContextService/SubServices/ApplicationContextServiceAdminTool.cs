using System.Collections.ObjectModel;
using Interfaces.Entities.AdminTool;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Types.Views;

namespace ApplicationServices.ApplicationContextService.SubServices
{
    /// <summary>
    /// Holds the admin tool's functionality rows and its active frame.
    /// </summary>
    public class ApplicationContextServiceAdminTool : IApplicationContextServiceAdminTool
    {
        public ObservableCollection<IInstallationRightsItem> AdminToolFuncionalityData { get; set; }

        public FrameType ActiveFrame { get; set; }
    }
}
