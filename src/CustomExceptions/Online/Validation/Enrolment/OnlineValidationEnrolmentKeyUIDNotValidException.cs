/*
 * Validation exception for an invalid key UID during enrolment, carrying nothing beyond an
 * optional inner exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Enrolment
{
  public class OnlineValidationEnrolmentKeyUIDNotValidException : OnlineValidationException
  {
    public OnlineValidationEnrolmentKeyUIDNotValidException(Exception innerException = null) : base(innerException) { }
  }
}
