/*
 * Carries the installation, system and remote PD ids of a failed delete. ToString appends each id
 * that is not int.MinValue.
 */
using CustomExceptions.Entities.RemotePDs.Base;
using System;

namespace CustomExceptions.Entities.RemotePDs
{
    public class RemotePDNotDeletedException : RemotePDsBaseException
    {
        #region FIELDS

        /// <summary>
        /// int.MinValue marks every id as absent, so a parameterless instance prints none of them.
        /// </summary>
        private int _IDInstallation = int.MinValue;
        private int _IDSystem = int.MinValue;
        private int _IDRemotePD = int.MinValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public RemotePDNotDeletedException(Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// Stores the three ids without validation, so a caller can pass int.MinValue to keep one
        /// of them out of the text.
        /// </summary>
        public RemotePDNotDeletedException(int idInstallation, int idSystem, int idRemotePD, Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _IDRemotePD = idRemotePD;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        public int IDInstallation => _IDInstallation;

        public int IDSystem => _IDSystem;

        public int IDRemotePD => _IDRemotePD;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Each check stands alone; for (2, 7, int.MinValue) the text gains "IDInstallation =
            // 2" and "IDSystem = 7", while the remote PD id is dropped.
            if (IDInstallation != int.MinValue)
                data.AddCustomData("IDInstallation = " + IDInstallation.ToString());

            if (IDSystem != int.MinValue)
                data.AddCustomData("IDSystem = " + IDSystem.ToString());

            if (IDRemotePD != int.MinValue)
                data.AddCustomData("IDRemotePD = " + IDRemotePD.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
