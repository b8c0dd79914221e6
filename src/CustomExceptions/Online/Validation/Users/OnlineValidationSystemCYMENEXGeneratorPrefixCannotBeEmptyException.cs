using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This eception is thrown when a Prefix is specified but it's NULL or empty
	/// </summary>
	public class OnlineValidationSystemCYMENEXGeneratorPrefixCannotBeEmptyException : OnlineValidationException
	{
		/// <summary>
		/// This eception is thrown when a Prefix is specified but it's NULL or empty
		/// </summary>
		public OnlineValidationSystemCYMENEXGeneratorPrefixCannotBeEmptyException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
