/*
 * Exception that records the user type already restricting a UI element; ToString formats it into
 * the custom data section after the standard ExceptionData header.
 */
using CustomExceptions.UIModel.Restrictions.Base;
using System;
using Types.Entities.Users;

namespace CustomExceptions.UIModel.Restrictions
{
    public class UIAlreadyRestrictedByUserTypeException : RestrictionsBaseException
    {
        private UserType _UserType;

        /// <summary>
        /// The inner exception defaults to null, so callers may throw this without wrapping another
        /// error.
        /// </summary>
        public UIAlreadyRestrictedByUserTypeException(UserType userType, System.Exception innerException = null) : base(innerException)
        {
            _UserType = userType;
        }

        public UserType UserType
        {
            get { return _UserType; }
        }

        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            e.AddCustomData("UserType = " + UserType.ToString());
            return e.ToString();
        }
    }
}
