/*
 * Validation exception for an invalid records range; it adds nothing to its
 * OnlineValidationException base.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
	public class OnlineValidationGeneralRecordsRangeNotValidException : OnlineValidationException
	{
		public OnlineValidationGeneralRecordsRangeNotValidException(Exception innerException = null) : base(innerException) { }
	}
}
