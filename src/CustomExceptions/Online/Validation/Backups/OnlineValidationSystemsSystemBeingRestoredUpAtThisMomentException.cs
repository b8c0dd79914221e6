using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system backup request is done and system is being restored at this moment
	/// </summary>
	public class OnlineValidationSystemsSystemBeingRestoredUpAtThisMomentException: OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system backup request is done and system is being restored at this moment
		/// </summary>
		public OnlineValidationSystemsSystemBeingRestoredUpAtThisMomentException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
