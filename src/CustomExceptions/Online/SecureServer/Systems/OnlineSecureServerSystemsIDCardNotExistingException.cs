/*
 * Holds the requested IDCard string and, when one was supplied, appends it to the ExceptionData
 * text produced by ToString.
 */
using System;

namespace CustomExceptions.Online.SecureServer.Systems
{
 /// <summary>
 /// Ocurre cuando el IDCard solicitado no existe.
 /// </summary>
  public class OnlineSecureServerSystemsIDCardNotExistingException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {
    private string _IDCard;
    
    public OnlineSecureServerSystemsIDCardNotExistingException(Exception innerException = null) : base(innerException)
    {
      
    }
    
    public OnlineSecureServerSystemsIDCardNotExistingException(string idCard, Exception innerException = null) : base(innerException)
    {
      _IDCard = idCard;
    }


    public string IDCard
    {
      get {
        return _IDCard;
      }
    }
    
   
    public override string ToString()
    {
      ExceptionData exceptionData = new ExceptionData(this);
      
      // Only null is skipped here. The first constructor leaves the field null, while an empty
      // string passed in still prints "IDCard = ".
      if (IDCard != null)
        exceptionData.AddCustomData("IDCard = " + IDCard);
      
      return exceptionData.ToString();
    }
  }
}
