/*
 * Validation exception for a null value where null is not accepted; it carries no extra data.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
	public class OnlineValidationGeneralNullNotValidException : OnlineValidationException
	{
		public OnlineValidationGeneralNullNotValidException(Exception innerException = null) : base(innerException) { }
	}
}
