using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when an user is being deleted and it has related systems
	/// </summary>
	public class OnlineValidationSystemsUserCannotBeDeletedSystemsOfThisInstallationException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when an user is being deleted and it has related systems
		/// </summary>
		public OnlineValidationSystemsUserCannotBeDeletedSystemsOfThisInstallationException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
