using System;

namespace CustomExceptions.Online.SecureServer.Systems
{
 /// <summary>
 /// Ocurre cuando el CYMENEX solicitado ya existe.
 /// </summary>
  public class OnlineSecureServerSystemsCYMENEXAlreadyExistsException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {
    /// <summary>
    /// Stays null unless given, and only null is skipped in ToString.
    /// </summary>
    private string _CYMENEX;
    
    public OnlineSecureServerSystemsCYMENEXAlreadyExistsException(Exception innerException = null) : base(innerException)
    {
      
    }
    
    /// <summary>
    /// Pass the clashing value so it is reported.
    /// </summary>
    public OnlineSecureServerSystemsCYMENEXAlreadyExistsException(string cymenex, Exception innerException = null) : base(innerException)
    {
      _CYMENEX = cymenex;
    }


    public string CYMENEX
    {
      get {
        return _CYMENEX;
      }
    }
    
   
    public override string ToString()
    {
      ExceptionData exceptionData = new ExceptionData(this);
      
      // An empty string passes this check and is printed as "CYMENEX = ".
      if (CYMENEX != null)
        exceptionData.AddCustomData("CYMENEX = " + CYMENEX);
      
      return exceptionData.ToString();
    }
  }
}
