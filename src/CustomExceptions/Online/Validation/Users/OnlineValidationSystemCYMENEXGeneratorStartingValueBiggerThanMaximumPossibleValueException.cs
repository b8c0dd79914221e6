using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This eception is thrown when StartingValue is specified as part of the autogenerate CYMENEX datacontext but the starting value is bigger than the maximum posible value taking the NumDigits in account
	/// </summary>
	public class OnlineValidationSystemCYMENEXGeneratorStartingValueBiggerThanMaximumPossibleValueException : OnlineValidationException
	{
		/// <summary>
		/// This eception is thrown when StartingValue is specified as part of the autogenerate CYMENEX datacontext but the starting value is bigger than the maximum posible value taking the NumDigits in account
		/// </summary>
		public OnlineValidationSystemCYMENEXGeneratorStartingValueBiggerThanMaximumPossibleValueException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
