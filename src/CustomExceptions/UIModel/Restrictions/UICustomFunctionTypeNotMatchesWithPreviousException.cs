/*
 * Exception for a custom restriction function whose type does not match the recorded correct type;
 * it keeps both types and the function.
 */
using CustomExceptions.UIModel.Restrictions.Base;
using System;

namespace CustomExceptions.UIModel.Restrictions
{
    public class UICustomFunctionTypeNotMatchesWithPreviousException : RestrictionsBaseException
    {
        private Type _Type;
        private object _Function;
        private Type _CorrectType;

        /// <summary>
        /// Arguments arrive as correct type, then actual type, then function; swapping the first
        /// two would silently invert the logged diagnosis.
        /// </summary>
        public UICustomFunctionTypeNotMatchesWithPreviousException(System.Type correctType, System.Type objectType, object function, System.Exception innerException = null) : base(innerException)
        {
            _CorrectType = correctType;
            _Type = objectType;
            _Function = function;
        }

        public Type CorrectType
        {
            get { return _CorrectType; }
        }

        public Type Type
        {
            get { return _Type; }
        }

        public object Function
        {
            get { return _Function; }
        }

        /// <summary>
        /// Lines are written in the order CorrectType, Type, Function, all under the single custom
        /// data header.
        /// </summary>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            e.AddCustomData("CorrectType = " + CorrectType.ToString());
            e.AddCustomData("Type = " + Type.ToString());
            e.AddCustomData("Function = " + Function.ToString());
            return e.ToString();
        }
    }
}
