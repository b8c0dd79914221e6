using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system restore request is done but it is still opened by some users
	/// </summary>
	public class OnlineValidationRestoreBackupsSystemStillOpenedBySomeUsersException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system restore request is done but it is still opened by some users
		/// </summary>
		public OnlineValidationRestoreBackupsSystemStillOpenedBySomeUsersException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
