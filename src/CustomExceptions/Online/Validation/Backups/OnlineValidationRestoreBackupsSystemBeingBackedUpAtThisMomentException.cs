using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system restore request is done and request system is being backed up at this moment
	/// </summary>
	public class OnlineValidationRestoreBackupsSystemBeingBackedUpAtThisMomentException: OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system restore request is done and request system is being backed up at this moment
		/// </summary>
		public OnlineValidationRestoreBackupsSystemBeingBackedUpAtThisMomentException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
