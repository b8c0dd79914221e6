using CustomExceptions.Entities.Publishing.Base;
using System;

namespace CustomExceptions.Entities.Publishing
{
    /// <summary>
    /// Thrown when a system was not published; it records the installation and system identifiers.
    /// </summary>
    public class SystemNotPublishedException : PublishingBaseException
    {
        #region FIELDS

        /// <summary>
        /// These fields default to zero, and ToString treats zero as "not set", unlike the
        /// int.MinValue sentinel used elsewhere.
        /// </summary>
        private int _IDInstallation;
        private int _IDSystem;

        #endregion FIELDS

        #region CONSTRUCTORS

        public SystemNotPublishedException(Exception innerException = null)
            : base(innerException)
        {
        }

        public SystemNotPublishedException(int idInstallation, int idSystem, Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets an IDInstallation that represents the installation for the publishing request that wasn't published.
        /// </summary>
        public int IDInstallation => _IDInstallation;

        /// <summary>
        /// Gets an IDSystem that represents the system for the publishing request that wasn't published.
        /// </summary>
        public int IDSystem => _IDSystem;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // An identifier of 0 is never printed; for example (5, 0) writes only "IDInstallation
            // = 5".
            if (IDInstallation != default(int))
                data.AddCustomData("IDInstallation = " + IDInstallation.ToString());

            if (IDSystem != default(int))
                data.AddCustomData("IDSystem = " + IDSystem.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
