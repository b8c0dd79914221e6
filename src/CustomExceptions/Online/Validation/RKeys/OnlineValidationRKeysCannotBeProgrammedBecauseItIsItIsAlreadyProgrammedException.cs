/*
 * RKey validation exception for an RKey that cannot be programmed because it is already
 * programmed; it carries no extra data.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.RKeys
{
	public class OnlineValidationRKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammedException : OnlineValidationException
	{
		public OnlineValidationRKeysCannotBeProgrammedBecauseItIsItIsAlreadyProgrammedException(Exception innerException = null) : base(innerException) { }
	}
}
