using System;
using CustomExceptions.Entities.Backups.Base;

namespace CustomExceptions.Entities.Backups
{
    /// <summary>
    /// Exception throwns when a Backup Request has a not valid type
    /// </summary>
    public class BackupRequestTypeNotValidException : BackupsBaseException
    {
        #region Fields
        /// <summary>
        /// Type for the Backup Request
        /// </summary>
        private byte _RequestType;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public BackupRequestTypeNotValidException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="requestType">Type for the Backup Request</param>
        /// <param name="innerException">Inner Exception</param>
        public BackupRequestTypeNotValidException(byte requestType, Exception innerException = null) : base(innerException)
        {
            // Save
            this._RequestType = requestType;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the Type for the Backup Request for external usage
        /// </summary>
        public byte RequestType
        {
            // Returns 0 when the constructor without a type was used, and 0 is printed like any
            // other type, so the two cases look the same in the output.
            get { return this._RequestType; }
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
            data.AddCustomData("RequestType = " + this.RequestType.ToString());

            // Return
            return data.ToString();
        }
        #endregion
    }
}
