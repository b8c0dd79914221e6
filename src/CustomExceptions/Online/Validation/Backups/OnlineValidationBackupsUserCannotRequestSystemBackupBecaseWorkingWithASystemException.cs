using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system backup request is done and the user is still working with a system from this installation
	/// </summary>
	public class OnlineValidationBackupsUserCannotRequestSystemBackupBecaseWorkingWithASystemException: OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system backup request is done and the user is still working with a system from this installation
		/// </summary>
		public OnlineValidationBackupsUserCannotRequestSystemBackupBecaseWorkingWithASystemException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
