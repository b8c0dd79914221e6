/*
 * Hand-out/in exception for an invalid key type byte, which its only constructor requires.
 */
using CustomExceptions.Entities.HandOutIn.Base;
using System;

namespace CustomExceptions.Entities.HandOutIn
{
    public class HandOutInKeyTypeNotValidException : HandOutInBaseException
    {
        private Byte _KeyType;

        public HandOutInKeyTypeNotValidException(Byte keyType, Exception innerException = null) : base(innerException)
        {
            _KeyType = keyType;
        }

        public Byte KeyType { get { return _KeyType; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // Even so, a key type of 0 is left out of the report, while 1 adds "KeyType = 1".
            if (this.KeyType != 0)
            {
                sData.AddCustomData("KeyType = " + this.KeyType.ToString());
            }

            return sData.ToString();
        }
    }
}
