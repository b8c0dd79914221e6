using Interfaces.Services.ApplicationContext;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// The cylinders marked for programming, kept in the application context as the key marks
    /// are, so the marks outlast the list.
    /// </summary>
    public class MarkForProgrammingCylinderObserver
    {
        private readonly IApplicationContextService _contextService;

        public MarkForProgrammingCylinderObserver(IApplicationContextService contextService)
        {
            _contextService = contextService;
        }

        public void Clear()
        {
            _contextService.SelectedListProgramItems.ClearCylinders();
        }
    }
}
