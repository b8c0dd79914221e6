/*
 * Validation exception for an invalid pair of from and to date-times; it carries no date values
 * itself, only an optional inner exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
  public class OnlineValidationGeneralToDateTimeLaterThanFromDateTimeException : OnlineValidationException
  {
    public OnlineValidationGeneralToDateTimeLaterThanFromDateTimeException(Exception innerException = null) : base(innerException) { }
  }
}
