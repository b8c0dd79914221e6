/*
 * Key access exception holding an electronic key ID and an optional mark string, which ToString
 * joins into one ExceptionData entry.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessTogleFullAuthorizationNotAllowed : KeyAccessesBaseException
    {
        private Int32 _IDElectronicKey;
        /// <summary>
        /// Defaults to empty; the two-argument constructor overwrites it with whatever is passed,
        /// null included, which concatenation then treats as empty.
        /// </summary>
        private String _ElectronicKeyMark = String.Empty;

        public KeyAccessTogleFullAuthorizationNotAllowed(Exception innerException = null) : base(innerException)
        {
        }

        public KeyAccessTogleFullAuthorizationNotAllowed(Int32 idElectronicKey, String electronicKeyMark, Exception innerException = null) : base(innerException)
        {
            _IDElectronicKey = idElectronicKey;
            _ElectronicKeyMark = electronicKeyMark;
        }

        /// <summary>
        /// Sets only the ID, keeping the mark empty.
        /// </summary>
        public KeyAccessTogleFullAuthorizationNotAllowed(Int32 idElectronicKey, Exception innerException = null) : base(innerException)
        {
            _IDElectronicKey = idElectronicKey;
        }

        public Int32 IDElectronicKey { get { return _IDElectronicKey; } }

        public String ElectronicKeyMark { get { return _ElectronicKeyMark; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // Always added, so the parameterless constructor reports "IDElectronicKey = 0 - "; key
            // 3 without a mark reports "IDElectronicKey = 3 - ".
            sData.AddCustomData("IDElectronicKey = " + this.IDElectronicKey.ToString() + " - " + this.ElectronicKeyMark);

            return sData.ToString();
        }
    }
}
