using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This eception is thrown when it's bigger than 15 of the parameter for autogenerate CYMENEX
	/// </summary>
	public class OnlineValidationSystemCYMENEXGeneratorPrefixLengthPlusNumDigitsBiggerThan15CharactersLongException : OnlineValidationException
	{
		/// <summary>
		/// This eception is thrown when it's bigger than 15 of the parameter for autogenerate CYMENEX
		/// </summary>
		public OnlineValidationSystemCYMENEXGeneratorPrefixLengthPlusNumDigitsBiggerThan15CharactersLongException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
