using System;

namespace CustomExceptions.Online.SecureServer.Binaries
{
  /// <summary>
  /// Ocurre cuando el binario es cargado en la pantalla de Binarios y no es encontrado,
  /// por ejemplo en el caso de editar uno.
  /// </summary>
  public class OnlineSecureServerBinariesBinaryNotFoundException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no binary id, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerBinariesBinaryNotFoundException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
