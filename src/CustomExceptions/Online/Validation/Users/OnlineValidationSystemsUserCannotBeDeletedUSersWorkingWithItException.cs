using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when an user is being deleted and there are users working with it
	/// </summary>
	public class OnlineValidationSystemsUserCannotBeDeletedUSersWorkingWithItException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when an user is being deleted and there are users working with it
		/// </summary>
		public OnlineValidationSystemsUserCannotBeDeletedUSersWorkingWithItException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
