/*
 * Key access exception for an invalid key type byte, which the only constructor requires.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessesKeyTypeNotValidException : KeyAccessesBaseException
    {
        /// <summary>
        /// Set once in the constructor and read back through KeyAccessesKeyType.
        /// </summary>
        private Byte _KeyAccessesKeyType;

        public KeyAccessesKeyTypeNotValidException(Byte keyAccessesKeyType, Exception innerException = null) : base(innerException)
        {
            _KeyAccessesKeyType = keyAccessesKeyType;
        }

        public Byte KeyAccessesKeyType { get { return _KeyAccessesKeyType; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // No zero check: every value is printed, type 0 as "KeyAccessesKeyType = 0".
            sData.AddCustomData("KeyAccessesKeyType = " + this.KeyAccessesKeyType.ToString());

            return sData.ToString();
        }
    }
}
