using System;
using CustomExceptions.Entities.Backups.Base;

namespace CustomExceptions.Entities.Backups
{
    /// <summary>
    /// Exception throwns when a Backup Request has a not valid status
    /// </summary>
    public class BackupRequestStatusNotValidException : BackupsBaseException
    {
        #region Fields
        /// <summary>
        /// Status for the Backup Request
        /// </summary>
        private byte _BackupStatus;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public BackupRequestStatusNotValidException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="backupStatus">Status for the Backup Request</param>
        /// <param name="innerException">Inner Exception</param>
        public BackupRequestStatusNotValidException(byte backupStatus, Exception innerException = null) : base(innerException)
        {
            // Save
            this._BackupStatus = backupStatus;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the Status for the Backup Request for external usage
        /// </summary>
        public byte BackupStatus
        {
            // Returns 0 when the constructor without a status was used, and 0 is printed like any
            // other status, so the two cases look the same in the output.
            get { return this._BackupStatus; }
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

            // Adjust
            data.AddCustomData("BackupStatus = " + this.BackupStatus.ToString());

            // Return
            return data.ToString();
        }
        #endregion
    }
}
