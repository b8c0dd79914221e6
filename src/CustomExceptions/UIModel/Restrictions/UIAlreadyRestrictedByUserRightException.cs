/*
 * Exception that holds the user right item already restricting a UI element, exposed through the
 * UserRight property for handlers.
 */
using CustomExceptions.UIModel.Restrictions.Base;
using Interfaces.Services.Users;
using System;

namespace CustomExceptions.UIModel.Restrictions
{
    public class UIAlreadyRestrictedByUserRightException : RestrictionsBaseException
    {
        private IUserRightItem _UserRight;

        public UIAlreadyRestrictedByUserRightException(IUserRightItem userRight, System.Exception innerException = null) : base(innerException)
        {
            _UserRight = userRight;
        }

        public IUserRightItem UserRight
        {
            get { return _UserRight; }
        }

        /// <summary>
        /// The right is printed through its own ToString, so what appears in the log depends on how
        /// that item implements it.
        /// </summary>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            e.AddCustomData("UserRight = " + UserRight.ToString());
            return e.ToString();
        }
    }
}
