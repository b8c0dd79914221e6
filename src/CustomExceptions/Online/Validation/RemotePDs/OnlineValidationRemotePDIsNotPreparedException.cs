/*
 * RemotePD validation exception for a remote PD that is not prepared, forwarding only an optional
 * inner exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.RemotePDs
{
  public class OnlineValidationRemotePDIsNotPreparedException : OnlineValidationException
  {
    public OnlineValidationRemotePDIsNotPreparedException(Exception innerException = null) : base(innerException) { }
  }
}
