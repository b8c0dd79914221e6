/*
 * Exception that records the system type already restricting a UI element; the value is fixed at
 * construction and exposed read-only.
 */
using CustomExceptions.UIModel.Restrictions.Base;
using System;
using Types.Entities.Systems;

namespace CustomExceptions.UIModel.Restrictions
{
    public class UIAlreadyRestrictedBySystemTypeException : RestrictionsBaseException
    {
        private SystemType _SystemType;

        public UIAlreadyRestrictedBySystemTypeException(SystemType systemType, System.Exception innerException = null) : base(innerException)
        {
            _SystemType = systemType;
        }

        public SystemType SystemType
        {
            get { return _SystemType; }
        }

        /// <summary>
        /// ExceptionData reads Message, InnerException and StackTrace rather than this ToString, so
        /// this override does not recurse into itself.
        /// </summary>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            e.AddCustomData("SystemType = " + SystemType.ToString());
            return e.ToString();
        }
    }
}
