/*
 * RKey validation exception for an RKey that is marked as deleted and so cannot be programmed; it
 * holds no extra data.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.RKeys
{
	public class OnlineValidationRKeysCannotBeProgrammedBecauseItIsMarkedAsDeletedException : OnlineValidationException
	{
		public OnlineValidationRKeysCannotBeProgrammedBecauseItIsMarkedAsDeletedException(Exception innerException = null) : base(innerException) { }
	}
}
