/*
 * Key access exception carrying an integer side value, reported through ExceptionData only when
 * one was supplied.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessesLockchartAccessSideNotValidException : KeyAccessesBaseException
    {
        /// <summary>
        /// Int32.MinValue marks an unset side, so 0 and negative sides remain reportable.
        /// </summary>
        private Int32 _Side = Int32.MinValue;

        public KeyAccessesLockchartAccessSideNotValidException(Exception innerException = null) : base(innerException)
        {
        }

        public KeyAccessesLockchartAccessSideNotValidException(Int32 side, Exception innerException = null) : base(innerException)
        {
            _Side = side;
        }

        public Int32 Side { get { return _Side; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // The parameterless constructor adds nothing; side 0 adds "Side = 0", and side 1 adds
            // "Side = 1".
            if (this.Side != Int32.MinValue)
            {
                sData.AddCustomData("Side = " + this.Side.ToString());
            }

            return sData.ToString();
        }
    }
}
