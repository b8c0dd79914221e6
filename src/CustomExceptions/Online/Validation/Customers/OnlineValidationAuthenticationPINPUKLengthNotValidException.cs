using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Customers
{
	/// <summary>
	/// This exception is thrown when PIN/PUK length is not valid in a Customer
	/// </summary>
	public class OnlineValidationAuthenticationPINPUKLengthNotValidException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when PIN/PUK length is not valid in a Customer
		/// </summary>
		public OnlineValidationAuthenticationPINPUKLengthNotValidException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
