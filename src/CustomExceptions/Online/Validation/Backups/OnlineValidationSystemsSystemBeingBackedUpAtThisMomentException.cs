using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system restore request is done and request system is being backed up at this moment
	/// </summary>
	public class OnlineValidationSystemsSystemBeingBackedUpAtThisMomentException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system restore request is done and request system is being backed up at this moment
		/// </summary>
		public OnlineValidationSystemsSystemBeingBackedUpAtThisMomentException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
