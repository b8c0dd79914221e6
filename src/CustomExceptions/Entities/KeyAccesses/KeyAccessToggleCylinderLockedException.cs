/*
 * Key access exception identifying a cylinder by integer ID and an optional mark string, both
 * reported together in one custom data entry.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessToggleCylinderLockedException : KeyAccessesBaseException
    {
        private Int32 _IDCylinder;
        /// <summary>
        /// Starts empty so constructors without a mark print no text for it; a null passed in
        /// replaces it.
        /// </summary>
        private String _CylMark = String.Empty;

        public KeyAccessToggleCylinderLockedException(Exception innerException = null) : base(innerException)
        {
        }

        public KeyAccessToggleCylinderLockedException(Int32 idCylinder, String cylMark, Exception innerException = null) : base(innerException)
        {
            _IDCylinder = idCylinder;
            _CylMark = cylMark;
        }

        public KeyAccessToggleCylinderLockedException(Int32 idCylinder, Exception innerException = null) : base(innerException)
        {
            _IDCylinder = idCylinder;
        }

        public Int32 IDCylinder { get { return _IDCylinder; } }

        public String CylMark { get { return _CylMark; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // Printed unconditionally: the parameterless constructor yields "IDCylinder = 0 - ",
            // and a null mark concatenates as empty.
            sData.AddCustomData("IDCylinder = " + this.IDCylinder.ToString() + " - " + this.CylMark);

            return sData.ToString();
        }
    }
}
