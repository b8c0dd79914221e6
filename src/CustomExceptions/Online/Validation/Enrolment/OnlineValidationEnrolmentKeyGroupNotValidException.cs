/*
 * Validation exception for an invalid key group during enrolment, carrying nothing beyond an
 * optional inner exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Enrolment
{
	public class OnlineValidationEnrolmentKeyGroupNotValidException : OnlineValidationException
	{
		public OnlineValidationEnrolmentKeyGroupNotValidException(Exception innerException = null) : base(innerException) { }
	}
}
