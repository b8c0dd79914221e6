using System.Collections.ObjectModel;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Services;
using ViewModels.Base;

namespace ViewModels.TimeZones
{
    /// <summary>
    /// View model of the window that picks a time zone from the tree of areas and locations that
    /// the time zone service builds.
    /// </summary>
    public class VMSelectTimeZones : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly ITimeZoneService _timeZoneService;

        public VMSelectTimeZones(IClassFactory classFactory, ITimeZoneService timeZoneService)
        {
            _classFactory = classFactory;
            _timeZoneService = timeZoneService;
            _timeZoneService.BuildTimeZones();
        }

        /// <summary>
        /// The top level of the tree: the areas, each holding its locations.
        /// </summary>
        public ObservableCollection<IIANATimeZoneItem> TimeZones => _timeZoneService.TimeZoneItems.Items;
    }
}
