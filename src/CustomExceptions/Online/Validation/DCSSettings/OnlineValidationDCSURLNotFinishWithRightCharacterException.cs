/*
 * Validation exception for a DCS URL that does not end with the expected character; it carries no
 * data.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.DCSSettings
{
  public class OnlineValidationDCSURLNotFinishWithRightCharacterException : OnlineValidationException
  {
    public OnlineValidationDCSURLNotFinishWithRightCharacterException(Exception innerException = null) : base(innerException) { }
  }
}
