/*
 * Validation exception for an invalid publish request ID; it carries only an optional inner
 * exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Publishing
{
	public class OnlineValidationPublishRequestIDNotValidException : OnlineValidationException
	{
		public OnlineValidationPublishRequestIDNotValidException(Exception innerException = null) : base(innerException) { }
	}
}
