/*
 * Exception that keeps the custom restriction function already applied to a UI element, stored as
 * a plain object.
 */
using CustomExceptions.UIModel.Restrictions.Base;
using System;

namespace CustomExceptions.UIModel.Restrictions
{
    public class UIAlreadyRestrictedByThisCustomRestrictionException : RestrictionsBaseException
    {
        private object _Function;

        public UIAlreadyRestrictedByThisCustomRestrictionException(object function, System.Exception innerException = null) : base(innerException)
        {
            _Function = function;
        }

        public object Function
        {
            get { return _Function; }
        }

        /// <summary>
        /// Function must be non-null here, since its ToString result is appended as the custom data
        /// line.
        /// </summary>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            e.AddCustomData("Function = " + Function.ToString());
            return e.ToString();
        }
    }
}
