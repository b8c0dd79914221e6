/*
 * Reports a key-group type byte that was rejected, and adds it to the diagnostic text when it
 * differs from the byte.MaxValue sentinel.
 */
using CustomExceptions.Entities.KeyGroups.Base;
using System;

namespace CustomExceptions.Entities.KeyGroups
{
    public class KeyGroupTypeNotValidException : KeyGroupsBaseException
    {
        #region FIELDS

        /// <summary>
        /// 255 means "not supplied", and the parameterless constructor keeps it.
        /// </summary>
        private byte _KeyGroupType = byte.MaxValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public KeyGroupTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public KeyGroupTypeNotValidException(byte keyGroupType, Exception innerException = null)
            : base(innerException)
        {
            _KeyGroupType = keyGroupType;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets a KeyGroupType that represents the type of the keygroup that has an invalid value.
        /// </summary>
        public byte KeyGroupType => _KeyGroupType;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // A real type of 255 cannot be told apart from the sentinel and is left out; a type of
            // 4 yields "KeyGroupType = 4".
            if (KeyGroupType != byte.MaxValue)
                data.AddCustomData("KeyGroupType = " + KeyGroupType.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
