/*
 * Loads one page of key groups for a fixed system. It sends the page index, size, sorting and
 * filter to the key groups dispatcher on a thread-pool thread and wraps the reply in a DataPage.
 * Unlike the cylinder service, it does no preliminary loading before the query.
 */
namespace Transceivers.Online.Dispatchers.PagedDataSource
{
    using System.Linq;
    using System.Threading.Tasks;

    using Interfaces.Communication.TransceiverDispatchers;
    using Interfaces.Entities.Systems;

    using OnlineSOs.Enumerations;
    using OnlineSOs.Messages.Cylinders;

    public class KeyGroupsPageService : IElementPageService<IKeyGroup, ArrangementData<GroupSortingField>>
    {
        private readonly ISystem _system;
        private readonly IKeyGroupsTransceiverDispatcher _keyGroupsTransceiver;

        public KeyGroupsPageService(ISystem system, IKeyGroupsTransceiverDispatcher keyGroupsTransceiver)
        {
            _system = system;
            _keyGroupsTransceiver = keyGroupsTransceiver;
        }

        public async Task<DataPage<IKeyGroup>> GetDataPageAsync(
            PageIndex pageIndex,
            int pageSize,
            ArrangementData<GroupSortingField> keyGroupArrangementData)
        {
            // Task.Run keeps the synchronous dispatcher call off the caller's thread while it
            // waits.
            var keyGroupResult = await Task.Run(() => _keyGroupsTransceiver.GetGroupsRangeBySystem(
                _system,
                pageIndex,
                pageSize,
                keyGroupArrangementData.Sorting,
                keyGroupArrangementData.Filter));

            // PageIndex is recomputed from TotalFiltered and pageSize rather than taken from the
            // request.
            return new DataPage<IKeyGroup>(
                keyGroupResult.Elements.ToList(),
                keyGroupResult.Total,
                keyGroupResult.TotalFiltered,
                pageIndex.GetActualPageIndex(keyGroupResult.TotalFiltered, pageSize));
        }
    }
}
