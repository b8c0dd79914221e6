/*
 * User exception that may carry the user type byte involved. It uses 255 rather than 0 as its
 * "unset" value, so type 0 is a reportable value here, and ToString adds the type only when it is
 * not 255.
 */
using System;

using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users
{
    public class UserTypeNotValidException : UserException
    {
        #region Private Data

        /// <summary>
        /// Initialized to 255 so the constructor without a type leaves the marker in place.
        /// </summary>
        private byte _UserType = 255;

        #endregion

        #region Constructors

        public UserTypeNotValidException(byte userType, Exception innerException = null) : base(innerException)
        {
            _UserType = userType;
        }
        public UserTypeNotValidException(Exception innerException = null) : base(innerException)
        {

        }

        #endregion

        #region Public Properties

        public byte UserType
        {
            get
            {
                return _UserType;
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Type 0 adds "UserType = 0"; a real type 255 is omitted because it matches the
            // marker.
            if (UserType != 255)
            {
                exceptionData.AddCustomData("UserType = " + UserType.ToString());
            }
            
            return exceptionData.ToString();
        }

        #endregion
    }
}
