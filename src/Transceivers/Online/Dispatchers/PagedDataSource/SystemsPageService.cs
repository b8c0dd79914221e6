/*
 * Loads one page of the systems in a fixed installation. It passes the page index, size, sorting
 * and filter to the systems dispatcher on a thread-pool thread. It then wraps the elements, both
 * totals and the recomputed page index in a DataPage. The installation and dispatcher are set once
 * in the constructor and used for every page request.
 */
namespace Transceivers.Online.Dispatchers.PagedDataSource
{
    using System.Linq;
    using System.Threading.Tasks;

    using Interfaces.Communication.TransceiverDispatchers;
    using Interfaces.Entities.Installation;
    using Interfaces.Entities.Systems;

    using OnlineSOs.Enumerations;
    using OnlineSOs.Messages.Cylinders;

    public class SystemsPageService : IElementPageService<ISystem, ArrangementData<SystemSortingField>>
    {
        private readonly IInstallation _installation;
        private readonly ISystemsTransceiverDispatcher _dispatcher;

        public SystemsPageService(IInstallation installation, ISystemsTransceiverDispatcher dispatcher)
        {
            _installation = installation;
            _dispatcher = dispatcher;
        }

        public async Task<DataPage<ISystem>> GetDataPageAsync(
            PageIndex pageIndex,
            int pageSize,
            ArrangementData<SystemSortingField> systemArrangementData)
        {
            // The dispatcher call is synchronous; Task.Run runs it on the thread pool so the
            // awaiting caller is not blocked.
            var systemsResult = await Task.Run(() => _dispatcher.GetSystemsRange(
                                                              _installation,
                                                              pageIndex,
                                                              pageSize,
                                                              systemArrangementData.Sorting,
                                                              systemArrangementData.Filter));

            // The page index is derived by GetActualPageIndex from TotalFiltered and pageSize, not
            // copied from the requested pageIndex.
            return new DataPage<ISystem>(
                systemsResult.Elements.ToList(),
                systemsResult.Total,
                systemsResult.TotalFiltered,
                pageIndex.GetActualPageIndex(systemsResult.TotalFiltered, pageSize));
        }
    }
}
