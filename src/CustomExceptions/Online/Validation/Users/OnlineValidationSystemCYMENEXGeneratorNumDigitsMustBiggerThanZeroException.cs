using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This eception is thrown when NumDigits is specified and it is not bigger than zero
	/// </summary>
	public class OnlineValidationSystemCYMENEXGeneratorNumDigitsMustBiggerThanZeroException : OnlineValidationException
	{
		/// <summary>
		/// This eception is thrown when NumDigits is specified and it is not bigger than zero
		/// </summary>
		public OnlineValidationSystemCYMENEXGeneratorNumDigitsMustBiggerThanZeroException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
