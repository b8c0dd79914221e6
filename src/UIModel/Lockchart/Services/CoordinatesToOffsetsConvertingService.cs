/*
 * Adapter that lets callers page a lockchart by Coordinates while the wrapped service expects
 * LockchartOffsets; totals pass straight through.
 */
using OnlineSOs.Entities.Lockchart;
using System.Threading.Tasks;

namespace UIModel.Lockchart.Services
{
	public class CoordinatesToOffsetsConvertingService<T> : ILockchartServiceWithTotalItems<Coordinates, T>
		where T : LockchartMatrixFragmentDto
	{
		private readonly ILockchartServiceWithTotalItems<LockchartOffsets, T> _service;

		public CoordinatesToOffsetsConvertingService(ILockchartServiceWithTotalItems<LockchartOffsets, T> service)
		{
			_service = service;
		}

		/// <summary>
		/// Y goes first and X second, so coordinates (X=3, Y=10) become LockchartOffsets(10, 3);
		/// dataSize is forwarded unchanged.
		/// </summary>
		public Task<T> GetItems(Coordinates offsets, Coordinates dataSize) => _service.GetItems(new LockchartOffsets(offsets.Y, offsets.X), dataSize);

		public Task<LockchartTotalItems> GetTotalItems() => _service.GetTotalItems();
	}
}
