using Interfaces.ClassFactory;
using Interfaces.Services;
using ViewModels.Base;

namespace ViewModels.SetupOptions
{
    /// <summary>
    /// View model of the setup options, shown as a window or as a frame.
    /// </summary>
    public class VMSetupOptions : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly ITimeZoneService _timeZoneService;

        public VMSetupOptions(IClassFactory classFactory, ITimeZoneService timeZoneService)
        {
            _classFactory = classFactory;
            _timeZoneService = timeZoneService;
        }
    }
}
