/*
 * Reports a cylinder side type that does not accept a requested value, carrying the side Type and
 * the operation name.
 */
using CustomExceptions.Entities.Cylinders.Base;
using System;

namespace CustomExceptions.Entities.Cylinders
{
    public class CylinderSideTypeDoesNotSupportSetThisValueException : CylindersBaseException
    {
        #region Fields

        private Type _Type;
        private string _Operation;

        #endregion Fields

        /// <summary>
        /// Both arguments are required; there is no parameterless constructor, so the fields are
        /// always assigned from the caller.
        /// </summary>
        public CylinderSideTypeDoesNotSupportSetThisValueException(Type type, string operation, Exception innerException = null)
            : base(innerException)
        {
            _Type = type;
            _Operation = operation;
        }

        #region Properties

        public Type Type
        {
            get
            {
                return _Type;
            }
        }

        public string Operation
        {
            get
            {
                return _Operation;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Only Operation reaches the text, always, as "Operation = " plus the string; Type is
            // available only through its property.
            excData.AddCustomData("Operation = " + Operation + "");

            return excData.ToString();
        }

        #endregion Overrides
    }
}
