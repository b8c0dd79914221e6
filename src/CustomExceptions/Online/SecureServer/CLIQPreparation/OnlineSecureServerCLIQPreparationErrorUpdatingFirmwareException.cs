using System;

namespace CustomExceptions.Online.SecureServer.CLIQPreparation
{
  /// <summary>
  /// Ocurre cuando hay un error al actualizar el firmware de un Element.
  /// </summary>
  public class OnlineSecureServerCLIQPreparationErrorUpdatingFirmwareException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// The firmware error travels only in the inner exception.
    /// </summary>
    public OnlineSecureServerCLIQPreparationErrorUpdatingFirmwareException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
