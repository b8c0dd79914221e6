using System;

namespace CustomExceptions.Online.SecureServer.CLIQPreparation
{
  /// <summary>
  /// Ocurre cuando un Element no tiene firmware definido
  /// </summary>
  public class OnlineSecureServerCLIQPreparationFirmwareNotDefinedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no element data, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerCLIQPreparationFirmwareNotDefinedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
