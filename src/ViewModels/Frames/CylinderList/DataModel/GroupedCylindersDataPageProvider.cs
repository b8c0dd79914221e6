/*
 * Produces one page of a grouped cylinder list as a flat sequence of rows. Before querying, it
 * awaits the loading of ids to program, and the dispatcher query then runs on a thread-pool task.
 * The result is flattened so that every group header row is followed directly by its cylinder
 * rows. The optional legacy electronic group comes first, then the optional mechanical group, then
 * the regular groups in the order returned.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using OnlineSOs;
using OnlineSOs.Entities;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider;
using ViewModels.Frames.KeyGroupList;
using ViewModels.Frames.KeyList;

namespace ViewModels.Frames.CylinderList.DataModel
{
    public class GroupedCylindersDataPageProvider : IDataPageProvider<CylinderArrangement>
    {
        private readonly ICylindersTransceiverDispatcher _dispatcher;
        private readonly ILegacyCylinderGroupFactory _legacyCylinderGroupFactory;
        private readonly ISystem _system;
        private readonly IElementListItemConverter<ICylinder, IFilterableListBoxItem> _elementConverter;
        private readonly IElementListItemConverter<ElementsGrouping<ICylinder>, IFilterableListBoxItem> _groupItemConverter;
        private readonly ICheckIdsToProgramLoaded _checkIdsToProgramLoaded;

        public GroupedCylindersDataPageProvider(ICylindersTransceiverDispatcher dispatcher,
            ILegacyCylinderGroupFactory legacyCylinderGroupFactory,
            ISystem system,
            IElementListItemConverter<ICylinder, IFilterableListBoxItem> elementConverter,
            IElementListItemConverter<ElementsGrouping<ICylinder>, IFilterableListBoxItem> groupItemConverter,
            ICheckIdsToProgramLoaded checkIdsToProgramLoaded)
        {
            _dispatcher = dispatcher;
            _legacyCylinderGroupFactory = legacyCylinderGroupFactory;
            _system = system;
            _elementConverter = elementConverter;
            _groupItemConverter = groupItemConverter;
            _checkIdsToProgramLoaded = checkIdsToProgramLoaded;
        }

        public async Task<DataPage<IFilterableListBoxItem>> GetDataPageAsync(PageIndex pageIndex, int pageSize, CylinderArrangement arrangementData)
        {
            // This is awaited first, so the ids are loaded before the dispatcher query runs and
            // before any cylinder is converted.
            await _checkIdsToProgramLoaded.EnsureIdsLoaded();

            var cylinderGroup = await Task.Run(() => _dispatcher
                .GetGroupedCylindersRangeBySystem(arrangementData, pageIndex, pageSize, _system));

            List<IFilterableListBoxItem> items = new List<IFilterableListBoxItem>();

            // MatchSome runs only when the optional legacy electronic group is present; otherwise
            // nothing is added for it. Unlike the group-list provider, here the factory receives
            // the whole grouping, not a count.
            cylinderGroup.LegacyElectronic.MatchSome(x =>
            {
                items.Add(_legacyCylinderGroupFactory.CreateLegacy(x));

                foreach (var element in x.Elements)
                {
                    items.Add(_elementConverter.Convert(element));
                }
            });

            // The mechanical group follows the same pattern and is placed after the legacy block,
            // which keeps the order legacy, then mechanical, then regular groups.
            cylinderGroup.Mechanical.MatchSome(x =>
            {
                items.Add(_legacyCylinderGroupFactory.CreateMechanical(x));

                foreach (var element in x.Elements)
                {
                    items.Add(_elementConverter.Convert(element));
                }
            });

            // Each group adds one header row plus one row per element; for example, a group with 3
            // cylinders adds 4 rows.
            foreach (ElementsGrouping<ICylinder> group in cylinderGroup.Elements)
            {
                items.Add(_groupItemConverter.Convert(group));
                foreach (var element in group.Elements)
                {
                    items.Add(_elementConverter.Convert(element));
                }
            }

            // Totals come from the dispatcher result, not from items.Count, and the page index is
            // recomputed from TotalFiltered.
            return new DataPage<IFilterableListBoxItem>(items, cylinderGroup.Total, cylinderGroup.TotalFiltered,
                pageIndex.GetActualPageIndex(cylinderGroup.TotalFiltered, pageSize));
        }
    }
}
