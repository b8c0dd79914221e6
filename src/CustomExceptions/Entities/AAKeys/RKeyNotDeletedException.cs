using System;
using CustomExceptions.Entities.AAKeys.Base;

namespace CustomExceptions.Entities.AAKeys
{
    /// <summary>
    /// Exception throwns when a RKey is not deleted
    /// </summary>
    public class RKeyNotDeletedException : AAKeyException
    {
        #region Fields
        /// <summary>
        /// Identifier for the RKEY
        /// </summary>
        private int _ID = 0;
        /// <summary>
        /// Identifier for the Installation
        /// </summary>
        private int _IDInstallation = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public RKeyNotDeletedException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Identifier for the RKEY</param>
        /// <param name="_IDInstallation">Identifier for the Installation</param>
        /// <param name="innerException">Inner Exception</param>
        public RKeyNotDeletedException(int id, int _IDInstallation, Exception innerException = null) : base(innerException)
        {
            // Save
            this._ID = id;
            // The parameter shares the field's name, so "this." is what makes this assign the
            // field rather than the parameter to itself.
            this._IDInstallation = _IDInstallation;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the identifier for the RKEY for external usage
        /// </summary>
        public int ID
        {
            // Returns 0 when the constructor without identifiers was used.
            get { return this._ID; }
        }
        /// <summary>
        /// Get the identifier for the Installation for external usage
        /// </summary>
        public int IDInstallation
        {
            // Returns 0 when the constructor without identifiers was used.
            get { return this._IDInstallation; }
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
            if (this.ID != 0)
            {
                // An identifier of 0 is treated as unset and not printed.
                data.AddCustomData("ID = " + this.ID.ToString());
            }
            if (this.IDInstallation != 0)
            {
                // An installation identifier of 0 is left out in the same way, independently of
                // the key identifier.
                data.AddCustomData("IDInstallation = " + this.IDInstallation.ToString());
            }

            // Return
            return data.ToString();
        }
        #endregion
    }
}
