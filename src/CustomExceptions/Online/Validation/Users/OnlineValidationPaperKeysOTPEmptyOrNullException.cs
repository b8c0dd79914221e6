using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when the OTP for a PaperKey programmed online is null or blank
	/// </summary>
	public class OnlineValidationPaperKeysOTPEmptyOrNullException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when the OTP for a PaperKey programmed online is null or blank
		/// </summary>
		public OnlineValidationPaperKeysOTPEmptyOrNullException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
