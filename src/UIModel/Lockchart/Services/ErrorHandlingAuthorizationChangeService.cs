/*
 * Decorator around another authorization change service that turns any exception into a call to
 * the supplied error action and a false result, so callers see failure only as false.
 */
using OnlineSOs.Entities.Lockchart;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace UIModel.Lockchart.Services
{
	public class ErrorHandlingAuthorizationChangeService : IAuthorizationChangeService
	{
		private readonly IAuthorizationChangeService _innerService;
		private readonly Action<Exception> _errorAction;

		public ErrorHandlingAuthorizationChangeService(IAuthorizationChangeService innerService, Action<Exception> errorAction)
		{
			_innerService = innerService;
			_errorAction = errorAction;
		}

		public async Task<bool> ChangeAuthorizations(IReadOnlyCollection<AuthorizationChangeDto> changes)
		{
			try
			{
				return await _innerService.ChangeAuthorizations(changes);
			}
			catch (Exception ex)
			{
				// The action runs before false is returned; an exception thrown by the action
				// itself is not caught here.
				_errorAction(ex);
				return false;
			}
		}
	}
}
