/*
 * Loads pages of the plain key lockchart by asking the dispatcher for a fragment with the fixed id
 * 1 in the group position and mapping the reply with that same id. The blocking calls run on
 * thread-pool tasks, and totals come from the dispatcher's lockchart counts.
 */
using System.Threading.Tasks;
using OnlineSOs.Entities.Lockchart; 
using OnlineSOs.Messages.Accesses; 
using Interfaces.Communication.TransceiverDispatchers;

namespace UIModel.Lockchart.Services
{
	public class KeyLockchartService : ILockchartServiceWithTotalItems<LockchartOffsets, LockchartMatrixFragmentDto>
	{
		private readonly int _installationId;
		private readonly int _systemId;
		private readonly ILockchartFragmentDtoMapper _mapper;
		private readonly IKeyAccessesTransceiverDispatcher _dispatcher;

		public KeyLockchartService(int installationId, int systemId, ILockchartFragmentDtoMapper mapper, IKeyAccessesTransceiverDispatcher dispatcher)
		{
			_installationId = installationId;
			_systemId = systemId;
			_mapper = mapper;
			_dispatcher = dispatcher;
		}

		public async Task<LockchartMatrixFragmentDto> GetItems(LockchartOffsets offsets, Coordinates dataSize)
		{
			// The element range takes dataSize.X and the cylinder range dataSize.Y. For example,
			// element offset 5, cylinder offset 12 and size (X=4, Y=6) request Skip 5 Take 4 and
			// then Skip 12 Take 6.
			var so = await Task.Run(() => _dispatcher.GetLockchartFragment(_installationId, _systemId, 1,
				new DataSizeSo { Skip = offsets.ElementOffset, Take = dataSize.X },
				new DataSizeSo { Skip = offsets.CylinderOffset, Take = dataSize.Y }));
			return _mapper.Map(so, 1);
		}

		public async Task<LockchartTotalItems> GetTotalItems()
		{
			var res = await Task.Run(() => _dispatcher.GetLockchartTotalItems(_installationId, _systemId));

			return new LockchartTotalItems(res.CylinderCount, res.ElementCount);
		}
	}
}
