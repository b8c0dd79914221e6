/*
 * Reports an invalid lockchart access type as an int. Its ToString adds that value to the
 * diagnostic text only when one was supplied.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessLockchartAccessTypeNotValidException : KeyAccessesBaseException
    {
        #region FIELDS

        /// <summary>
        /// int.MinValue marks "no value given", and the parameterless constructor leaves it in
        /// place.
        /// </summary>
        private int _AccessType = int.MinValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public KeyAccessLockchartAccessTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public KeyAccessLockchartAccessTypeNotValidException(int accessType, Exception innerException = null)
            : base(innerException)
        {
            _AccessType = accessType;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets a AccessType that represents the type of the access that has an invalid value.
        /// </summary>
        public int AccessType => _AccessType;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Because of this sentinel check, a passed value of int.MinValue is also omitted; any
            // other value, for example 3, is written as "AccessType = 3".
            if (AccessType != int.MinValue)
                data.AddCustomData("AccessType = " + AccessType.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
