/*
 * Loads key-group lockchart pages from the key-accesses dispatcher, either across all groups or
 * for the keys inside one chosen group, and maps the replies to fragment DTOs. Each call runs the
 * blocking request on a thread-pool task. Here the element or key range takes dataSize.X and the
 * cylinder range dataSize.Y, the reverse of the group overloads in the cylinder-group service.
 */
using System.Threading.Tasks;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Messages.Accesses; 
using Interfaces.Communication.TransceiverDispatchers;

namespace UIModel.Lockchart.Services
{
	public class KeyGroupLockchartService : ILockchartServiceWithTotalItems<LockchartOffsets, KeyGroupLockchartMatrixFragmentDto>,
		ILockchartService<GroupLockchartOffsets, LockchartMatrixFragmentDto>
	{
		private readonly int _installationId;
		private readonly int _systemId;
		private readonly ILockchartFragmentDtoMapper _mapper;
		private readonly IKeyAccessesTransceiverDispatcher _dispatcher;

		public KeyGroupLockchartService(int installationId, int systemId, ILockchartFragmentDtoMapper mapper, IKeyAccessesTransceiverDispatcher dispatcher)
		{
			_installationId = installationId;
			_systemId = systemId;
			_mapper = mapper;
			_dispatcher = dispatcher;
		}

		/// <summary>
		/// For example, element offset 40, cylinder offset 0 and size (X=10, Y=25) request Skip 40
		/// Take 10 and then Skip 0 Take 25.
		/// </summary>
		public async Task<KeyGroupLockchartMatrixFragmentDto> GetItems(LockchartOffsets offsets, Coordinates dataSize)
		{
			var so = await Task.Run(() => _dispatcher.GetKeyGroupLockchartFragment(_installationId, _systemId,
				new DataSizeSo { Skip = offsets.ElementOffset, Take = dataSize.X },
				new DataSizeSo { Skip = offsets.CylinderOffset, Take = dataSize.Y }));
			return _mapper.Map(so);
		}

		public async Task<LockchartMatrixFragmentDto> GetItems(GroupLockchartOffsets offsets, Coordinates dataSize)
		{
			// ValueOrFailure throws if GroupId holds no value, so this overload needs a selected
			// group; the unwrapped id is used for both the request and the mapper.
			var offsetsGroupId = offsets.GroupId.ValueOrFailure();

			var so = await Task.Run(() => _dispatcher.GetLockchartFragment(_installationId, _systemId,
				offsetsGroupId, new DataSizeSo { Skip = offsets.KeyOffset, Take = dataSize.X },
				new DataSizeSo { Skip = offsets.CylinderOffset, Take = dataSize.Y }));

			return _mapper.Map(so, offsetsGroupId); 
		}

		public async Task<LockchartTotalItems> GetTotalItems()
		{
			var res = await Task.Run(() => _dispatcher.GetLockchartTotalItems(_installationId, _systemId));

			return new LockchartTotalItems(res.CylinderCount, res.ElementCount);
		}
	}
}
