/*
 * RKey validation exception for an RKey that is not a normal RKey for programming; it adds no
 * data.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.RKeys
{
	public class OnlineValidationRKeysRKeyIsNotNormalRKeyForProgrammingException : OnlineValidationException
	{
		public OnlineValidationRKeysRKeyIsNotNormalRKeyForProgrammingException(Exception innerException = null) : base(innerException) { }
	}
}
