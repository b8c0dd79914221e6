/*
 * RemotePD validation exception for a remote PD that cannot be programmed because it is already
 * programmed; it carries no data.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.RemotePDs
{
  public class OnlineValidationRemotePDCannotBeProgrammedBecauseIsAlreadyProgrammedException : OnlineValidationException
  {
    public OnlineValidationRemotePDCannotBeProgrammedBecauseIsAlreadyProgrammedException(Exception innerException = null) : base(innerException) { }
  }
}
