using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when the characters are wrong for a replacement process (AAKey) programmed online
	/// </summary>
	public class OnlineValidationAAKeysReplacementProcessOTPCharactersNotValidException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when the characters are wrong for a replacement process (AAKey) programmed online
		/// </summary>
		public OnlineValidationAAKeysReplacementProcessOTPCharactersNotValidException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
