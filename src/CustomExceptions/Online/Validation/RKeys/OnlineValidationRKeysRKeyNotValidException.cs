/*
 * Validation exception for an invalid RKey, forwarding only an optional inner exception to its
 * base.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.RKeys
{
	public class OnlineValidationRKeysRKeyNotValidException : OnlineValidationException
	{
		public OnlineValidationRKeysRKeyNotValidException(Exception innerException = null) : base(innerException) { }
	}
}
