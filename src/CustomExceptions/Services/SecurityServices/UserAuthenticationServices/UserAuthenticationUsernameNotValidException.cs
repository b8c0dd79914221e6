/*
 * Authentication exception that records a username string and always includes it in the
 * ExceptionData text.
 */
using System;
using CustomExceptions.Services.SecurityServices.Base;

namespace CustomExceptions.Services.SecurityServices.UserAuthenticationServices
{
    public class UserAuthenticationUsernameNotValidException : SecurityServicesBaseException
    {
        #region Variables
        private string _Username;
        #endregion

        /// <summary>
        /// The username is stored as given, with no check for null or empty.
        /// </summary>
        public UserAuthenticationUsernameNotValidException(string username, Exception innerException = null) : base(innerException)
        {
            this._Username = username;
        }

        #region Properties

        public string Username
        {
            get
            {
                return _Username;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // A null username concatenates as empty, yielding "Username = ".
            builder.AddCustomData("Username = " + Username);

            return builder.ToString();
        }
    }
}
