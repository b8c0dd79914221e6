/*
 * Key access exception identifying an electronic key by integer ID and an optional mark string,
 * reported as a single combined entry through ExceptionData.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessToggleElectronicKeyLockedException : KeyAccessesBaseException
    {
        private Int32 _IDElectronicKey;
        /// <summary>
        /// Empty by default so the ID-only and parameterless constructors leave nothing after the
        /// dash.
        /// </summary>
        private String _ElectronicKeyMark = String.Empty;

        public KeyAccessToggleElectronicKeyLockedException(Exception innerException = null) : base(innerException)
        {
        }

        public KeyAccessToggleElectronicKeyLockedException(Int32 idElectronicKey, String electronicKeyMark, Exception innerException = null) : base(innerException)
        {
            _IDElectronicKey = idElectronicKey;
            _ElectronicKeyMark = electronicKeyMark;
        }

        /// <summary>
        /// Leaves the mark at its empty default.
        /// </summary>
        public KeyAccessToggleElectronicKeyLockedException(Int32 idElectronicKey, Exception innerException = null) : base(innerException)
        {
            _IDElectronicKey = idElectronicKey;
        }

        public Int32 IDElectronicKey { get { return _IDElectronicKey; } }

        public String ElectronicKeyMark { get { return _ElectronicKeyMark; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // No guard: ID 0 from the parameterless constructor still prints "IDElectronicKey = 0
            // - ", and key 12 with mark "A1" prints "IDElectronicKey = 12 - A1".
            sData.AddCustomData("IDElectronicKey = " + this.IDElectronicKey.ToString() + " - " + this.ElectronicKeyMark);

            return sData.ToString();
        }
    }
}
