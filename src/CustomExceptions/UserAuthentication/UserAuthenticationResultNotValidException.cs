using CustomExceptions.Parameters.Base;
using System;

namespace CustomExceptions.UserAuthentication
{
    /// <summary>
    /// Exception thrown when the authentication obtained action is not valid.
    /// </summary>
    public class UserAuthenticationResultNotValidException : UserAuthenticationException
    {
        /// <summary>
        /// byte.MaxValue marks "no result"; ToString skips it.
        /// </summary>
        private byte _AuthenticationResult = byte.MaxValue;

        /// <summary>
        /// Default constructor for the authentication result not valid.
        /// </summary>
        /// <param name="authenticationResult">The notificationAction obtained from the notifications message.</param>
        public UserAuthenticationResultNotValidException(byte authenticationResult, System.Exception innerException = null) : base(innerException)
        {
            _AuthenticationResult = authenticationResult;
        }

        /// <summary>
        /// The notificationAction obtained from the notifications message.
        /// </summary>
        public byte AuthenticationResult
        {
            get { return _AuthenticationResult; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // A real result of 255 matches the marker and is therefore never logged.
            if (AuthenticationResult != byte.MaxValue) e.AddCustomData("AuthenticationResult = " + AuthenticationResult.ToString());
            return e.ToString();
        }
    }
}
