/*
 * Reports a cylinder that was not found by installation, system and cylinder ID, writing each
 * supplied ID into the ExceptionData text.
 */
using CustomExceptions.Entities.Cylinders.Base;
using System;

namespace CustomExceptions.Entities.Cylinders
{
    public class CylinderNotFoundException : CylindersBaseException
    {
        #region Fields

        /// <summary>
        /// This class marks an unset ID with -255, not int.MinValue as its deletion and update
        /// siblings do, so callers wanting to omit an ID must pass -255 here.
        /// </summary>
        private int _IDInstallation = -255;
        private int _IDSystem = -255;
        private int _IDCylinder = -255;

        #endregion Fields

        public CylinderNotFoundException(Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// All three IDs are copied as given, in argument order.
        /// </summary>
        public CylinderNotFoundException(int idInstallation, int idSystem, int idCylinder, Exception innerException = null)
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

            // Each ID is checked on its own; (1, -255, 9) adds "IDInstallation = 1" and
            // "IDCylinder = 9", while an int.MinValue argument would still be printed.
            if (IDInstallation != -255)
            {
                excData.AddCustomData("IDInstallation = " + IDInstallation.ToString() + "");
            }

            if (IDSystem != -255)
            {
                excData.AddCustomData("IDSystem = " + IDSystem.ToString() + "");
            }

            if (IDCylinder != -255)
            {
                excData.AddCustomData("IDCylinder = " + IDCylinder.ToString() + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
