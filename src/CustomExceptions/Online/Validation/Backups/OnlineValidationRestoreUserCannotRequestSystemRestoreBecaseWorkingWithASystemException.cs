using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system restore request is done and the user is still working with a system from this installation
	/// </summary>
	public class OnlineValidationRestoreUserCannotRequestSystemRestoreBecaseWorkingWithASystemException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system restore request is done and the user is still working with a system from this installation
		/// </summary>
		public OnlineValidationRestoreUserCannotRequestSystemRestoreBecaseWorkingWithASystemException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
