using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando la llave no está asociada a este usuario.
  /// </summary>
  public class OnlineValidationUsersUserDoesNotHaveKeyException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {
    /// <summary>
    /// All three IDs start at -255, meaning "not given". Each one is printed only if it has been
    /// changed from that value.
    /// </summary>
    private int _IDInstallation = -255;
    private int _IDUser = -255;
    private int _IDAAKey = -255;
    
    public OnlineValidationUsersUserDoesNotHaveKeyException(Exception innerException = null) : base(innerException)
    {
      
    }
    
    /// <summary>
    /// The idKey parameter is stored in the field that backs IDKey. Any of the three can still be
    /// -255 and then be left out.
    /// </summary>
    public OnlineValidationUsersUserDoesNotHaveKeyException(int idInstallation, int idUser, int idKey, Exception innerException = null) : base(innerException)
    {
      _IDInstallation = idInstallation;
      _IDUser = idUser;
      _IDAAKey = idKey;
    }

    /// <summary>
    /// Identificador de la instalación
    /// </summary>
    public int IDInstallation
    {
      get { return _IDInstallation; }
      set { _IDInstallation = value; }
    }

    /// <summary>
    /// Identificador del usuario al que se trata de asociar la llave
    /// </summary>
    public int IDUser
    {
      get { return _IDUser; }
      set { _IDUser = value; }
    }

    /// <summary>
    /// Identificador de la llave
    /// </summary>
    public int IDKey
    {
      get { return _IDAAKey; }
      set { _IDAAKey = value; }
    }

    /// <summary>
    /// Añade la información de la llave al mensaje de la excepción
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // The IDs are added in a fixed order of installation, user, key. Each is checked on its own,
      // so a partial set prints only the IDs that were given.
      ExceptionData exceptionData = new ExceptionData(this);
      
      if (IDInstallation != -255)
        exceptionData.AddCustomData("IDInstallation = " + IDInstallation.ToString());
      
      if (IDUser != -255)
        exceptionData.AddCustomData("IDUser = " + IDUser.ToString());
      
      // With IDInstallation 3, IDUser -255 and IDKey 7, only "IDInstallation = 3" and "IDKey = 7"
      // are added.
      if (IDKey != -255)
        exceptionData.AddCustomData("IDKey = " + IDKey.ToString());
      
      return exceptionData.ToString();
    }
  }
}
