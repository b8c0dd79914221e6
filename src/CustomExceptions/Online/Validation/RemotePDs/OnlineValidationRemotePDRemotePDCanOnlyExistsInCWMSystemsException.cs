/*
 * RemotePD validation exception for a remote PD outside a CWM system; it only forwards an optional
 * inner exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.RemotePDs
{
  public class OnlineValidationRemotePDRemotePDCanOnlyExistsInCWMSystemsException : OnlineValidationException
  {
    public OnlineValidationRemotePDRemotePDCanOnlyExistsInCWMSystemsException(Exception innerException = null) : base(innerException) { }
  }
}
