using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Commands.CmdParameters.TimeZone;
using Commands.TimeZone;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Services;
using Interfaces.Services.Users;
using Types.Entities.Misc;
using ViewModels.Base;

namespace ViewModels.TimeZones
{
    /// <summary>
    /// View model of the window that picks a time zone from the tree of areas and locations that
    /// the time zone service builds. The location selected in the tree is the one the assign
    /// command hands to the view model that asked for it.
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
            CmdAssignTimeZone = _classFactory.Commands.ResolveCommand<CmdAssignTimeZone>();
            CmdParamsAssignTimeZone = new CmdParamsAssignTimeZone();
            Watch(TimeZones);
        }

        /// <summary>
        /// The top level of the tree: the areas, each holding its locations.
        /// </summary>
        public ObservableCollection<IIANATimeZoneItem> TimeZones => _timeZoneService.TimeZoneItems.Items;

        public CmdAssignTimeZone CmdAssignTimeZone { get; }

        public CmdParamsAssignTimeZone CmdParamsAssignTimeZone { get; }

        private void Watch(IEnumerable<IIANATimeZoneTreeViewItem> items)
        {
            foreach (var item in items)
            {
                item.PropertyChanged += OnItemChanged;
                Watch(item.Children);
            }
        }

        /// <summary>
        /// Only a location is a time zone; an area or group selected chooses none.
        /// </summary>
        private void OnItemChanged(object sender, PropertyChangedEventArgs e)
        {
            var item = (IIANATimeZoneItem)sender;
            if (e.PropertyName == nameof(IIANATimeZoneItem.IsSelected) && item.IsSelected)
            {
                CmdParamsAssignTimeZone.SelectedTimeZone = item.TimeZoneItemType == TimeZoneItemType.Item ? item.Name : null;
            }
        }
    }
}
