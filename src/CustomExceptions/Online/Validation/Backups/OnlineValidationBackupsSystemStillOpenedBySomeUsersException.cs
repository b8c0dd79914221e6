using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system backup request is done but it is still opened by some users
	/// </summary>
	public class OnlineValidationBackupsSystemStillOpenedBySomeUsersException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system backup request is done but it is still opened by some users
		/// </summary>
		public OnlineValidationBackupsSystemStillOpenedBySomeUsersException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
