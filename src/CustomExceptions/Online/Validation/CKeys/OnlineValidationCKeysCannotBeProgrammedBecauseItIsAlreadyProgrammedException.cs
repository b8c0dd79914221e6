using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.CKeys
{
	/// <summary>
	/// This exception is thrown when want to program a CKey that is alredy programmed
	/// </summary>
	public class OnlineValidationCKeysCannotBeProgrammedBecauseItIsAlreadyProgrammedException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when want to program a CKey that is alredy programmed
		/// </summary>
		public OnlineValidationCKeysCannotBeProgrammedBecauseItIsAlreadyProgrammedException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
