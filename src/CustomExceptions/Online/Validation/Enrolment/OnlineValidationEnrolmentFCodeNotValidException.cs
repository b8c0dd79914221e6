/*
 * Validation exception for an invalid F code during enrolment; it only forwards an optional inner
 * exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Enrolment
{
  public class OnlineValidationEnrolmentFCodeNotValidException : OnlineValidationException
  {
    public OnlineValidationEnrolmentFCodeNotValidException(Exception innerException = null) : base(innerException) { }
  }
}
