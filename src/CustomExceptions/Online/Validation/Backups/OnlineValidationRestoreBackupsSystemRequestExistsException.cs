using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system restore request is done and it has already requested by the same user who made the request
	/// </summary>
	public class OnlineValidationRestoreBackupsSystemRequestExistsException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system restore request is done and it has already requested by the same user who made the request
		/// </summary>
		public OnlineValidationRestoreBackupsSystemRequestExistsException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
