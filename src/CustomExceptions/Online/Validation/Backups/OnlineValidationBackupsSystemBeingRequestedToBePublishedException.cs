using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system backup request is done and it's not possible due to to the system is being requested to be published
	/// </summary>
	public class OnlineValidationBackupsSystemBeingRequestedToBePublishedException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system backup request is done and it's not possible due to to the system is being requested to be published
		/// </summary>
		public OnlineValidationBackupsSystemBeingRequestedToBePublishedException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
