/*
 * Key access exception carrying an integer paint mode, reported through ExceptionData only when
 * one was supplied.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessLockchartDynamicKeyPaintModeNotValidException : KeyAccessesBaseException
    {
        /// <summary>
        /// Int32.MinValue marks that no mode was given, so 0 and other negative values are still
        /// reported.
        /// </summary>
        private Int32 _PaintMode = Int32.MinValue;

        public KeyAccessLockchartDynamicKeyPaintModeNotValidException(Exception innerException = null) : base(innerException)
        {
        }

        public KeyAccessLockchartDynamicKeyPaintModeNotValidException(Int32 paintMode, Exception innerException = null) : base(innerException)
        {
            _PaintMode = paintMode;
        }

        public Int32 PaintMode { get { return _PaintMode; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // The parameterless constructor adds nothing, while mode 0 adds "PaintMode = 0".
            if (this.PaintMode != Int32.MinValue)
            {
                sData.AddCustomData("PaintMode = " + this.PaintMode.ToString());
            }

            return sData.ToString();
        }
    }
}
