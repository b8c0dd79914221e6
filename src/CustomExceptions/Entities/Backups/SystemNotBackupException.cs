using System;
using CustomExceptions.Entities.Backups.Base;

namespace CustomExceptions.Entities.Backups
{
    /// <summary>
    /// Exception throwns when a System is not Backup
    /// </summary>
    public class SystemNotBackupException : BackupsBaseException
    {
        #region Fields
        /// <summary>
        /// Identifier of the Installation
        /// </summary>
        private int _IDInstallation;
        /// <summary>
        /// Identifier of the System
        /// </summary>
        private int _IDSystem;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public SystemNotBackupException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="idInstallation">Identifier of the Installation</param>
        /// <param name="idSystem">Identifier of the System</param>
        /// <param name="innerException">Inner Exception</param>
        public SystemNotBackupException(int idInstallation, int idSystem, Exception innerException = null) : base(innerException)
        {
            // Save
            this._IDInstallation = idInstallation;
            // Unlike the key exceptions, the unset marker here is 0, the field default, not
            // int.MinValue.
            this._IDSystem = idSystem;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the Identifier of the Installation for external usage
        /// </summary>
        public int IDInstallation
        {
            // Returns 0 when the constructor without identifiers was used.
            get { return this._IDInstallation; }
        }
        /// <summary>
        /// Get the Identifier of the System for external usage
        /// </summary>
        public int IDSystem
        {
            get { return this._IDSystem; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Convert all exception data to string, managing recursion problem if exists
        /// </summary>
        /// <returns>String with the exception data</returns>
        public override string ToString()
        {
            // Data
            ExceptionData data = new ExceptionData(this);

            // Check
            if (this.IDInstallation != 0)
            {
                // An installation identifier of 0 is treated as unset and not printed; negative
                // values are printed.
                data.AddCustomData("IDInstallation = " + this.IDInstallation.ToString());
            }
            if (this.IDSystem != 0)
            {
                // A system identifier of 0 is left out in the same way, independently of the
                // installation identifier.
                data.AddCustomData("IDSystem = " + this.IDSystem.ToString());
            }

            // Return
            return data.ToString();
        }
        #endregion
    }
}
