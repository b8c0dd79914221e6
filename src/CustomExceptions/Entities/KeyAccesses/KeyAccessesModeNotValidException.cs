/*
 * Key access exception for an invalid mode byte, which ToString always reports through
 * ExceptionData.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessesModeNotValidException : KeyAccessesBaseException
    {
        /// <summary>
        /// 0 after the parameterless constructor.
        /// </summary>
        private Byte _KeyAccessesMode;

        public KeyAccessesModeNotValidException(Exception innerException = null) : base(innerException)
        {
        }

        public KeyAccessesModeNotValidException(Byte keyAccessesMode, Exception innerException = null) : base(innerException)
        {
            _KeyAccessesMode = keyAccessesMode;
        }

        public Byte KeyAccessesMode { get { return _KeyAccessesMode; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // Printed without a guard, so the parameterless constructor still yields
            // "KeyAccessesMode = 0", the same as an explicit mode 0.
            sData.AddCustomData("KeyAccessesMode = " + this.KeyAccessesMode.ToString());

            return sData.ToString();
        }
    }
}
