using CustomExceptions.Parameters.Base;
using System;

namespace CustomExceptions.UserAuthentication
{
    /// <summary>
    /// Exception thrown when the obtained authenticated mode is not valid
    /// </summary>
    public class UserAuthenticatedModeNotValidException : UserAuthenticationException
    {
        /// <summary>
        /// byte.MaxValue marks "no mode"; ToString skips it.
        /// </summary>
        private byte _AuthenticatedMode = byte.MaxValue;

        /// <summary>
        /// Default constructor for the authenticated mode not valid
        /// </summary>
        /// <param name="authenticatedMode">Authenticated mode obtained</param>
        public UserAuthenticatedModeNotValidException(byte authenticatedMode, System.Exception innerException = null) : base(innerException)
        {
            _AuthenticatedMode = authenticatedMode;
        }

        /// <summary>
        /// Authenticated mode obtained
        /// </summary>
        public byte AuthenticatedMode
        {
            get { return _AuthenticatedMode; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // A real mode of 255 is indistinguishable from the marker and is left out of the log.
            if (AuthenticatedMode != byte.MaxValue) e.AddCustomData("AuthenticatedMode = " + AuthenticatedMode.ToString());
            return e.ToString();
        }
    }
}
