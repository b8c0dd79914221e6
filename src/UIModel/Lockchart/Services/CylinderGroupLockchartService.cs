/*
 * Fetches pages of a group-based lockchart matrix from the key-accesses dispatcher and maps them
 * to fragment DTOs. Four GetItems overloads cover a key-and-cylinder group view, a key-group view,
 * a cylinder-group view inside one key group, and a view filtered by both a key group and a
 * cylinder group. Each overload runs the blocking dispatcher call on a thread-pool task and then
 * hands the reply to the mapper. In the overloads that take group offsets, the key range uses
 * dataSize.Y and the cylinder range uses dataSize.X.
 */
using System.Threading.Tasks;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Messages.Accesses;
using Interfaces.Communication.TransceiverDispatchers;

namespace UIModel.Lockchart.Services
{
	public class CylinderGroupLockchartService : ILockchartServiceWithTotalItems<Coordinates, KeyAndCylinderGroupLockchartMatrixFragmentDto>,
		ILockchartService<GroupLockchartOffsets, KeyGroupLockchartMatrixFragmentDto>,
		ILockchartService<GroupLockchartOffsets, CylinderGroupLockchartMatrixFragmentDto>,
		ILockchartService<TwoDimensionalGroupLockchartOffsets, LockchartMatrixFragmentDto>
	{
		private readonly int _installationId;
		private readonly int _systemId;
		private readonly ILockchartFragmentDtoMapper _mapper;
		private readonly IKeyAccessesTransceiverDispatcher _dispatcher;

		public CylinderGroupLockchartService(int installationId, int systemId, ILockchartFragmentDtoMapper mapper, IKeyAccessesTransceiverDispatcher dispatcher)
		{
			_installationId = installationId;
			_systemId = systemId;
			_mapper = mapper;
			_dispatcher = dispatcher;
		}

		/// <summary>
		/// The Y values form the first range and the X values the second. For example, offsets
		/// (X=0, Y=20) with size (X=8, Y=5) request Skip 20 Take 5 and then Skip 0 Take 8.
		/// </summary>
		public async Task<KeyAndCylinderGroupLockchartMatrixFragmentDto> GetItems(Coordinates offsets, Coordinates dataSize)
		{
			var so = await Task.Run(() => _dispatcher.GetKeyAndCylinderGroupLockchartFragment(_installationId, _systemId,
				new DataSizeSo {Skip = offsets.Y, Take = dataSize.Y},
				new DataSizeSo {Skip = offsets.X, Take = dataSize.X}));
			return _mapper.Map(so);
		}

		public async Task<KeyGroupLockchartMatrixFragmentDto> GetItems(GroupLockchartOffsets offsets, Coordinates dataSize)
		{
			var so = await Task.Run(() =>
				_dispatcher.GetKeyGroupLockchartFragment(_installationId, _systemId,
					offsets.GroupId,
					new DataSizeSo {Skip = offsets.KeyOffset, Take = dataSize.Y},
					new DataSizeSo {Skip = offsets.CylinderOffset, Take = dataSize.X}));
			return _mapper.Map(so);
		}

		/// <summary>
		/// This is an explicit interface implementation because its parameters match the public
		/// key-group overload and only the return type differs, so it is reachable only through the
		/// ILockchartService interface typed for cylinder-group fragments.
		/// </summary>
		async Task<CylinderGroupLockchartMatrixFragmentDto> ILockchartService<GroupLockchartOffsets, CylinderGroupLockchartMatrixFragmentDto>.GetItems(GroupLockchartOffsets offsets, Coordinates dataSize)
		{
			// ValueOrFailure throws when GroupId holds no value, so this view needs a chosen key
			// group. The unwrapped id feeds both the request and the mapper.
			var keyGroupId = offsets.GroupId.ValueOrFailure();

			var so = await Task.Run(() =>
				_dispatcher.GetCylinderGroupLockchartFragment(_installationId, _systemId,
					keyGroupId,
					new DataSizeSo {Skip = offsets.KeyOffset, Take = dataSize.Y},
					new DataSizeSo {Skip = offsets.CylinderOffset, Take = dataSize.X}));

			return _mapper.Map(so, keyGroupId);
		}

		/// <summary>
		/// Both group ids and both ranges are passed by name, so the key and cylinder arguments
		/// cannot be swapped by position.
		/// </summary>
		public async Task<LockchartMatrixFragmentDto> GetItems(TwoDimensionalGroupLockchartOffsets offsets, Coordinates dataSize)
		{
			var so = await Task.Run(() =>
				_dispatcher.GetLockchartFragment(_installationId, _systemId,
					keyGroupId: offsets.KeyGroupId,
					cylinderGroupId: offsets.CylinderGroupId,
					keyDataSize: new DataSizeSo {Skip = offsets.KeyOffset, Take = dataSize.Y},
					cylinderDataSize: new DataSizeSo {Skip = offsets.CylinderOffset, Take = dataSize.X}));
			// Only the key group id reaches the mapper; the cylinder group id is used just for the
			// request.
			return _mapper.Map(so, offsets.KeyGroupId);
		}

		public async Task<LockchartTotalItems> GetTotalItems()
		{
			var res = await Task.Run(() => _dispatcher.GetLockchartTotalItems(_installationId, _systemId));

			// The reply's cylinder and element counts become the totals used for paging.
			return new LockchartTotalItems(res.CylinderCount, res.ElementCount);
		}
	}
}
