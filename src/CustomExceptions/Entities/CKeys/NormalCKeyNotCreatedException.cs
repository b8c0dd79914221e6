using System;
using CustomExceptions.Entities.CKeys.Base;

namespace CustomExceptions.Entities.CKeys
{
    /// <summary>
    /// Exception throwns when a Normal CKEY can not be created
    /// </summary>
    public class NormalCKeyNotCreatedException : CKeysException
    {
        #region Fields
        /// <summary>
        /// Identifier of the CKeys
        /// </summary>
        private int _ID;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public NormalCKeyNotCreatedException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Identifier for the CKeys</param>
        /// <param name="innerException">Inner Exception</param>
        public NormalCKeyNotCreatedException(int id, Exception innerException = null) : base(innerException)
        {
            // Save
            this._ID = id;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the identifier for the CKeys for external usage
        /// </summary>
        public int ID
        {
            // Returns 0 when the constructor without an identifier was used.
            get { return this._ID; }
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
                // Zero is the unset marker here, so an identifier of 0 passed in is not printed;
                // negative values are.
                data.AddCustomData("ID = " + this.ID.ToString());
            }

            // Return
            return data.ToString();
        }
        #endregion
    }
}
