using CustomExceptions.Entities.RemotePDs.Base;
using System;

namespace CustomExceptions.Entities.RemotePDs
{
    /// <summary>
    /// Thrown when a remote PD update does not succeed; it records the installation, system and
    /// remote PD involved.
    /// </summary>
    public class RemotePDNotUpdatedException : RemotePDsBaseException
    {
        #region FIELDS

        /// <summary>
        /// int.MinValue marks an identifier as not supplied, so the parameterless constructor
        /// leaves all three out of the diagnostic text.
        /// </summary>
        private int _IDInstallation = int.MinValue;
        private int _IDSystem = int.MinValue;
        private int _IDRemotePD = int.MinValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public RemotePDNotUpdatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        public RemotePDNotUpdatedException(int idInstallation, int idSystem, int idRemotePD, Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _IDRemotePD = idRemotePD;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets an IDInstallation that represents the installation used to update the remotepd.
        /// </summary>
        public int IDInstallation => _IDInstallation;

        /// <summary>
        /// Gets a IDSystem that represents the hotel used to update the remotepd.
        /// </summary>
        public int IDSystem => _IDSystem;

        /// <summary>
        /// Gets an ID that represents the remotepd that wasn't updated.
        /// </summary>
        public int IDRemotePD => _IDRemotePD;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Each identifier is added only if it differs from int.MinValue; for example (3,
            // int.MinValue, 12) prints IDInstallation and IDRemotePD only.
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
