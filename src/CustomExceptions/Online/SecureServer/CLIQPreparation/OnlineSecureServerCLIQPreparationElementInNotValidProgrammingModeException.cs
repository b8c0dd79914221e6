using System;

namespace CustomExceptions.Online.SecureServer.CLIQPreparation
{
  /// <summary>
  /// Ocurre cuando un Element no va a composición de vehículos, pero el campo IsInVehicleCompositionMode es true
  /// </summary>
  public class OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no element data, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
