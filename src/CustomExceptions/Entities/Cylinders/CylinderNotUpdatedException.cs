/*
 * Reports a cylinder update failure by installation, system and cylinder ID; ToString includes
 * only the IDs that differ from the int.MinValue marker.
 */
using CustomExceptions.Entities.Cylinders.Base;
using System;

namespace CustomExceptions.Entities.Cylinders
{
    public class CylinderNotUpdatedException : CylindersBaseException
    {
        #region Fields

        /// <summary>
        /// All three start at int.MinValue, the value ToString reads as not supplied, the same
        /// convention as the deletion exception.
        /// </summary>
        private int _IDInstallation = int.MinValue;
        private int _IDSystem = int.MinValue;
        private int _IDCylinder = int.MinValue;

        #endregion Fields

        public CylinderNotUpdatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// Positional arguments: installation first, then system, then cylinder; int.MinValue for
        /// any of them keeps that ID out of the text.
        /// </summary>
        public CylinderNotUpdatedException(int idInstallation, int idSystem, int idCylinder, Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _IDCylinder = idCylinder;
        }

        #region Properties

        public int IDInstallation
        {
            get
            {
                return _IDInstallation;
            }
        }
        public int IDSystem
        {
            get
            {
                return _IDSystem;
            }
        }
        public int IDCylinder
        {
            get
            {
                return _IDCylinder;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Lines are added in field order. Example: (int.MinValue, 3, 8) produces "IDSystem =
            // 3" and "IDCylinder = 8" with no installation line; 0 or negative IDs other than
            // int.MinValue are printed.
            if (IDInstallation != int.MinValue)
            {
                excData.AddCustomData("IDInstallation = " + IDInstallation.ToString() + "");
            }

            if (IDSystem != int.MinValue)
            {
                excData.AddCustomData("IDSystem = " + IDSystem.ToString() + "");
            }

            if (IDCylinder != int.MinValue)
            {
                excData.AddCustomData("IDCylinder = " + IDCylinder.ToString() + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
