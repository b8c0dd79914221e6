using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Backups
{
	/// <summary>
	/// This exception is thrown when a system is still in use some users
	/// </summary>
	public class OnlineValidationSystemsSystemInUseException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a system is still in use some users
		/// </summary>
		public OnlineValidationSystemsSystemInUseException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
