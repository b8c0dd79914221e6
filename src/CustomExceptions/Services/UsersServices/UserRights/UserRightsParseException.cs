using CustomExceptions.Services.UsersServices.UserRights.Base;
using System;
using Types.Services.Users.UserRights;

namespace CustomExceptions.Services.UsersServices.UserRights
{
    /// <summary>
    /// Excepción para cuando no se puede convertir a espacio de usuario
    /// </summary>
    public class UserRightsParseException : UserRightsValidationPolicyBase
    {
        private UserRightItemType _Type;
        /// <summary>
        /// -255 marks an ID as not given, so the parameterless constructor logs neither ID.
        /// </summary>
        private int _IDInstallation = -255;
        private int _IDUser = -255;

        /// <summary>
        /// Default constructor for user rights parse exception.
        /// </summary>
        public UserRightsParseException(System.Exception innerException = null) : base(innerException)
        {
        }

        /// <summary>
        /// Default constructor for user rights parse exception.
        /// </summary>
        /// <param name="idInstallation">ID of the installation</param>
        /// <param name="idUser">ID of the user</param>
        /// <param name="type">User right item type</param>
        public UserRightsParseException(int idInstallation, int idUser, UserRightItemType type, System.Exception innerException = null) : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDUser = idUser;
            // The values are stored as passed; an ID equal to -255 is treated as "not given".
            _Type = type;
        }

        /// <summary>
        /// Identificador del usuario que ha provocado la excepción
        /// </summary>
        public int IDUser
        {
            get { return _IDUser; }
            // Setting an ID to -255 hides it from the log.
            set { _IDUser = value; }
        }

        /// <summary>
        /// Identificador de la instalación que ha provocado la excepción
        /// </summary>
        public int IDInstallation
        {
            get { return _IDInstallation; }
            set { _IDInstallation = value; }
        }

        /// <summary>
        /// Type of the user right
        /// </summary>
        public UserRightItemType Type
        {
            get { return _Type; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // A type equal to the enum default is never logged, even when it was passed
            // explicitly.
            if (Type != default(UserRightItemType)) e.AddCustomData("Type = " + Type.ToString());
            if (IDInstallation != -255) e.AddCustomData("IDInstallation = " + IDInstallation.ToString());
            if (IDUser != -255) e.AddCustomData("IDUser = " + IDUser.ToString());
            return e.ToString();
        }
    }
}
