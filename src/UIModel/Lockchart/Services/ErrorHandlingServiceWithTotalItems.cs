/*
 * Error-reporting decorator for services that also report totals. Both calls pass exceptions to
 * the callback, but only GetItems rethrows; a totals failure is softened to an empty result.
 */
using OnlineSOs.Entities.Lockchart;
using System;
using System.Threading.Tasks;

namespace UIModel.Lockchart.Services
{
	public class ErrorHandlingServiceWithTotalItems<TOffsets, TFragment> : ILockchartServiceWithTotalItems<TOffsets, TFragment>
			where TFragment : LockchartMatrixFragmentDto
	{
		private readonly Action<Exception> _onError;
		private readonly ILockchartServiceWithTotalItems<TOffsets, TFragment> _innerService;

		public ErrorHandlingServiceWithTotalItems(Action<Exception> onError, ILockchartServiceWithTotalItems<TOffsets, TFragment> innerService)
		{
			_onError = onError;
			_innerService = innerService;
		}

		public async Task<LockchartTotalItems> GetTotalItems()
		{
			try
			{
				return await _innerService.GetTotalItems();
			}
			catch (Exception ex)
			{
				_onError(ex);
				// A failed totals request is reported and then treated as a chart of 0 cylinders
				// and 0 elements instead of faulting.
				return new LockchartTotalItems(0, 0);
			}
		}

		public async Task<TFragment> GetItems(TOffsets offsets, Coordinates dataSize)
		{
			try
			{
				return await _innerService.GetItems(offsets, dataSize);
			}
			catch (Exception ex)
			{
				_onError(ex);
				// Fragment failures are reported and then rethrown with their original stack
				// trace, so the caller still sees the fault.
				throw;
			}
		}
	}
}
