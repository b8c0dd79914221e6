using System;

namespace CustomExceptions.Online.SecureServer.CLIQPreparation
{
  /// <summary>
  /// Ocurre cuando la MACAddress o el Marking no puede ser guardado
  /// </summary>
  public class OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no address or marking, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
