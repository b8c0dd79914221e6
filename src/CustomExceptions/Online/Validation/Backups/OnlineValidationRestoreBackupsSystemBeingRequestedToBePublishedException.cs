using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system restore request is done and it's not possible due to to the system is being requested to be published
	/// </summary>
	public class OnlineValidationRestoreBackupsSystemBeingRequestedToBePublishedException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system restore request is done and it's not possible due to to the system is being requested to be published
		/// </summary>
		public OnlineValidationRestoreBackupsSystemBeingRequestedToBePublishedException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
