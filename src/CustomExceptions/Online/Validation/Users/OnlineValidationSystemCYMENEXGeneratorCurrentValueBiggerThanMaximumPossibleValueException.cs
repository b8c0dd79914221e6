using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This eception is thrown when CurrentValue is specified as part of the autogenerate CYMENEX datacontext but the current value is bigger than the maximum posible value taking the NumDigits in account
	/// </summary>
	public class OnlineValidationSystemCYMENEXGeneratorCurrentValueBiggerThanMaximumPossibleValueException : OnlineValidationException
	{
		/// <summary>
		/// This eception is thrown when CurrentValue is specified as part of the autogenerate CYMENEX datacontext but the current value is bigger than the maximum posible value taking the NumDigits in account
		/// </summary>
		public OnlineValidationSystemCYMENEXGeneratorCurrentValueBiggerThanMaximumPossibleValueException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
