using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when an user is being deleted and there is a publishing request
	/// </summary>
	public class OnlineValidationSystemsUserCannotBeDeletedBecauseThereIsAPublishingRequestException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when an user is being deleted and there is a publishing request
		/// </summary>
		public OnlineValidationSystemsUserCannotBeDeletedBecauseThereIsAPublishingRequestException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
