/*
 * Builds one page of cylinder-group list rows for a system. The dispatcher query for the page runs
 * on a thread-pool task. The page is then assembled in a fixed order: a synthetic
 * legacy-electronic row and a synthetic mechanical row come first, each only when its count is
 * positive. The dispatcher's groups follow, each converted to a list item. Totals and the
 * corrected page index are taken from the dispatcher's group range.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.Entities.Systems;
using OnlineSOs.Entities;
using OnlineSOs.Messages.Cylinders;
using Transceivers.Online.Dispatchers;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider;
using ViewModels.Frames.KeyGroupList;

namespace ViewModels.Frames.CylinderList.DataModel
{
    public class CylinderGroupDataPageProvider : IDataPageProvider<ArrangementData<OnlineSOs.Enumerations.GroupSortingField>>
    {
        private readonly ICylinderGroupsDispatcher _dispatcher;

        private readonly IElementListItemConverter<CylinderGroupSOWithCylinderCount, IFilterableListBoxItem> _groupConverter;
        private readonly ILegacyCylinderGroupFactory _legacyCylinderGroupFactory;
        private readonly ISystem _system;

        public CylinderGroupDataPageProvider(ICylinderGroupsDispatcher dispatcher,
            IElementListItemConverter<CylinderGroupSOWithCylinderCount, IFilterableListBoxItem> groupConverter,
            ILegacyCylinderGroupFactory legacyCylinderGroupFactory,
            ISystem system)
        {
            _dispatcher = dispatcher;
            _groupConverter = groupConverter;
            _legacyCylinderGroupFactory = legacyCylinderGroupFactory;
            _system = system;
        }


        public async Task<DataPage<IFilterableListBoxItem>> GetDataPageAsync(PageIndex pageIndex, int pageSize, ArrangementData<OnlineSOs.Enumerations.GroupSortingField> arrangementData
            )
        {
            // Task.Run moves the synchronous dispatcher call off the calling thread; sorting and
            // filter are taken straight from the arrangement.
            var groupsRangeBySystem = await Task.Run(() => _dispatcher.GetGroupsRangeBySystem(_system, pageIndex, pageSize, arrangementData.Sorting, arrangementData.Filter));

            var data = new List<IFilterableListBoxItem>();

            // A zero count adds no row; for example, a count of 4 legacy electronic cylinders adds
            // one row, built by the factory from the number 4.
            if (groupsRangeBySystem.NumberOfLegacyElectronic > 0)
                data.Add(_legacyCylinderGroupFactory.CreateLegacy(groupsRangeBySystem.NumberOfLegacyElectronic));

            if (groupsRangeBySystem.NumberOfMechanical > 0)
                data.Add(_legacyCylinderGroupFactory.CreateMechanical(groupsRangeBySystem.NumberOfMechanical));

            data.AddRange(groupsRangeBySystem.CylinderGroups.Elements.Select(x => _groupConverter.Convert(x)).ToList());

            // Total and TotalFiltered count only CylinderGroups, so the up to two synthetic rows
            // are not included in them; the page index is recomputed from TotalFiltered and
            // pageSize through GetActualPageIndex.
            return new DataPage<IFilterableListBoxItem>(data, groupsRangeBySystem.CylinderGroups.Total,
                groupsRangeBySystem.CylinderGroups.TotalFiltered,
                pageIndex.GetActualPageIndex(groupsRangeBySystem.CylinderGroups.TotalFiltered, pageSize));
        }
    }
}
