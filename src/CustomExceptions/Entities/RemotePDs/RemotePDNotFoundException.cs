using CustomExceptions.Entities.RemotePDs.Base;
using System;

namespace CustomExceptions.Entities.RemotePDs
{
    /// <summary>
    /// Thrown when a remote PD lookup finds nothing; it records the installation, system and remote
    /// PD used in the search.
    /// </summary>
    public class RemotePDNotFoundException : RemotePDsBaseException
    {
        #region FIELDS

        /// <summary>
        /// This class marks unset identifiers with -255 rather than int.MinValue, so an ID of -255
        /// is never printed.
        /// </summary>
        private int _IDInstallation = -255;
        private int _IDSystem = -255;
        private int _IDRemotePD = -255;

        #endregion FIELDS

        #region CONSTRUCTORS

        public RemotePDNotFoundException(Exception innerException = null)
            : base(innerException)
        {
        }

        public RemotePDNotFoundException(int idInstallation, int idSystem, int idRemotePD, Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _IDRemotePD = idRemotePD;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets an IDInstallation that represents the installation used to find the remotepd.
        /// </summary>
        public int IDInstallation => _IDInstallation;

        /// <summary>
        /// Gets a IDSystem that represents the system used to find the remotepd.
        /// </summary>
        public int IDSystem => _IDSystem;

        /// <summary>
        /// Gets an ID that represents the remotepd that wasn't found.
        /// </summary>
        public int IDRemotePD => _IDRemotePD;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Labels here contain spaces ("ID Installation"), unlike the update and delete
            // variants, so text searches must match this form.
            if (IDInstallation != -255)
                data.AddCustomData("ID Installation = " + IDInstallation.ToString());

            if (IDSystem != -255)
                data.AddCustomData("ID System = " + IDSystem.ToString());

            if (IDRemotePD != -255)
                data.AddCustomData("ID RemotePD = " + IDRemotePD.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
