/*
 * RemotePD validation exception for a remote PD API that is too old; it carries no data.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.RemotePDs
{
  public class OnlineValidationRemotePDAPITooOldException : OnlineValidationException
  {
    public OnlineValidationRemotePDAPITooOldException(Exception innerException = null) : base(innerException) { }
  }
}
