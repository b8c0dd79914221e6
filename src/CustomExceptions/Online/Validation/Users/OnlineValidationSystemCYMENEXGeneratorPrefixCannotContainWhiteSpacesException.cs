using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This eception is thrown whe Prefix is specified and it contains white spaces
	/// </summary>
	public class OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainWhiteSpacesException : OnlineValidationException
	{
		/// <summary>
		/// This eception is thrown whe Prefix is specified and it contains white spaces
		/// </summary>
		public OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainWhiteSpacesException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
