using System;
using CustomExceptions.Entities.Backups.Base;

namespace CustomExceptions.Entities.Backups
{
    /// <summary>
    /// Exception throwns when stored Restore information for an CYMENEX is not found
    /// </summary>
    public class RestoreInformationNotFoundException : BackupsBaseException
    {
        #region Fields
        /// <summary>
        /// Mechanical Key System where stored Restore information is not found
        /// </summary>
        private string _CYMENEX;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public RestoreInformationNotFoundException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cymenex">Mechanical Key System where stored Restore information is not found</param>
        /// <param name="innerException">Inner Exception</param>
        public RestoreInformationNotFoundException(string cymenex, Exception innerException = null) : base(innerException)
        {
            // Save
            this._CYMENEX = cymenex;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the Mechanical Key System where stored Restore information is not found for external usage
        /// </summary>
        public string CYMENEX
        {
            // Null when the constructor without a value was used.
            get { return this._CYMENEX; }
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
            data.AddCustomData("CYMENEX = " + this.CYMENEX);

            // Return
            return data.ToString();
        }
        #endregion
    }
}
