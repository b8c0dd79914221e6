using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when the OTP for a replacement process (AAKey) programmed online is null or blank
	/// </summary>
	public class OnlineValidationAAKeysReplacementProcessOTPEmptyOrNullException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when the OTP for a replacement process (AAKey) programmed online is null or blank
		/// </summary>
		public OnlineValidationAAKeysReplacementProcessOTPEmptyOrNullException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
