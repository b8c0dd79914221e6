/*
 * Carries an optional downloader identifier with a binary deletion failure and appends it to the
 * text that ExceptionData builds when the exception is turned into a string.
 */
using System;

namespace CustomExceptions.Online.SecureServer.Binaries
{
  /// <summary>
  /// Ocurre cuando el binario no ha podido ser borrado en base de datos.
  /// </summary>
  public class OnlineSecureServerBinariesBinaryNotDeletedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {
    /// <summary>
    /// int.MinValue marks "no identifier given"; the first constructor leaves it in place, so
    /// ToString omits the line.
    /// </summary>
    private int _IDDownloader = int.MinValue;
    
    public OnlineSecureServerBinariesBinaryNotDeletedException(Exception innerException = null) : base(innerException)
    {
      
    }
    
    public OnlineSecureServerBinariesBinaryNotDeletedException(int idDownloader, Exception innerException = null) : base(innerException)
    {
      _IDDownloader = idDownloader;
    }

    public int IDDownloader
    {
      get { return _IDDownloader; }
    }
    
    public override string ToString()
    {
      ExceptionData exceptionData = new ExceptionData(this);
      
      // An id of int.MinValue passed explicitly looks the same as none and is dropped; an id of 42
      // yields "IDDownloader = 42".
      if (IDDownloader != int.MinValue)
        exceptionData.AddCustomData("IDDownloader = " + IDDownloader.ToString());

      return exceptionData.ToString();
    }
  }
}
