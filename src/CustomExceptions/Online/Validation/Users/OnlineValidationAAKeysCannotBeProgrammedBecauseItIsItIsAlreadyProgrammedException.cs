using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when want to program an AAKey that is alredy programmed
	/// </summary>
	public class OnlineValidationAAKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammedException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when want to program an AAKey that is alredy programmed
		/// </summary>
		public OnlineValidationAAKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammedException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
