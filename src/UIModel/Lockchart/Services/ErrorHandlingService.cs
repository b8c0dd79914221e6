/*
 * Decorator that reports any exception from the wrapped service's GetItems to an error callback
 * and then rethrows it.
 */
using OnlineSOs.Entities.Lockchart;
using System;
using System.Threading.Tasks;

namespace UIModel.Lockchart.Services
{
	public class ErrorHandlingService<TOffsets, TFragment> : ILockchartService<TOffsets, TFragment>
		where TFragment : LockchartMatrixFragmentDto
	{
		private readonly Action<Exception> _onError;
		private readonly ILockchartService<TOffsets, TFragment> _innerService;

		public ErrorHandlingService(Action<Exception> onError, ILockchartService<TOffsets, TFragment> innerService)
		{
			_onError = onError;
			_innerService = innerService;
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
				// A plain throw keeps the original stack trace, so a failed fragment load still
				// faults the returned task after it has been reported.
				throw;
			}
		}
	}
}
