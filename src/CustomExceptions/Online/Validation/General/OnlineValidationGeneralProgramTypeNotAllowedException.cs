/*
 * Validation exception for a program type that is not allowed; it carries only an optional inner
 * exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
	public class OnlineValidationGeneralProgramTypeNotAllowedException : OnlineValidationException
	{
		public OnlineValidationGeneralProgramTypeNotAllowedException(Exception innerException = null) : base(innerException) { }
	}

}
