/*
 * Exception tied to running a custom restriction function; it keeps the function, and any inner
 * exception passed in is printed by ExceptionData along with up to three levels of nested inner
 * exceptions.
 */
using CustomExceptions.UIModel.Restrictions.Base;
using System;

namespace CustomExceptions.UIModel.Restrictions
{
    public class UICustomRestrictionExecutionException : RestrictionsBaseException
    {
        private object _Function;

        public UICustomRestrictionExecutionException(object function, System.Exception innerException = null) : base(innerException)
        {
            _Function = function;
        }

        public object Function
        {
            get { return _Function; }
        }

        /// <summary>
        /// Adds one line, Function = followed by the function's ToString text.
        /// </summary>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            e.AddCustomData("Function = " + Function.ToString());
            return e.ToString();
        }
    }
}
