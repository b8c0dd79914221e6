using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when the OTPs do not match for a PaperKey programmed online
	/// </summary>
	public class OnlineValidationPaperKeysOTPDoesNotMatchException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when the OTPs do not match for a PaperKey programmed online
		/// </summary>
		public OnlineValidationPaperKeysOTPDoesNotMatchException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
