/*
 * Holds a rejected key-type byte, and ToString writes it unless it still equals the byte.MaxValue
 * default.
 */
using CustomExceptions.Entities.Keys.Base;
using System;

namespace CustomExceptions.Entities.Keys
{
    public class KeyTypeNotValidException : KeysBaseException
    {
        #region FIELDS

        /// <summary>
        /// Stays 255 when the exception is built without a key type, which suppresses the custom
        /// entry.
        /// </summary>
        private byte _KeyType = byte.MaxValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public KeyTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public KeyTypeNotValidException(byte keyType, Exception innerException = null)
            : base(innerException)
        {
            _KeyType = keyType;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets a KeyType that represents the type of the key that has an invalid value.
        /// </summary>
        public byte KeyType => _KeyType;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Passing 255 explicitly is treated the same as passing nothing; a key type of 2 gives
            // "KeyType = 2".
            if (KeyType != byte.MaxValue)
                data.AddCustomData("KeyType = " + KeyType.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
