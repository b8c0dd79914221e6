/*
 * Validation exception for an F code that is not allowed; it carries only an optional inner
 * exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
  public class OnlineValidationGeneralFCodeNotAllowedException : OnlineValidationException
  {
    public OnlineValidationGeneralFCodeNotAllowedException(Exception innerException = null) : base(innerException) { }
  }
}
