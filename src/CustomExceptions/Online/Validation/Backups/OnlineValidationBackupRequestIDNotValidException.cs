using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a IDRequest value is not valid
	/// </summary>
	public class OnlineValidationBackupRequestIDNotValidException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a IDRequest value is not valid
		/// </summary>
		public OnlineValidationBackupRequestIDNotValidException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
