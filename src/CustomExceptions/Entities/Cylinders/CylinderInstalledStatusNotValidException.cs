/*
 * Reports a cylinder installed status byte that failed validation, kept as InstalledStatus and
 * added to the ExceptionData text unless it equals 255.
 */
using CustomExceptions.Entities.Cylinders.Base;
using System;

namespace CustomExceptions.Entities.Cylinders
{
    public class CylinderInstalledStatusNotValidException : CylindersBaseException
    {
        #region Fields

        /// <summary>
        /// 255 is the unset marker kept by the parameterless constructor.
        /// </summary>
        private byte _InstalledStatus = 255;

        #endregion Fields

        public CylinderInstalledStatusNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public CylinderInstalledStatusNotValidException(byte installedStatus, Exception innerException = null)
            : base(innerException)
        {
            _InstalledStatus = installedStatus;
        }

        #region Properties

        public byte InstalledStatus
        {
            get
            {
                return _InstalledStatus;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Status 0 is printed as "InstalledStatus = 0" because only 255 is filtered; a real
            // 255 is dropped along with the default.
            if (InstalledStatus != 255)
            {
                excData.AddCustomData("InstalledStatus = " + InstalledStatus.ToString() + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
