/*
 * Validation exception for a value that was expected to be null; it carries no data of its own.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
	public class OnlineValidationGeneralValueMustBeNullException : OnlineValidationException
	{
		public OnlineValidationGeneralValueMustBeNullException(Exception innerException = null) : base(innerException) { }
	}
}
