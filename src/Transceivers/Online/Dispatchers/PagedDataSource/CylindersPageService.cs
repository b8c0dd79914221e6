/*
 * Loads one page of a system's cylinders for a paged view. Before each page request, it makes sure
 * the application context's cylinders-to-program list is loaded. It then runs the cylinder
 * dispatcher's range query on a thread-pool thread and wraps the elements and counts in a
 * DataPage. The system, dispatcher, context and optional order id are fixed at construction and
 * reused for every page.
 */
namespace Transceivers.Online.Dispatchers.PagedDataSource
{
    using System.Linq;
    using System.Threading.Tasks;

    using Interfaces.Communication.TransceiverDispatchers;
    using Interfaces.Entities.Systems;
    using Interfaces.Entities.Systems.Cylinders;
    using Interfaces.Services.ApplicationContext;

    using Optional;

    using OnlineSOs.Enumerations;
    using OnlineSOs.Messages.Cylinders;

    public class CylindersPageService : IElementPageService<ICylinder, ArrangementData<ElementSortingField>>
    {
        private readonly ISystem _system;
        private readonly ICylindersTransceiverDispatcher _cylindersTransceiver;
        private readonly IApplicationContextService _contextService;
        private readonly Option<string> _orderExternalId;

        public CylindersPageService(
            ISystem system,
            ICylindersTransceiverDispatcher cylindersTransceiver,
            IApplicationContextService contextService,
            Option<string> orderExternalId)
        {
            _system = system;
            _cylindersTransceiver = cylindersTransceiver;
            _contextService = contextService;
            _orderExternalId = orderExternalId;
        }

        public async Task<DataPage<ICylinder>> GetDataPageAsync(
            PageIndex pageIndex,
            int pageSize,
            ArrangementData<ElementSortingField> cylinderArrangementData)
        {
            // Awaited first so that the selection list is loaded before the page query runs.
            await CheckIdsToProgramLoaded();
            // The dispatcher call is synchronous, so Task.Run moves it to a thread-pool thread and
            // the caller's thread is not blocked while it waits.
            var cylinderResult = await Task.Run(() => _cylindersTransceiver.GetCylindersRangeBySystem(
                _system,
                pageIndex,
                pageSize,
                cylinderArrangementData.Sorting,
                cylinderArrangementData.Filter));

            // The returned page index comes from GetActualPageIndex over TotalFiltered and
            // pageSize rather than echoing the requested index, so callers should read it from the
            // DataPage. Elements is copied into a list to fill the IReadOnlyCollection.
            return new DataPage<ICylinder>(
                cylinderResult.Elements.ToList(),
                cylinderResult.Total,
                cylinderResult.TotalFiltered,
                pageIndex.GetActualPageIndex(cylinderResult.TotalFiltered, pageSize));
        }

        private async Task CheckIdsToProgramLoaded()
        {
            // Loads only while SelectedCylinders is null, so once it is set, later page requests
            // skip this extra dispatcher call. The optional order id is forwarded as it is, even
            // when None.
            if (_contextService.SelectedListProgramItems.SelectedCylinders == null)
            {
                await _contextService.SelectedListProgramItems.LoadCylinders(
                    _cylindersTransceiver.GetCylindersToProgramAsync(
                        _system.Ref_IDInstallation,
                        _system.ID,
                        _orderExternalId));
            }
        }
    }
}
