using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system backup request is done and request system is being backed up at this moment
	/// </summary>
	public class OnlineValidationBackupsSystemBeingBackedUpAtThisMomentException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system backup request is done and request system is being backed up at this moment
		/// </summary>
		public OnlineValidationBackupsSystemBeingBackedUpAtThisMomentException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
