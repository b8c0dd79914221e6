using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when an user is being deleted and it has been already published
	/// </summary>
	public class OnlineValidationSystemsUserCannotBeDeletedBecauseAlreadyPublishedException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when an user is being deleted and it has been already published
		/// </summary>
		public OnlineValidationSystemsUserCannotBeDeletedBecauseAlreadyPublishedException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
