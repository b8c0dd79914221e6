using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when the characters are wrong for a PaperKey programmed online
	/// </summary>
	public class OnlineValidationPaperKeysOTPCharactersNotValidException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when the characters are wrong for a PaperKey programmed online
		/// </summary>
		public OnlineValidationPaperKeysOTPCharactersNotValidException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
