/*
 * Validation exception for a mismatched AA company code; it adds no data to the base exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
	public class OnlineValidationGeneralAACompanyCodeNotMatchException : OnlineValidationException
	{
		public OnlineValidationGeneralAACompanyCodeNotMatchException(Exception innerException = null) : base(innerException) { }
	}
}
