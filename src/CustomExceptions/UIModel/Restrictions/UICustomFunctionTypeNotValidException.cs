/*
 * Exception for a custom restriction function whose type is not accepted, keeping the offending
 * type and the function object.
 */
using System;
using CustomExceptions.UIModel.Restrictions.Base;

namespace CustomExceptions.UIModel.Restrictions
{
    public class UICustomFunctionTypeNotValidException : RestrictionsBaseException
    {
        private Type _Type;
        private object _Function;

        public UICustomFunctionTypeNotValidException(System.Type objectType, object function, System.Exception innerException = null) : base(innerException)
        {
            _Type = objectType;
            _Function = function;
        }

        public System.Type Type
        {
            get { return _Type; }
        }

        public object Function
        {
            get { return _Function; }
        }

        /// <summary>
        /// Both Type and Function are printed through ToString, so both must be set; the output
        /// reads Type = ..., then Function = ....
        /// </summary>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            e.AddCustomData("Type = " + Type.ToString());
            e.AddCustomData("Function = " + Function.ToString());
            return e.ToString();
        }
    }
}
