using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when trying to issue an AAKey but the Installation does not allow it
	/// </summary>
	public class OnlineValidationAAKeysNotIssuableException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when trying to issue an AAKey but the Installation does not allow it
		/// </summary>
		public OnlineValidationAAKeysNotIssuableException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
